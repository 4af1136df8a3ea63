using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AbGUIElements;
using ElreTo.Helper;
using AntiBrowserSpy.GUI.AgsInfo;
using Commons.DataManager;
using Commons.Enums;
using Commons.Events;
using Commons.Helper;
using Commons.SettingsClasses;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace AntiBrowserSpy.GUI.AgsConfig
{
    /// <summary>
    /// One page of off/on/legacy choices per protection. Loading and collecting state is static, so
    /// every instance shares the same flags, labels and pending changes.
    /// </summary>
    public class AgsConfigControl : XtraUserControl
    {
        /// <summary>
        /// True only while the constructor fills the combo boxes. While it is set, a selection
        /// change loads the stored preference into the box instead of recording a user choice.
        /// </summary>
        private static bool reloadAgsPreferences;
        /// <summary>
        /// Re-entrancy guard. It is set while a stored value is being selected, so that selecting
        /// it does not trigger another load.
        /// </summary>
        private static bool initializing;
        /// <summary>
        /// Choices the user has changed since the control was built, keyed by action. Only these
        /// entries are written by SaveAll.
        /// </summary>
        private static Dictionary<AgsActions, short> dicActionAndValue;
        /// <summary>
        /// Display texts of the three options. LoadTexts replaces them with translated entries, and
        /// the handlers compare combo text against them, so they must hold the same strings the
        /// boxes were filled with.
        /// </summary>
        private static string LEGACY = "LEGACY";
        private static string ON = "ON";
        private static string OFF = "OFF";
        private IContainer components;
        private AbPictureEdit abPictureEdit31;
        private AbPictureEdit abPictureEdit41;
        private AbPictureEdit abPictureEdit51;
        private AbPictureEdit abPictureEdit71;
        private AbPictureEdit abPictureEdit81;
        private AbPictureEdit abPictureEdit91;
        private GroupControl fpAdvanced;
        private GroupControl fpFingerprinting;
        private GroupControl fpPrefetching;
        private GroupControl fpWebRtc;
        private GroupControl fpTracking;
        private GroupControl fpOther;
        private AbLabel lblWriteCacheToDisk;
        private AbLabel lblExecuteCookieDeleteExepction;
        private AbLabel lblClearCookiesBeforeReload;
        private AbLabel lblClearCookiesAtSystemStart;
        private AbLabel lblLaunchAgsOnSystemStartupUpdated;
        private AbLabel lblLaunchAgsOnSystemStartupPassed;
        private AbLabel lblReplaceBrowserId;
        private AbLabel lblReplaceHash;
        private AbLabel lblReplaceFontFingerprint;
        private AbLabel lblReplaceCanvasData;
        private AbLabel lblReplaceResolutionData;
        private AbLabel lblPreventTrackingViaHsts;
        private AbLabel lblPreventTrackingViaHttpReferer;
        private AbLabel lblPreventTrackingViaFlashcookies;
        private AbLabel lblPreventTrackingViaPing;
        private AbLabel lblPreventTrackingViaInhalto;
        private AbLabel lblPreventTrackingViaEtag;
        private AbLabel lblDeleteCookies;
        private AbLabel lblAnswerRequestsForBlockedWebsitesInLocalMode;
        private AbLabel lblBlockWebsiteTagPredictions;
        private AbLabel lblBlockDns;
        private AbLabel lblDisableNameServerLookup;
        private AbLabel lblDisableWebRtc;
        private PopupMenu popupMenu;
        private ComboBox cbReplaceBrowserId;
        private ComboBox cbReplaceFontFingerprint;
        private ComboBox cbReplaceCanvasData;
        private ComboBox cbReplaceResolutionData;
        private ComboBox cbReplaceHash;
        private ComboBox cbWriteCacheToDisk;
        private ComboBox cbExecuteCookieDeleteExepction;
        private ComboBox cbClearCookiesBeforeReload;
        private ComboBox cbClearCookiesAtSystemStart;
        private ComboBox cbLaunchAgsOnSystemStartupUpdated;
        private ComboBox cbLaunchAgsOnSystemStartupPassed;
        private ComboBox cbBlockDns;
        private ComboBox cbBlockWebsiteTagPredictions;
        private ComboBox cbDisableNameServerLookup;
        private ComboBox cbAnswerRequestsForBlockedWebsitesInLocalMode;
        private ComboBox cbDisableWebRtc;
        private ComboBox cbPreventTrackingViaHsts;
        private ComboBox cbPreventTrackingViaFlashcookies;
        private ComboBox cbPreventTrackingViaPing;
        private ComboBox cbPreventTrackingViaEtag;
        private ComboBox cbPreventTrackingViaInhalto;
        private ComboBox cbPreventTrackingViaHttpReferer;
        private ComboBox cbDeleteCookies;
        private ComboBox cbPreventTrackingViaWindowName;
        private AbLabel lblPreventTrackingViaWindowName;
        private AgsInfoControl agsInfoControl;
        private XtraTabControl xtraTabControl;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage3;
        private XtraTabPage xtraTabPage4;
        private XtraTabPage xtraTabPage5;
        private XtraTabPage xtraTabPage6;
        private ComboBox cbLogVisistedWebsites;
        private AbLabel lblLogVisitedWebsites;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;

        /// <summary>
        /// LoadTexts must run before ConfigureComboBoxes, so that the items are filled with the
        /// translated ON/OFF/LEGACY strings that the handlers later compare against.
        /// </summary>
        public AgsConfigControl()
        {
            this.InitializeComponent();
            this.LoadTexts();
            // Replacing the shared dictionary drops any unsaved choices left by an earlier
            // instance.
            AgsConfigControl.dicActionAndValue = new Dictionary<AgsActions, short>();
            try
            {
                // ConfigureComboBoxes sets each box's index to 0, which raises
                // SelectedIndexChanged. With this flag set, each handler then shows the stored
                // preference rather than recording OFF as a user choice.
                AgsConfigControl.reloadAgsPreferences = true;
                // The preferences manager needs its settings source before the handlers start
                // loading values.
                PreferencesManager.SettingsKeeper = Commons.StaticSettingsKeeper.Settings.Sk;
                AgsConfigControl.ConfigureComboBoxes(this);
                // From here on, selection changes are treated as user edits and queued for saving.
                AgsConfigControl.reloadAgsPreferences = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public event d_PreferencesSaved SettingsSaved;

        /// <summary>
        /// Sets captions from the language table. An exception is only logged, so the control still
        /// opens with its designer captions.
        /// </summary>
        private void LoadTexts()
        {
            try
            {
                this.fpAdvanced.Text = StaticLanguageManager.language.GetEntry("ADVANCED");
                this.lblWriteCacheToDisk.Text = StaticLanguageManager.language.GetEntry("WRITE_CACHE_TO_DISK");
                this.lblExecuteCookieDeleteExepction.Text = StaticLanguageManager.language.GetEntry("EXECUTE_COOKIE_DELETE_EXEPCTION");
                this.lblClearCookiesBeforeReload.Text = StaticLanguageManager.language.GetEntry("CLEAR_COOKIES_BEFORE_RELOAD");
                this.lblClearCookiesAtSystemStart.Text = StaticLanguageManager.language.GetEntry("CLEAR_COOKIES_AT_SYSTEM_START");
                this.lblLaunchAgsOnSystemStartupUpdated.Text = StaticLanguageManager.language.GetEntry("LET_ALL_PASS_AFTER_UPDATE");
                this.lblLaunchAgsOnSystemStartupPassed.Text = StaticLanguageManager.language.GetEntry("LET_ALL_PASS_AFTER_PASSED");
                this.fpFingerprinting.Text = StaticLanguageManager.language.GetEntry("AGS_REPLACE_FINGERPRINTS");
                this.lblReplaceBrowserId.Text = StaticLanguageManager.language.GetEntry("BROWSER_ID");
                this.lblReplaceHash.Text = StaticLanguageManager.language.GetEntry("HASH");
                this.lblReplaceFontFingerprint.Text = StaticLanguageManager.language.GetEntry("FONT_FINGERPRINT");
                this.lblReplaceCanvasData.Text = StaticLanguageManager.language.GetEntry("CANVAS_DATA");
                this.lblReplaceResolutionData.Text = StaticLanguageManager.language.GetEntry("RESOLUTION_DATA");
                this.fpPrefetching.Text = StaticLanguageManager.language.GetEntry("PREVENT_PREFETCHING");
                this.lblAnswerRequestsForBlockedWebsitesInLocalMode.Text =
                    StaticLanguageManager.language.GetEntry("ANSWER_UNWANTED_REQUEST");
                this.lblBlockWebsiteTagPredictions.Text = StaticLanguageManager.language.GetEntry("WEBSITE_PREDICTIONS");
                this.lblBlockDns.Text = StaticLanguageManager.language.GetEntry("DNS_PREFETCHING");
                this.lblDisableNameServerLookup.Text = StaticLanguageManager.language.GetEntry("DISABLE_NAME_SERVER_LOOKUP");
                this.fpWebRtc.Text = StaticLanguageManager.language.GetEntry("HIDE_REAL_IP");
                this.lblDisableWebRtc.Text = StaticLanguageManager.language.GetEntry("DISABLE_WEB_RTC");
                this.fpTracking.Text = StaticLanguageManager.language.GetEntry("NO_TRACKING");
                this.lblPreventTrackingViaWindowName.Text = StaticLanguageManager.language.GetEntry("TRACKING_VIA_WINDOWNAME");
                this.lblPreventTrackingViaHsts.Text = StaticLanguageManager.language.GetEntry("TRACKING_VIA_HSTS");
                this.lblPreventTrackingViaHttpReferer.Text = StaticLanguageManager.language.GetEntry("TRACKING_VIA_HTTPREFERER");
                this.lblPreventTrackingViaFlashcookies.Text = StaticLanguageManager.language.GetEntry("TRACKING_VIA_FLASHCOOKIES");
                this.lblPreventTrackingViaPing.Text = StaticLanguageManager.language.GetEntry("TRACKING_VIA_PING");
                this.lblPreventTrackingViaInhalto.Text = StaticLanguageManager.language.GetEntry("TRACKING_VIA_INHALTO");
                this.lblPreventTrackingViaEtag.Text = StaticLanguageManager.language.GetEntry("TRACKING_VIA_ETAG");
                this.fpOther.Text = StaticLanguageManager.language.GetEntry("CLEANUP_OTHER_MATTERS");
                this.lblDeleteCookies.Text = StaticLanguageManager.language.GetEntry("DELETE_COOKIES");
                this.lblLogVisitedWebsites.Text = StaticLanguageManager.language.GetEntry("LOG_VISITED_WEBSITES");
                // An empty translation would make all three items read the same, and every lookup
                // would then match the first one. So each option falls back to its fixed text.
                AgsConfigControl.OFF = StaticLanguageManager.language.GetEntry("OFF");
                if (String.IsNullOrEmpty(AgsConfigControl.OFF))
                {
                    AgsConfigControl.OFF = "OFF";
                }
                AgsConfigControl.ON = StaticLanguageManager.language.GetEntry("ON");
                if (String.IsNullOrEmpty(AgsConfigControl.ON))
                {
                    AgsConfigControl.ON = "ON";
                }
                AgsConfigControl.LEGACY = StaticLanguageManager.language.GetEntry("LEGACY");
                if (String.IsNullOrEmpty(AgsConfigControl.LEGACY))
                {
                    AgsConfigControl.LEGACY = "LEGACY";
                }
                // All six tab pages carry the same Apply button, and they share one caption.
                this.simpleButton1.Text = this.simpleButton2.Text = this.simpleButton3.Text = this.simpleButton4.Text =
                    this.simpleButton5.Text =
                        this.simpleButton6.Text = StaticLanguageManager.language.GetEntry("APPLY_SETTINGS");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Walks the control tree recursively and refills every ComboBox with OFF, ON, LEGACY, in
        /// that index order.
        /// </summary>
        private static void ConfigureComboBoxes(Control control)
        {
            foreach (Control subcontrol in control.Controls)
            {
                var comboBox = subcontrol as ComboBox;
                if (comboBox == null)
                {
                    AgsConfigControl.ConfigureComboBoxes(subcontrol);
                    continue;
                }
                try
                {
                    // Clearing resets the selected index to -1. Setting it to 0 afterwards
                    // therefore always raises SelectedIndexChanged, which is what loads the stored
                    // value during construction.
                    comboBox.Items.Clear();
                    comboBox.Items.Add(AgsConfigControl.OFF);
                    comboBox.Items.Add(AgsConfigControl.ON);
                    comboBox.Items.Add(AgsConfigControl.LEGACY);
                    comboBox.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Serves two modes, depending on the reloadAgsPreferences flag. In load mode it reads the
        /// stored value for the action and selects the matching item. Otherwise it turns the
        /// current text into a stored value and queues it.
        /// </summary>
        private static void LoadMarkerByPreference(ComboBox comboBox, AgsActions action)
        {
            // Selecting the stored item below raises this handler again. Returning here stops that
            // nested call.
            if (AgsConfigControl.initializing)
            {
                return;
            }
            if (AgsConfigControl.reloadAgsPreferences)
            {
                AgsConfigControl.initializing = true;
                // The guard is cleared even when loading throws, or every later selection change
                // would return above and no choice would be queued.
                try
                {
                    var value = PreferencesManager.LoadPreference(action);
                    string textInCombobox;
                    // Stored values do not follow the item order: 0 is ON, 1 is OFF and 2 is LEGACY,
                    // while the items are OFF, ON, LEGACY. For example, a stored 0 selects index 1.
                    // Any other stored value is shown as LEGACY.
                    switch (value)
                    {
                        case 0:
                            textInCombobox = AgsConfigControl.ON;
                            break;
                        case 1:
                            textInCombobox = AgsConfigControl.OFF;
                            break;
                        case 2:
                            textInCombobox = AgsConfigControl.LEGACY;
                            break;
                        default:
                            textInCombobox = AgsConfigControl.LEGACY;
                            break;
                    }
                    // The match is made on item text. If no item equals the text, the box keeps index
                    // 0 (OFF).
                    for (var i = 0; i < comboBox.Items.Count; i++)
                    {
                        if (comboBox.Items[i].Equals(textInCombobox))
                        {
                            comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }
                finally
                {
                    AgsConfigControl.initializing = false;
                }
            }
            else
            {
                // short.MaxValue marks text that matched none of the three options. In that case
                // nothing is queued.
                short value = short.MaxValue;
                if (comboBox.Text.Equals(AgsConfigControl.OFF))
                {
                    value = 1;
                }
                else if (comboBox.Text.Equals(AgsConfigControl.ON))
                {
                    value = 0;
                }
                else if (comboBox.Text.Equals(AgsConfigControl.LEGACY))
                {
                    value = 2;
                }
                if (value >= short.MaxValue)
                {
                    return;
                }
                AgsConfigControl.AddOrChangeActionValue(action, value);
            }
        }

        /// <summary>
        /// Keeps one entry per action, so the last choice made before saving wins.
        /// </summary>
        private static void AddOrChangeActionValue(AgsActions action, short value)
        {
            if (AgsConfigControl.dicActionAndValue.ContainsKey(action))
            {
                AgsConfigControl.dicActionAndValue[action] = value;
            }
            else
            {
                AgsConfigControl.dicActionAndValue.Add(action, value);
            }
        }

        /// <summary>
        /// Writes every queued choice, then raises the global preferences-changed event. With
        /// nothing queued, only the event is raised. Queued entries stay in the dictionary after
        /// saving, so a later save writes them again.
        /// </summary>
        private static void SaveAll()
        {
            foreach (var action in AgsConfigControl.dicActionAndValue.Keys)
            {
                PreferencesManager.SavePreference(action, AgsConfigControl.dicActionAndValue[action]);
            }
            GlobalEvents.InvokePreferencesChangesByUser();
        }

        private void cbReplaceResolutionData_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbReplaceResolutionData,
                AgsActions.REPLACE_CURRENT_WINDOW_RESOLUTION_DATA);
        }

        private void cbReplaceCanvasData_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbReplaceCanvasData,
                AgsActions.REPLACE_CURRENT_WINDOW_CANVAS_DATA);
        }

        private void cbReplaceFontFingerprint_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbReplaceFontFingerprint, AgsActions.REPLACE_FONT_FINGERPRINT);
        }

        private void cbPreventTrackingViaEtag_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbPreventTrackingViaEtag, AgsActions.DELETE_ETAGS);
        }

        private void cbPreventTrackingViaWindowName_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbPreventTrackingViaWindowName,
                AgsActions.DELETE_WINDOW_NAME_DATA);
        }

        private void cbPreventTrackingViaInhalto_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbPreventTrackingViaInhalto,
                AgsActions.DONT_ALLOW_CONTENT_TO_CALL_BACK_TO_ANOTHER_URL);
        }

        private void cbPreventTrackingViaPing_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbPreventTrackingViaPing,
                AgsActions.DONT_ALLOW_ANY_REQUEST_TO_BE_SENT_VIA_PING);
        }

        private void cbAnswerRequestsForBlockedWebsitesInLocalMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbAnswerRequestsForBlockedWebsitesInLocalMode,
                AgsActions.BLOCK_DOMAINS_IN_LOCAL_MODE);
        }

        private void cbBlockWebsiteTagPredictions_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbBlockWebsiteTagPredictions,
                AgsActions.BLOCK_WEBSITE_PREDICTIONS);
        }

        private void cbBlockDns_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbBlockDns, AgsActions.BLOCK_DNS_PREFETCHING);
        }

        private void cbClearCookiesAtSystemStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbClearCookiesAtSystemStart,
                AgsActions.CLEAR_COOKIES_AT_SYSTEM_START);
        }

        private void cbLaunchAgsOnSystemStartupUpdated_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbLaunchAgsOnSystemStartupUpdated,
                AgsActions.LAUNCH_LAUNCHER_ON_SYSTEM_STARTUP_AFTER_UPDATE);
        }

        private void cbLaunchAgsOnSystemStartupPassed_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbLaunchAgsOnSystemStartupPassed,
                AgsActions.LAUNCH_LAUNCHER_ON_SYSTEM_STARTUP_AFTER_PASSED);
        }

        private void cbClearCookiesBeforeReload_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbClearCookiesBeforeReload,
                AgsActions.CLEAR_COOKIES_BEFORE_RELOAD);
        }

        private void cbExecuteCookieDeleteExepction_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbExecuteCookieDeleteExepction,
                AgsActions.EXECUTE_COOKIE_DELETE_EXEPCTION);
        }

        private void cbDisableWebRtc_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbDisableWebRtc, AgsActions.DISABLE_WEB_RTC);
        }

        private void cbDisableNameServerLookup_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbDisableNameServerLookup,
                AgsActions.DISABLE_NAME_SERVER_LOOKUP);
        }

        private void cbWriteCacheToDisk_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbWriteCacheToDisk, AgsActions.FLUSH_DISK_CACHE_INTERVALL);
        }

        private void cbDeleteCookies_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbDeleteCookies, AgsActions.CLEANUP_DELETE_APPDATA_ROAMING);
        }

        private void cbReplaceHash_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbReplaceHash, AgsActions.REPLACE_HASH);
        }

        private void cbReplaceBrowserId_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.REPLACE_BROWSER_ID);
        }

        private void cbReplaceBrowserId_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbReplaceBrowserId, AgsActions.REPLACE_BROWSER_ID);
        }

        private void cbDisableWebRtc_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.DISABLE_WEB_RTC);
        }

        private void cbDisableNameServerLookup_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.DISABLE_NAME_SERVER_LOOKUP);
        }

        private void cbDeleteCookies_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.CLEANUP_DELETE_APPDATA_ROAMING);
        }

        private void cbPreventTrackingViaHttpReferer_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbPreventTrackingViaHttpReferer,
                AgsActions.DELETE_HTTP_REFERRER_DATA);
        }

        private void cbPreventTrackingViaFlashcookies_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbPreventTrackingViaFlashcookies,
                AgsActions.DELETE_FLASHCOOKIES);
        }

        private void cbPreventTrackingViaHsts_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbPreventTrackingViaHsts, AgsActions.DELETE_HSTS_DATA);
        }

        /// <summary>
        /// Blocks typing into the boxes. Typed text would not match any option and would be ignored
        /// by LoadMarkerByPreference.
        /// </summary>
        private void comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        private void cbWriteCacheToDisk_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.FLUSH_DISK_CACHE_INTERVALL);
        }

        private void cbExecuteCookieDeleteExepction_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.EXECUTE_COOKIE_DELETE_EXEPCTION);
        }

        private void cbClearCookiesBeforeReload_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.CLEAR_COOKIES_BEFORE_RELOAD);
        }

        private void cbClearCookiesAtSystemStart_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.CLEAR_COOKIES_AT_SYSTEM_START);
        }

        private void cbReplaceResolutionData_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.REPLACE_CURRENT_WINDOW_RESOLUTION_DATA);
        }

        private void cbReplaceCanvasData_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.REPLACE_CURRENT_WINDOW_CANVAS_DATA);
        }

        private void cbReplaceFontFingerprint_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.REPLACE_FONT_FINGERPRINT);
        }

        private void cbReplaceHash_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.REPLACE_HASH);
        }

        private void cbPreventTrackingViaEtag_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.DELETE_ETAGS);
        }

        private void cbPreventTrackingViaWindowName_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.DELETE_WINDOW_NAME_DATA);
        }

        private void cbPreventTrackingViaInhalto_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.DONT_ALLOW_CONTENT_TO_CALL_BACK_TO_ANOTHER_URL);
        }

        private void cbPreventTrackingViaPing_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.DONT_ALLOW_ANY_REQUEST_TO_BE_SENT_VIA_PING);
        }

        private void cbPreventTrackingViaFlashcookies_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.DELETE_FLASHCOOKIES);
        }

        private void cbPreventTrackingViaHttpReferer_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.DELETE_HTTP_REFERRER_DATA);
        }

        private void cbPreventTrackingViaHsts_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.DELETE_HSTS_DATA);
        }

        private void cbBlockDns_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.BLOCK_DNS_PREFETCHING);
        }

        private void cbBlockWebsiteTagPredictions_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.BLOCK_WEBSITE_PREDICTIONS);
        }

        private void cbAnswerRequestsForBlockedWebsitesInLocalMode_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.BLOCK_DOMAINS_IN_LOCAL_MODE);
        }

        private void cbLaunchAgsOnSystemStartupUpdated_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.LAUNCH_LAUNCHER_ON_SYSTEM_STARTUP_AFTER_UPDATE);
        }

        private void cbLaunchAgsOnSystemStartupPassed_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.LAUNCH_LAUNCHER_ON_SYSTEM_STARTUP_AFTER_PASSED);
        }

        private void cbLogVisistedWebsites_MouseEnter(object sender, EventArgs e)
        {
            this.agsInfoControl.ShowAgsActionInfo(AgsActions.LOG_VISITED_WEBSITES);
        }

        private void cbLogVisistedWebsites_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgsConfigControl.LoadMarkerByPreference(this.cbLogVisistedWebsites, AgsActions.LOG_VISITED_WEBSITES);
        }

        /// <summary>
        /// The click handler for all six Apply buttons. SettingsSaved is raised with true only
        /// after SaveAll has written the queued choices.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            AgsConfigControl.SaveAll();
            if (this.SettingsSaved != null)
            {
                this.SettingsSaved(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpAdvanced = new DevExpress.XtraEditors.GroupControl();
            this.cbWriteCacheToDisk = new System.Windows.Forms.ComboBox();
            this.cbExecuteCookieDeleteExepction = new System.Windows.Forms.ComboBox();
            this.cbClearCookiesBeforeReload = new System.Windows.Forms.ComboBox();
            this.cbClearCookiesAtSystemStart = new System.Windows.Forms.ComboBox();
            this.cbLaunchAgsOnSystemStartupUpdated = new System.Windows.Forms.ComboBox();
            this.cbLaunchAgsOnSystemStartupPassed = new System.Windows.Forms.ComboBox();
            this.lblWriteCacheToDisk = new AbGUIElements.AbLabel();
            this.lblExecuteCookieDeleteExepction = new AbGUIElements.AbLabel();
            this.lblClearCookiesBeforeReload = new AbGUIElements.AbLabel();
            this.lblClearCookiesAtSystemStart = new AbGUIElements.AbLabel();
            this.lblLaunchAgsOnSystemStartupUpdated = new AbGUIElements.AbLabel();
            this.lblLaunchAgsOnSystemStartupPassed = new AbGUIElements.AbLabel();
            this.abPictureEdit31 = new AbGUIElements.AbPictureEdit();
            this.fpFingerprinting = new DevExpress.XtraEditors.GroupControl();
            this.lblReplaceBrowserId = new AbGUIElements.AbLabel();
            this.cbReplaceBrowserId = new System.Windows.Forms.ComboBox();
            this.abPictureEdit41 = new AbGUIElements.AbPictureEdit();
            this.cbReplaceFontFingerprint = new System.Windows.Forms.ComboBox();
            this.lblReplaceHash = new AbGUIElements.AbLabel();
            this.cbReplaceCanvasData = new System.Windows.Forms.ComboBox();
            this.lblReplaceFontFingerprint = new AbGUIElements.AbLabel();
            this.cbReplaceResolutionData = new System.Windows.Forms.ComboBox();
            this.lblReplaceCanvasData = new AbGUIElements.AbLabel();
            this.cbReplaceHash = new System.Windows.Forms.ComboBox();
            this.lblReplaceResolutionData = new AbGUIElements.AbLabel();
            this.fpPrefetching = new DevExpress.XtraEditors.GroupControl();
            this.cbBlockDns = new System.Windows.Forms.ComboBox();
            this.cbBlockWebsiteTagPredictions = new System.Windows.Forms.ComboBox();
            this.cbDisableNameServerLookup = new System.Windows.Forms.ComboBox();
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode = new System.Windows.Forms.ComboBox();
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode = new AbGUIElements.AbLabel();
            this.abPictureEdit51 = new AbGUIElements.AbPictureEdit();
            this.lblBlockWebsiteTagPredictions = new AbGUIElements.AbLabel();
            this.lblBlockDns = new AbGUIElements.AbLabel();
            this.lblDisableNameServerLookup = new AbGUIElements.AbLabel();
            this.fpWebRtc = new DevExpress.XtraEditors.GroupControl();
            this.cbLogVisistedWebsites = new System.Windows.Forms.ComboBox();
            this.lblLogVisitedWebsites = new AbGUIElements.AbLabel();
            this.cbDisableWebRtc = new System.Windows.Forms.ComboBox();
            this.lblDisableWebRtc = new AbGUIElements.AbLabel();
            this.abPictureEdit71 = new AbGUIElements.AbPictureEdit();
            this.fpTracking = new DevExpress.XtraEditors.GroupControl();
            this.cbPreventTrackingViaWindowName = new System.Windows.Forms.ComboBox();
            this.lblPreventTrackingViaWindowName = new AbGUIElements.AbLabel();
            this.cbPreventTrackingViaHsts = new System.Windows.Forms.ComboBox();
            this.cbPreventTrackingViaFlashcookies = new System.Windows.Forms.ComboBox();
            this.cbPreventTrackingViaPing = new System.Windows.Forms.ComboBox();
            this.cbPreventTrackingViaEtag = new System.Windows.Forms.ComboBox();
            this.cbPreventTrackingViaInhalto = new System.Windows.Forms.ComboBox();
            this.cbPreventTrackingViaHttpReferer = new System.Windows.Forms.ComboBox();
            this.lblPreventTrackingViaHsts = new AbGUIElements.AbLabel();
            this.abPictureEdit81 = new AbGUIElements.AbPictureEdit();
            this.lblPreventTrackingViaHttpReferer = new AbGUIElements.AbLabel();
            this.lblPreventTrackingViaFlashcookies = new AbGUIElements.AbLabel();
            this.lblPreventTrackingViaPing = new AbGUIElements.AbLabel();
            this.lblPreventTrackingViaInhalto = new AbGUIElements.AbLabel();
            this.lblPreventTrackingViaEtag = new AbGUIElements.AbLabel();
            this.fpOther = new DevExpress.XtraEditors.GroupControl();
            this.cbDeleteCookies = new System.Windows.Forms.ComboBox();
            this.lblDeleteCookies = new AbGUIElements.AbLabel();
            this.abPictureEdit91 = new AbGUIElements.AbPictureEdit();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.agsInfoControl = new AntiBrowserSpy.GUI.AgsInfo.AgsInfoControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.fpAdvanced)).BeginInit();
            this.fpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpFingerprinting)).BeginInit();
            this.fpFingerprinting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpPrefetching)).BeginInit();
            this.fpPrefetching.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpWebRtc)).BeginInit();
            this.fpWebRtc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpTracking)).BeginInit();
            this.fpTracking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpOther)).BeginInit();
            this.fpOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpAdvanced
            // 
            this.fpAdvanced.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpAdvanced.AppearanceCaption.Options.UseFont = true;
            this.fpAdvanced.Controls.Add(this.cbWriteCacheToDisk);
            this.fpAdvanced.Controls.Add(this.cbExecuteCookieDeleteExepction);
            this.fpAdvanced.Controls.Add(this.cbClearCookiesBeforeReload);
            this.fpAdvanced.Controls.Add(this.cbClearCookiesAtSystemStart);
            this.fpAdvanced.Controls.Add(this.cbLaunchAgsOnSystemStartupUpdated);
            this.fpAdvanced.Controls.Add(this.cbLaunchAgsOnSystemStartupPassed);
            this.fpAdvanced.Controls.Add(this.lblWriteCacheToDisk);
            this.fpAdvanced.Controls.Add(this.lblExecuteCookieDeleteExepction);
            this.fpAdvanced.Controls.Add(this.lblClearCookiesBeforeReload);
            this.fpAdvanced.Controls.Add(this.lblClearCookiesAtSystemStart);
            this.fpAdvanced.Controls.Add(this.lblLaunchAgsOnSystemStartupUpdated);
            this.fpAdvanced.Controls.Add(this.lblLaunchAgsOnSystemStartupPassed);
            this.fpAdvanced.Controls.Add(this.abPictureEdit31);
            this.fpAdvanced.Location = new System.Drawing.Point(25, 10);
            this.fpAdvanced.Name = "fpAdvanced";
            this.fpAdvanced.Size = new System.Drawing.Size(524, 210);
            this.fpAdvanced.TabIndex = 8;
            this.fpAdvanced.Text = "Advanced";
            // 
            // cbWriteCacheToDisk
            // 
            this.cbWriteCacheToDisk.FormattingEnabled = true;
            this.cbWriteCacheToDisk.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbWriteCacheToDisk.Location = new System.Drawing.Point(396, 156);
            this.cbWriteCacheToDisk.Name = "cbWriteCacheToDisk";
            this.cbWriteCacheToDisk.Size = new System.Drawing.Size(121, 21);
            this.cbWriteCacheToDisk.TabIndex = 17;
            this.cbWriteCacheToDisk.Text = "OFF";
            this.cbWriteCacheToDisk.SelectedIndexChanged += new System.EventHandler(this.cbWriteCacheToDisk_SelectedIndexChanged);
            this.cbWriteCacheToDisk.MouseEnter += new System.EventHandler(this.cbWriteCacheToDisk_MouseEnter);
            this.cbWriteCacheToDisk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbExecuteCookieDeleteExepction
            // 
            this.cbExecuteCookieDeleteExepction.FormattingEnabled = true;
            this.cbExecuteCookieDeleteExepction.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbExecuteCookieDeleteExepction.Location = new System.Drawing.Point(396, 131);
            this.cbExecuteCookieDeleteExepction.Name = "cbExecuteCookieDeleteExepction";
            this.cbExecuteCookieDeleteExepction.Size = new System.Drawing.Size(121, 21);
            this.cbExecuteCookieDeleteExepction.TabIndex = 16;
            this.cbExecuteCookieDeleteExepction.Text = "OFF";
            this.cbExecuteCookieDeleteExepction.SelectedIndexChanged += new System.EventHandler(this.cbExecuteCookieDeleteExepction_SelectedIndexChanged);
            this.cbExecuteCookieDeleteExepction.MouseEnter += new System.EventHandler(this.cbExecuteCookieDeleteExepction_MouseEnter);
            this.cbExecuteCookieDeleteExepction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbClearCookiesBeforeReload
            // 
            this.cbClearCookiesBeforeReload.FormattingEnabled = true;
            this.cbClearCookiesBeforeReload.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbClearCookiesBeforeReload.Location = new System.Drawing.Point(396, 106);
            this.cbClearCookiesBeforeReload.Name = "cbClearCookiesBeforeReload";
            this.cbClearCookiesBeforeReload.Size = new System.Drawing.Size(121, 21);
            this.cbClearCookiesBeforeReload.TabIndex = 15;
            this.cbClearCookiesBeforeReload.Text = "OFF";
            this.cbClearCookiesBeforeReload.SelectedIndexChanged += new System.EventHandler(this.cbClearCookiesBeforeReload_SelectedIndexChanged);
            this.cbClearCookiesBeforeReload.MouseEnter += new System.EventHandler(this.cbClearCookiesBeforeReload_MouseEnter);
            this.cbClearCookiesBeforeReload.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbClearCookiesAtSystemStart
            // 
            this.cbClearCookiesAtSystemStart.FormattingEnabled = true;
            this.cbClearCookiesAtSystemStart.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbClearCookiesAtSystemStart.Location = new System.Drawing.Point(396, 81);
            this.cbClearCookiesAtSystemStart.Name = "cbClearCookiesAtSystemStart";
            this.cbClearCookiesAtSystemStart.Size = new System.Drawing.Size(121, 21);
            this.cbClearCookiesAtSystemStart.TabIndex = 14;
            this.cbClearCookiesAtSystemStart.Text = "OFF";
            this.cbClearCookiesAtSystemStart.SelectedIndexChanged += new System.EventHandler(this.cbClearCookiesAtSystemStart_SelectedIndexChanged);
            this.cbClearCookiesAtSystemStart.MouseEnter += new System.EventHandler(this.cbClearCookiesAtSystemStart_MouseEnter);
            this.cbClearCookiesAtSystemStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbLaunchAgsOnSystemStartupUpdated
            // 
            this.cbLaunchAgsOnSystemStartupUpdated.FormattingEnabled = true;
            this.cbLaunchAgsOnSystemStartupUpdated.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbLaunchAgsOnSystemStartupUpdated.Location = new System.Drawing.Point(396, 55);
            this.cbLaunchAgsOnSystemStartupUpdated.Name = "cbLaunchAgsOnSystemStartupUpdated";
            this.cbLaunchAgsOnSystemStartupUpdated.Size = new System.Drawing.Size(121, 21);
            this.cbLaunchAgsOnSystemStartupUpdated.TabIndex = 13;
            this.cbLaunchAgsOnSystemStartupUpdated.Text = "OFF";
            this.cbLaunchAgsOnSystemStartupUpdated.SelectedIndexChanged += new System.EventHandler(this.cbLaunchAgsOnSystemStartupUpdated_SelectedIndexChanged);
            this.cbLaunchAgsOnSystemStartupUpdated.MouseEnter += new System.EventHandler(this.cbLaunchAgsOnSystemStartupUpdated_MouseEnter);
            this.cbLaunchAgsOnSystemStartupUpdated.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbLaunchAgsOnSystemStartupPassed
            // 
            this.cbLaunchAgsOnSystemStartupPassed.FormattingEnabled = true;
            this.cbLaunchAgsOnSystemStartupPassed.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbLaunchAgsOnSystemStartupPassed.Location = new System.Drawing.Point(396, 29);
            this.cbLaunchAgsOnSystemStartupPassed.Name = "cbLaunchAgsOnSystemStartupPassed";
            this.cbLaunchAgsOnSystemStartupPassed.Size = new System.Drawing.Size(121, 21);
            this.cbLaunchAgsOnSystemStartupPassed.TabIndex = 6;
            this.cbLaunchAgsOnSystemStartupPassed.Text = "OFF";
            this.cbLaunchAgsOnSystemStartupPassed.SelectedIndexChanged += new System.EventHandler(this.cbLaunchAgsOnSystemStartupPassed_SelectedIndexChanged);
            this.cbLaunchAgsOnSystemStartupPassed.MouseEnter += new System.EventHandler(this.cbLaunchAgsOnSystemStartupPassed_MouseEnter);
            this.cbLaunchAgsOnSystemStartupPassed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblWriteCacheToDisk
            // 
            this.lblWriteCacheToDisk.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblWriteCacheToDisk.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblWriteCacheToDisk.Appearance.Options.UseBackColor = true;
            this.lblWriteCacheToDisk.Caption = "Write cache to disk";
            this.lblWriteCacheToDisk.Location = new System.Drawing.Point(74, 156);
            this.lblWriteCacheToDisk.Name = "lblWriteCacheToDisk";
            this.lblWriteCacheToDisk.Size = new System.Drawing.Size(211, 17);
            this.lblWriteCacheToDisk.TabIndex = 12;
            this.lblWriteCacheToDisk.MouseEnterEvent += new System.EventHandler(this.cbWriteCacheToDisk_MouseEnter);
            // 
            // lblExecuteCookieDeleteExepction
            // 
            this.lblExecuteCookieDeleteExepction.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblExecuteCookieDeleteExepction.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblExecuteCookieDeleteExepction.Appearance.Options.UseBackColor = true;
            this.lblExecuteCookieDeleteExepction.Caption = "Cookie delete exception";
            this.lblExecuteCookieDeleteExepction.Location = new System.Drawing.Point(74, 131);
            this.lblExecuteCookieDeleteExepction.Name = "lblExecuteCookieDeleteExepction";
            this.lblExecuteCookieDeleteExepction.Size = new System.Drawing.Size(211, 17);
            this.lblExecuteCookieDeleteExepction.TabIndex = 10;
            this.lblExecuteCookieDeleteExepction.MouseEnterEvent += new System.EventHandler(this.cbExecuteCookieDeleteExepction_MouseEnter);
            // 
            // lblClearCookiesBeforeReload
            // 
            this.lblClearCookiesBeforeReload.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblClearCookiesBeforeReload.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblClearCookiesBeforeReload.Appearance.Options.UseBackColor = true;
            this.lblClearCookiesBeforeReload.Caption = "Clear cookies before reload";
            this.lblClearCookiesBeforeReload.Location = new System.Drawing.Point(74, 106);
            this.lblClearCookiesBeforeReload.Name = "lblClearCookiesBeforeReload";
            this.lblClearCookiesBeforeReload.Size = new System.Drawing.Size(211, 17);
            this.lblClearCookiesBeforeReload.TabIndex = 8;
            this.lblClearCookiesBeforeReload.MouseEnterEvent += new System.EventHandler(this.cbClearCookiesBeforeReload_MouseEnter);
            // 
            // lblClearCookiesAtSystemStart
            // 
            this.lblClearCookiesAtSystemStart.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblClearCookiesAtSystemStart.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblClearCookiesAtSystemStart.Appearance.Options.UseBackColor = true;
            this.lblClearCookiesAtSystemStart.Caption = "Clear cookies at system start";
            this.lblClearCookiesAtSystemStart.Location = new System.Drawing.Point(74, 81);
            this.lblClearCookiesAtSystemStart.Name = "lblClearCookiesAtSystemStart";
            this.lblClearCookiesAtSystemStart.Size = new System.Drawing.Size(316, 17);
            this.lblClearCookiesAtSystemStart.TabIndex = 6;
            this.lblClearCookiesAtSystemStart.MouseEnterEvent += new System.EventHandler(this.cbClearCookiesAtSystemStart_MouseEnter);
            // 
            // lblLaunchAgsOnSystemStartupUpdated
            // 
            this.lblLaunchAgsOnSystemStartupUpdated.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblLaunchAgsOnSystemStartupUpdated.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLaunchAgsOnSystemStartupUpdated.Appearance.Options.UseBackColor = true;
            this.lblLaunchAgsOnSystemStartupUpdated.Caption = "Let all pass after update";
            this.lblLaunchAgsOnSystemStartupUpdated.Location = new System.Drawing.Point(74, 55);
            this.lblLaunchAgsOnSystemStartupUpdated.Name = "lblLaunchAgsOnSystemStartupUpdated";
            this.lblLaunchAgsOnSystemStartupUpdated.Size = new System.Drawing.Size(211, 17);
            this.lblLaunchAgsOnSystemStartupUpdated.TabIndex = 4;
            this.lblLaunchAgsOnSystemStartupUpdated.MouseEnterEvent += new System.EventHandler(this.cbLaunchAgsOnSystemStartupUpdated_MouseEnter);
            // 
            // lblLaunchAgsOnSystemStartupPassed
            // 
            this.lblLaunchAgsOnSystemStartupPassed.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblLaunchAgsOnSystemStartupPassed.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLaunchAgsOnSystemStartupPassed.Appearance.Options.UseBackColor = true;
            this.lblLaunchAgsOnSystemStartupPassed.Caption = "Let all pass after passed";
            this.lblLaunchAgsOnSystemStartupPassed.Location = new System.Drawing.Point(74, 29);
            this.lblLaunchAgsOnSystemStartupPassed.Name = "lblLaunchAgsOnSystemStartupPassed";
            this.lblLaunchAgsOnSystemStartupPassed.Size = new System.Drawing.Size(211, 17);
            this.lblLaunchAgsOnSystemStartupPassed.TabIndex = 2;
            this.lblLaunchAgsOnSystemStartupPassed.MouseEnterEvent += new System.EventHandler(this.cbLaunchAgsOnSystemStartupPassed_MouseEnter);
            // 
            // abPictureEdit31
            // 
            this.abPictureEdit31.Image = Properties.Resources.Advanced;
            this.abPictureEdit31.Location = new System.Drawing.Point(5, 25);
            this.abPictureEdit31.Name = "abPictureEdit31";
            this.abPictureEdit31.Size = new System.Drawing.Size(42, 42);
            this.abPictureEdit31.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.abPictureEdit31.TabIndex = 0;
            // 
            // fpFingerprinting
            // 
            this.fpFingerprinting.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpFingerprinting.AppearanceCaption.Options.UseFont = true;
            this.fpFingerprinting.Controls.Add(this.lblReplaceBrowserId);
            this.fpFingerprinting.Controls.Add(this.cbReplaceBrowserId);
            this.fpFingerprinting.Controls.Add(this.abPictureEdit41);
            this.fpFingerprinting.Controls.Add(this.cbReplaceFontFingerprint);
            this.fpFingerprinting.Controls.Add(this.lblReplaceHash);
            this.fpFingerprinting.Controls.Add(this.cbReplaceCanvasData);
            this.fpFingerprinting.Controls.Add(this.lblReplaceFontFingerprint);
            this.fpFingerprinting.Controls.Add(this.cbReplaceResolutionData);
            this.fpFingerprinting.Controls.Add(this.lblReplaceCanvasData);
            this.fpFingerprinting.Controls.Add(this.cbReplaceHash);
            this.fpFingerprinting.Controls.Add(this.lblReplaceResolutionData);
            this.fpFingerprinting.Location = new System.Drawing.Point(25, 10);
            this.fpFingerprinting.Name = "fpFingerprinting";
            this.fpFingerprinting.Size = new System.Drawing.Size(486, 210);
            this.fpFingerprinting.TabIndex = 9;
            this.fpFingerprinting.Text = "Fingerprinting";
            // 
            // lblReplaceBrowserId
            // 
            this.lblReplaceBrowserId.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblReplaceBrowserId.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblReplaceBrowserId.Appearance.Options.UseBackColor = true;
            this.lblReplaceBrowserId.Caption = "Write cache to disk";
            this.lblReplaceBrowserId.Location = new System.Drawing.Point(96, 31);
            this.lblReplaceBrowserId.Name = "lblReplaceBrowserId";
            this.lblReplaceBrowserId.Size = new System.Drawing.Size(211, 17);
            this.lblReplaceBrowserId.TabIndex = 22;
            this.lblReplaceBrowserId.MouseEnterEvent += new System.EventHandler(this.cbReplaceBrowserId_MouseEnter);
            // 
            // cbReplaceBrowserId
            // 
            this.cbReplaceBrowserId.FormattingEnabled = true;
            this.cbReplaceBrowserId.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbReplaceBrowserId.Location = new System.Drawing.Point(309, 28);
            this.cbReplaceBrowserId.Name = "cbReplaceBrowserId";
            this.cbReplaceBrowserId.Size = new System.Drawing.Size(121, 21);
            this.cbReplaceBrowserId.TabIndex = 22;
            this.cbReplaceBrowserId.Text = "OFF";
            this.cbReplaceBrowserId.SelectedIndexChanged += new System.EventHandler(this.cbReplaceBrowserId_SelectedIndexChanged);
            this.cbReplaceBrowserId.MouseEnter += new System.EventHandler(this.cbReplaceBrowserId_MouseEnter);
            this.cbReplaceBrowserId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // abPictureEdit41
            // 
            this.abPictureEdit41.Image = Properties.Resources.Fingerprinting;
            this.abPictureEdit41.Location = new System.Drawing.Point(5, 25);
            this.abPictureEdit41.Name = "abPictureEdit41";
            this.abPictureEdit41.Size = new System.Drawing.Size(42, 42);
            this.abPictureEdit41.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.abPictureEdit41.TabIndex = 1;
            // 
            // cbReplaceFontFingerprint
            // 
            this.cbReplaceFontFingerprint.FormattingEnabled = true;
            this.cbReplaceFontFingerprint.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbReplaceFontFingerprint.Location = new System.Drawing.Point(309, 106);
            this.cbReplaceFontFingerprint.Name = "cbReplaceFontFingerprint";
            this.cbReplaceFontFingerprint.Size = new System.Drawing.Size(121, 21);
            this.cbReplaceFontFingerprint.TabIndex = 21;
            this.cbReplaceFontFingerprint.Text = "OFF";
            this.cbReplaceFontFingerprint.SelectedIndexChanged += new System.EventHandler(this.cbReplaceFontFingerprint_SelectedIndexChanged);
            this.cbReplaceFontFingerprint.MouseEnter += new System.EventHandler(this.cbReplaceFontFingerprint_MouseEnter);
            this.cbReplaceFontFingerprint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblReplaceHash
            // 
            this.lblReplaceHash.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblReplaceHash.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblReplaceHash.Appearance.Options.UseBackColor = true;
            this.lblReplaceHash.Caption = "Hash";
            this.lblReplaceHash.Location = new System.Drawing.Point(96, 147);
            this.lblReplaceHash.Name = "lblReplaceHash";
            this.lblReplaceHash.Size = new System.Drawing.Size(211, 17);
            this.lblReplaceHash.TabIndex = 14;
            this.lblReplaceHash.Visible = false;
            this.lblReplaceHash.MouseEnterEvent += new System.EventHandler(this.cbReplaceHash_MouseEnter);
            // 
            // cbReplaceCanvasData
            // 
            this.cbReplaceCanvasData.FormattingEnabled = true;
            this.cbReplaceCanvasData.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbReplaceCanvasData.Location = new System.Drawing.Point(309, 81);
            this.cbReplaceCanvasData.Name = "cbReplaceCanvasData";
            this.cbReplaceCanvasData.Size = new System.Drawing.Size(121, 21);
            this.cbReplaceCanvasData.TabIndex = 20;
            this.cbReplaceCanvasData.Text = "OFF";
            this.cbReplaceCanvasData.SelectedIndexChanged += new System.EventHandler(this.cbReplaceCanvasData_SelectedIndexChanged);
            this.cbReplaceCanvasData.MouseEnter += new System.EventHandler(this.cbReplaceCanvasData_MouseEnter);
            this.cbReplaceCanvasData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblReplaceFontFingerprint
            // 
            this.lblReplaceFontFingerprint.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblReplaceFontFingerprint.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblReplaceFontFingerprint.Appearance.Options.UseBackColor = true;
            this.lblReplaceFontFingerprint.Caption = "Font fingerprint";
            this.lblReplaceFontFingerprint.Location = new System.Drawing.Point(96, 109);
            this.lblReplaceFontFingerprint.Name = "lblReplaceFontFingerprint";
            this.lblReplaceFontFingerprint.Size = new System.Drawing.Size(211, 17);
            this.lblReplaceFontFingerprint.TabIndex = 20;
            this.lblReplaceFontFingerprint.MouseEnterEvent += new System.EventHandler(this.cbReplaceFontFingerprint_MouseEnter);
            // 
            // cbReplaceResolutionData
            // 
            this.cbReplaceResolutionData.FormattingEnabled = true;
            this.cbReplaceResolutionData.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbReplaceResolutionData.Location = new System.Drawing.Point(309, 55);
            this.cbReplaceResolutionData.Name = "cbReplaceResolutionData";
            this.cbReplaceResolutionData.Size = new System.Drawing.Size(121, 21);
            this.cbReplaceResolutionData.TabIndex = 19;
            this.cbReplaceResolutionData.Text = "OFF";
            this.cbReplaceResolutionData.SelectedIndexChanged += new System.EventHandler(this.cbReplaceResolutionData_SelectedIndexChanged);
            this.cbReplaceResolutionData.MouseEnter += new System.EventHandler(this.cbReplaceResolutionData_MouseEnter);
            this.cbReplaceResolutionData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblReplaceCanvasData
            // 
            this.lblReplaceCanvasData.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblReplaceCanvasData.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblReplaceCanvasData.Appearance.Options.UseBackColor = true;
            this.lblReplaceCanvasData.Caption = "Canvas data";
            this.lblReplaceCanvasData.Location = new System.Drawing.Point(96, 84);
            this.lblReplaceCanvasData.Name = "lblReplaceCanvasData";
            this.lblReplaceCanvasData.Size = new System.Drawing.Size(211, 17);
            this.lblReplaceCanvasData.TabIndex = 18;
            this.lblReplaceCanvasData.MouseEnterEvent += new System.EventHandler(this.cbReplaceCanvasData_MouseEnter);
            // 
            // cbReplaceHash
            // 
            this.cbReplaceHash.FormattingEnabled = true;
            this.cbReplaceHash.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbReplaceHash.Location = new System.Drawing.Point(309, 144);
            this.cbReplaceHash.Name = "cbReplaceHash";
            this.cbReplaceHash.Size = new System.Drawing.Size(121, 21);
            this.cbReplaceHash.TabIndex = 18;
            this.cbReplaceHash.Text = "OFF";
            this.cbReplaceHash.Visible = false;
            this.cbReplaceHash.SelectedIndexChanged += new System.EventHandler(this.cbReplaceHash_SelectedIndexChanged);
            this.cbReplaceHash.MouseEnter += new System.EventHandler(this.cbReplaceHash_MouseEnter);
            this.cbReplaceHash.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblReplaceResolutionData
            // 
            this.lblReplaceResolutionData.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblReplaceResolutionData.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblReplaceResolutionData.Appearance.Options.UseBackColor = true;
            this.lblReplaceResolutionData.Caption = "Resolution data";
            this.lblReplaceResolutionData.Location = new System.Drawing.Point(96, 58);
            this.lblReplaceResolutionData.Name = "lblReplaceResolutionData";
            this.lblReplaceResolutionData.Size = new System.Drawing.Size(211, 17);
            this.lblReplaceResolutionData.TabIndex = 16;
            this.lblReplaceResolutionData.MouseEnterEvent += new System.EventHandler(this.cbReplaceResolutionData_MouseEnter);
            // 
            // fpPrefetching
            // 
            this.fpPrefetching.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpPrefetching.AppearanceCaption.Options.UseFont = true;
            this.fpPrefetching.Controls.Add(this.cbBlockDns);
            this.fpPrefetching.Controls.Add(this.cbBlockWebsiteTagPredictions);
            this.fpPrefetching.Controls.Add(this.cbDisableNameServerLookup);
            this.fpPrefetching.Controls.Add(this.cbAnswerRequestsForBlockedWebsitesInLocalMode);
            this.fpPrefetching.Controls.Add(this.lblAnswerRequestsForBlockedWebsitesInLocalMode);
            this.fpPrefetching.Controls.Add(this.abPictureEdit51);
            this.fpPrefetching.Controls.Add(this.lblBlockWebsiteTagPredictions);
            this.fpPrefetching.Controls.Add(this.lblBlockDns);
            this.fpPrefetching.Controls.Add(this.lblDisableNameServerLookup);
            this.fpPrefetching.Location = new System.Drawing.Point(25, 10);
            this.fpPrefetching.Name = "fpPrefetching";
            this.fpPrefetching.Size = new System.Drawing.Size(486, 210);
            this.fpPrefetching.TabIndex = 10;
            this.fpPrefetching.Text = "Prefetching";
            // 
            // cbBlockDns
            // 
            this.cbBlockDns.FormattingEnabled = true;
            this.cbBlockDns.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbBlockDns.Location = new System.Drawing.Point(318, 105);
            this.cbBlockDns.Name = "cbBlockDns";
            this.cbBlockDns.Size = new System.Drawing.Size(121, 21);
            this.cbBlockDns.TabIndex = 35;
            this.cbBlockDns.Text = "OFF";
            this.cbBlockDns.SelectedIndexChanged += new System.EventHandler(this.cbBlockDns_SelectedIndexChanged);
            this.cbBlockDns.MouseEnter += new System.EventHandler(this.cbBlockDns_MouseEnter);
            this.cbBlockDns.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbBlockWebsiteTagPredictions
            // 
            this.cbBlockWebsiteTagPredictions.FormattingEnabled = true;
            this.cbBlockWebsiteTagPredictions.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbBlockWebsiteTagPredictions.Location = new System.Drawing.Point(318, 80);
            this.cbBlockWebsiteTagPredictions.Name = "cbBlockWebsiteTagPredictions";
            this.cbBlockWebsiteTagPredictions.Size = new System.Drawing.Size(121, 21);
            this.cbBlockWebsiteTagPredictions.TabIndex = 34;
            this.cbBlockWebsiteTagPredictions.Text = "OFF";
            this.cbBlockWebsiteTagPredictions.SelectedIndexChanged += new System.EventHandler(this.cbBlockWebsiteTagPredictions_SelectedIndexChanged);
            this.cbBlockWebsiteTagPredictions.MouseEnter += new System.EventHandler(this.cbBlockWebsiteTagPredictions_MouseEnter);
            this.cbBlockWebsiteTagPredictions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbDisableNameServerLookup
            // 
            this.cbDisableNameServerLookup.FormattingEnabled = true;
            this.cbDisableNameServerLookup.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbDisableNameServerLookup.Location = new System.Drawing.Point(318, 54);
            this.cbDisableNameServerLookup.Name = "cbDisableNameServerLookup";
            this.cbDisableNameServerLookup.Size = new System.Drawing.Size(121, 21);
            this.cbDisableNameServerLookup.TabIndex = 33;
            this.cbDisableNameServerLookup.Text = "OFF";
            this.cbDisableNameServerLookup.SelectedIndexChanged += new System.EventHandler(this.cbDisableNameServerLookup_SelectedIndexChanged);
            this.cbDisableNameServerLookup.MouseEnter += new System.EventHandler(this.cbDisableNameServerLookup_MouseEnter);
            this.cbDisableNameServerLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbAnswerRequestsForBlockedWebsitesInLocalMode
            // 
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.FormattingEnabled = true;
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.Location = new System.Drawing.Point(318, 28);
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.Name = "cbAnswerRequestsForBlockedWebsitesInLocalMode";
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.Size = new System.Drawing.Size(121, 21);
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.TabIndex = 32;
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.Text = "OFF";
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.SelectedIndexChanged += new System.EventHandler(this.cbAnswerRequestsForBlockedWebsitesInLocalMode_SelectedIndexChanged);
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.MouseEnter += new System.EventHandler(this.cbAnswerRequestsForBlockedWebsitesInLocalMode_MouseEnter);
            this.cbAnswerRequestsForBlockedWebsitesInLocalMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblAnswerRequestsForBlockedWebsitesInLocalMode
            // 
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode.Appearance.Options.UseBackColor = true;
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode.Caption = "Hash";
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode.Location = new System.Drawing.Point(98, 28);
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode.Name = "lblAnswerRequestsForBlockedWebsitesInLocalMode";
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode.Size = new System.Drawing.Size(211, 17);
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode.TabIndex = 26;
            this.lblAnswerRequestsForBlockedWebsitesInLocalMode.MouseEnterEvent += new System.EventHandler(this.cbAnswerRequestsForBlockedWebsitesInLocalMode_MouseEnter);
            // 
            // abPictureEdit51
            // 
            this.abPictureEdit51.Image = Properties.Resources.Prefetching;
            this.abPictureEdit51.Location = new System.Drawing.Point(5, 25);
            this.abPictureEdit51.Name = "abPictureEdit51";
            this.abPictureEdit51.Size = new System.Drawing.Size(42, 42);
            this.abPictureEdit51.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.abPictureEdit51.TabIndex = 2;
            // 
            // lblBlockWebsiteTagPredictions
            // 
            this.lblBlockWebsiteTagPredictions.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblBlockWebsiteTagPredictions.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblBlockWebsiteTagPredictions.Appearance.Options.UseBackColor = true;
            this.lblBlockWebsiteTagPredictions.Caption = "Canvas data";
            this.lblBlockWebsiteTagPredictions.Location = new System.Drawing.Point(98, 80);
            this.lblBlockWebsiteTagPredictions.Name = "lblBlockWebsiteTagPredictions";
            this.lblBlockWebsiteTagPredictions.Size = new System.Drawing.Size(211, 17);
            this.lblBlockWebsiteTagPredictions.TabIndex = 30;
            this.lblBlockWebsiteTagPredictions.MouseEnterEvent += new System.EventHandler(this.cbBlockWebsiteTagPredictions_MouseEnter);
            // 
            // lblBlockDns
            // 
            this.lblBlockDns.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblBlockDns.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblBlockDns.Appearance.Options.UseBackColor = true;
            this.lblBlockDns.Caption = "DNS prefetching";
            this.lblBlockDns.Location = new System.Drawing.Point(98, 105);
            this.lblBlockDns.Name = "lblBlockDns";
            this.lblBlockDns.Size = new System.Drawing.Size(211, 17);
            this.lblBlockDns.TabIndex = 31;
            this.lblBlockDns.MouseEnterEvent += new System.EventHandler(this.cbBlockDns_MouseEnter);
            // 
            // lblDisableNameServerLookup
            // 
            this.lblDisableNameServerLookup.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblDisableNameServerLookup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDisableNameServerLookup.Appearance.Options.UseBackColor = true;
            this.lblDisableNameServerLookup.Caption = "Name server lookup";
            this.lblDisableNameServerLookup.Location = new System.Drawing.Point(98, 54);
            this.lblDisableNameServerLookup.Name = "lblDisableNameServerLookup";
            this.lblDisableNameServerLookup.Size = new System.Drawing.Size(211, 17);
            this.lblDisableNameServerLookup.TabIndex = 28;
            this.lblDisableNameServerLookup.MouseEnterEvent += new System.EventHandler(this.cbDisableNameServerLookup_MouseEnter);
            // 
            // fpWebRtc
            // 
            this.fpWebRtc.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpWebRtc.AppearanceCaption.Options.UseFont = true;
            this.fpWebRtc.Controls.Add(this.cbLogVisistedWebsites);
            this.fpWebRtc.Controls.Add(this.lblLogVisitedWebsites);
            this.fpWebRtc.Controls.Add(this.cbDisableWebRtc);
            this.fpWebRtc.Controls.Add(this.lblDisableWebRtc);
            this.fpWebRtc.Controls.Add(this.abPictureEdit71);
            this.fpWebRtc.Location = new System.Drawing.Point(25, 24);
            this.fpWebRtc.Name = "fpWebRtc";
            this.fpWebRtc.Size = new System.Drawing.Size(364, 134);
            this.fpWebRtc.TabIndex = 12;
            this.fpWebRtc.Text = "WebRTC";
            // 
            // cbLogVisistedWebsites
            // 
            this.cbLogVisistedWebsites.FormattingEnabled = true;
            this.cbLogVisistedWebsites.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbLogVisistedWebsites.Location = new System.Drawing.Point(238, 63);
            this.cbLogVisistedWebsites.Name = "cbLogVisistedWebsites";
            this.cbLogVisistedWebsites.Size = new System.Drawing.Size(121, 21);
            this.cbLogVisistedWebsites.TabIndex = 33;
            this.cbLogVisistedWebsites.Text = "OFF";
            this.cbLogVisistedWebsites.SelectedIndexChanged += new System.EventHandler(this.cbLogVisistedWebsites_SelectedIndexChanged);
            this.cbLogVisistedWebsites.MouseEnter += new System.EventHandler(this.cbLogVisistedWebsites_MouseEnter);
            this.cbLogVisistedWebsites.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblLogVisitedWebsites
            // 
            this.lblLogVisitedWebsites.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblLogVisitedWebsites.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLogVisitedWebsites.Appearance.Options.UseBackColor = true;
            this.lblLogVisitedWebsites.Caption = "Log visited websites";
            this.lblLogVisitedWebsites.Location = new System.Drawing.Point(74, 63);
            this.lblLogVisitedWebsites.Name = "lblLogVisitedWebsites";
            this.lblLogVisitedWebsites.Size = new System.Drawing.Size(140, 17);
            this.lblLogVisitedWebsites.TabIndex = 32;
            this.lblLogVisitedWebsites.MouseEnterEvent += new System.EventHandler(this.cbLogVisistedWebsites_MouseEnter);
            // 
            // cbDisableWebRtc
            // 
            this.cbDisableWebRtc.FormattingEnabled = true;
            this.cbDisableWebRtc.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbDisableWebRtc.Location = new System.Drawing.Point(238, 36);
            this.cbDisableWebRtc.Name = "cbDisableWebRtc";
            this.cbDisableWebRtc.Size = new System.Drawing.Size(121, 21);
            this.cbDisableWebRtc.TabIndex = 31;
            this.cbDisableWebRtc.Text = "OFF";
            this.cbDisableWebRtc.SelectedIndexChanged += new System.EventHandler(this.cbDisableWebRtc_SelectedIndexChanged);
            this.cbDisableWebRtc.MouseEnter += new System.EventHandler(this.cbDisableWebRtc_MouseEnter);
            this.cbDisableWebRtc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblDisableWebRtc
            // 
            this.lblDisableWebRtc.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblDisableWebRtc.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDisableWebRtc.Appearance.Options.UseBackColor = true;
            this.lblDisableWebRtc.Caption = "Name server lookup";
            this.lblDisableWebRtc.Location = new System.Drawing.Point(74, 36);
            this.lblDisableWebRtc.Name = "lblDisableWebRtc";
            this.lblDisableWebRtc.Size = new System.Drawing.Size(140, 17);
            this.lblDisableWebRtc.TabIndex = 28;
            this.lblDisableWebRtc.MouseEnterEvent += new System.EventHandler(this.cbDisableWebRtc_MouseEnter);
            // 
            // abPictureEdit71
            // 
            this.abPictureEdit71.Image = Properties.Resources.WebRtc;
            this.abPictureEdit71.Location = new System.Drawing.Point(5, 30);
            this.abPictureEdit71.Name = "abPictureEdit71";
            this.abPictureEdit71.Size = new System.Drawing.Size(42, 42);
            this.abPictureEdit71.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.abPictureEdit71.TabIndex = 4;
            // 
            // fpTracking
            // 
            this.fpTracking.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpTracking.AppearanceCaption.Options.UseFont = true;
            this.fpTracking.Controls.Add(this.cbPreventTrackingViaWindowName);
            this.fpTracking.Controls.Add(this.lblPreventTrackingViaWindowName);
            this.fpTracking.Controls.Add(this.cbPreventTrackingViaHsts);
            this.fpTracking.Controls.Add(this.cbPreventTrackingViaFlashcookies);
            this.fpTracking.Controls.Add(this.cbPreventTrackingViaPing);
            this.fpTracking.Controls.Add(this.cbPreventTrackingViaEtag);
            this.fpTracking.Controls.Add(this.cbPreventTrackingViaInhalto);
            this.fpTracking.Controls.Add(this.cbPreventTrackingViaHttpReferer);
            this.fpTracking.Controls.Add(this.lblPreventTrackingViaHsts);
            this.fpTracking.Controls.Add(this.abPictureEdit81);
            this.fpTracking.Controls.Add(this.lblPreventTrackingViaHttpReferer);
            this.fpTracking.Controls.Add(this.lblPreventTrackingViaFlashcookies);
            this.fpTracking.Controls.Add(this.lblPreventTrackingViaPing);
            this.fpTracking.Controls.Add(this.lblPreventTrackingViaInhalto);
            this.fpTracking.Controls.Add(this.lblPreventTrackingViaEtag);
            this.fpTracking.Location = new System.Drawing.Point(25, 10);
            this.fpTracking.Name = "fpTracking";
            this.fpTracking.Size = new System.Drawing.Size(486, 210);
            this.fpTracking.TabIndex = 14;
            this.fpTracking.Text = "Tracking";
            // 
            // cbPreventTrackingViaWindowName
            // 
            this.cbPreventTrackingViaWindowName.FormattingEnabled = true;
            this.cbPreventTrackingViaWindowName.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbPreventTrackingViaWindowName.Location = new System.Drawing.Point(318, 180);
            this.cbPreventTrackingViaWindowName.Name = "cbPreventTrackingViaWindowName";
            this.cbPreventTrackingViaWindowName.Size = new System.Drawing.Size(121, 21);
            this.cbPreventTrackingViaWindowName.TabIndex = 32;
            this.cbPreventTrackingViaWindowName.Text = "OFF";
            this.cbPreventTrackingViaWindowName.SelectedIndexChanged += new System.EventHandler(this.cbPreventTrackingViaWindowName_SelectedIndexChanged);
            this.cbPreventTrackingViaWindowName.MouseEnter += new System.EventHandler(this.cbPreventTrackingViaWindowName_MouseEnter);
            this.cbPreventTrackingViaWindowName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblPreventTrackingViaWindowName
            // 
            this.lblPreventTrackingViaWindowName.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblPreventTrackingViaWindowName.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPreventTrackingViaWindowName.Appearance.Options.UseBackColor = true;
            this.lblPreventTrackingViaWindowName.Caption = "window.name";
            this.lblPreventTrackingViaWindowName.Location = new System.Drawing.Point(98, 181);
            this.lblPreventTrackingViaWindowName.Name = "lblPreventTrackingViaWindowName";
            this.lblPreventTrackingViaWindowName.Size = new System.Drawing.Size(211, 17);
            this.lblPreventTrackingViaWindowName.TabIndex = 31;
            this.lblPreventTrackingViaWindowName.MouseEnterEvent += new System.EventHandler(this.cbPreventTrackingViaWindowName_MouseEnter);
            // 
            // cbPreventTrackingViaHsts
            // 
            this.cbPreventTrackingViaHsts.FormattingEnabled = true;
            this.cbPreventTrackingViaHsts.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbPreventTrackingViaHsts.Location = new System.Drawing.Point(318, 156);
            this.cbPreventTrackingViaHsts.Name = "cbPreventTrackingViaHsts";
            this.cbPreventTrackingViaHsts.Size = new System.Drawing.Size(121, 21);
            this.cbPreventTrackingViaHsts.TabIndex = 30;
            this.cbPreventTrackingViaHsts.Text = "OFF";
            this.cbPreventTrackingViaHsts.SelectedIndexChanged += new System.EventHandler(this.cbPreventTrackingViaHsts_SelectedIndexChanged);
            this.cbPreventTrackingViaHsts.MouseEnter += new System.EventHandler(this.cbPreventTrackingViaHsts_MouseEnter);
            this.cbPreventTrackingViaHsts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbPreventTrackingViaFlashcookies
            // 
            this.cbPreventTrackingViaFlashcookies.FormattingEnabled = true;
            this.cbPreventTrackingViaFlashcookies.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbPreventTrackingViaFlashcookies.Location = new System.Drawing.Point(318, 131);
            this.cbPreventTrackingViaFlashcookies.Name = "cbPreventTrackingViaFlashcookies";
            this.cbPreventTrackingViaFlashcookies.Size = new System.Drawing.Size(121, 21);
            this.cbPreventTrackingViaFlashcookies.TabIndex = 29;
            this.cbPreventTrackingViaFlashcookies.Text = "OFF";
            this.cbPreventTrackingViaFlashcookies.SelectedIndexChanged += new System.EventHandler(this.cbPreventTrackingViaFlashcookies_SelectedIndexChanged);
            this.cbPreventTrackingViaFlashcookies.MouseEnter += new System.EventHandler(this.cbPreventTrackingViaFlashcookies_MouseEnter);
            this.cbPreventTrackingViaFlashcookies.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbPreventTrackingViaPing
            // 
            this.cbPreventTrackingViaPing.FormattingEnabled = true;
            this.cbPreventTrackingViaPing.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbPreventTrackingViaPing.Location = new System.Drawing.Point(318, 106);
            this.cbPreventTrackingViaPing.Name = "cbPreventTrackingViaPing";
            this.cbPreventTrackingViaPing.Size = new System.Drawing.Size(121, 21);
            this.cbPreventTrackingViaPing.TabIndex = 28;
            this.cbPreventTrackingViaPing.Text = "OFF";
            this.cbPreventTrackingViaPing.SelectedIndexChanged += new System.EventHandler(this.cbPreventTrackingViaPing_SelectedIndexChanged);
            this.cbPreventTrackingViaPing.MouseEnter += new System.EventHandler(this.cbPreventTrackingViaPing_MouseEnter);
            this.cbPreventTrackingViaPing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbPreventTrackingViaEtag
            // 
            this.cbPreventTrackingViaEtag.FormattingEnabled = true;
            this.cbPreventTrackingViaEtag.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbPreventTrackingViaEtag.Location = new System.Drawing.Point(318, 81);
            this.cbPreventTrackingViaEtag.Name = "cbPreventTrackingViaEtag";
            this.cbPreventTrackingViaEtag.Size = new System.Drawing.Size(121, 21);
            this.cbPreventTrackingViaEtag.TabIndex = 27;
            this.cbPreventTrackingViaEtag.Text = "OFF";
            this.cbPreventTrackingViaEtag.SelectedIndexChanged += new System.EventHandler(this.cbPreventTrackingViaEtag_SelectedIndexChanged);
            this.cbPreventTrackingViaEtag.MouseEnter += new System.EventHandler(this.cbPreventTrackingViaEtag_MouseEnter);
            this.cbPreventTrackingViaEtag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbPreventTrackingViaInhalto
            // 
            this.cbPreventTrackingViaInhalto.FormattingEnabled = true;
            this.cbPreventTrackingViaInhalto.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbPreventTrackingViaInhalto.Location = new System.Drawing.Point(318, 55);
            this.cbPreventTrackingViaInhalto.Name = "cbPreventTrackingViaInhalto";
            this.cbPreventTrackingViaInhalto.Size = new System.Drawing.Size(121, 21);
            this.cbPreventTrackingViaInhalto.TabIndex = 26;
            this.cbPreventTrackingViaInhalto.Text = "OFF";
            this.cbPreventTrackingViaInhalto.SelectedIndexChanged += new System.EventHandler(this.cbPreventTrackingViaInhalto_SelectedIndexChanged);
            this.cbPreventTrackingViaInhalto.MouseEnter += new System.EventHandler(this.cbPreventTrackingViaInhalto_MouseEnter);
            this.cbPreventTrackingViaInhalto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // cbPreventTrackingViaHttpReferer
            // 
            this.cbPreventTrackingViaHttpReferer.FormattingEnabled = true;
            this.cbPreventTrackingViaHttpReferer.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbPreventTrackingViaHttpReferer.Location = new System.Drawing.Point(318, 29);
            this.cbPreventTrackingViaHttpReferer.Name = "cbPreventTrackingViaHttpReferer";
            this.cbPreventTrackingViaHttpReferer.Size = new System.Drawing.Size(121, 21);
            this.cbPreventTrackingViaHttpReferer.TabIndex = 25;
            this.cbPreventTrackingViaHttpReferer.Text = "OFF";
            this.cbPreventTrackingViaHttpReferer.SelectedIndexChanged += new System.EventHandler(this.cbPreventTrackingViaHttpReferer_SelectedIndexChanged);
            this.cbPreventTrackingViaHttpReferer.MouseEnter += new System.EventHandler(this.cbPreventTrackingViaHttpReferer_MouseEnter);
            this.cbPreventTrackingViaHttpReferer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblPreventTrackingViaHsts
            // 
            this.lblPreventTrackingViaHsts.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblPreventTrackingViaHsts.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPreventTrackingViaHsts.Appearance.Options.UseBackColor = true;
            this.lblPreventTrackingViaHsts.Caption = "HSTS";
            this.lblPreventTrackingViaHsts.Location = new System.Drawing.Point(98, 157);
            this.lblPreventTrackingViaHsts.Name = "lblPreventTrackingViaHsts";
            this.lblPreventTrackingViaHsts.Size = new System.Drawing.Size(211, 17);
            this.lblPreventTrackingViaHsts.TabIndex = 24;
            this.lblPreventTrackingViaHsts.MouseEnterEvent += new System.EventHandler(this.cbPreventTrackingViaHsts_MouseEnter);
            // 
            // abPictureEdit81
            // 
            this.abPictureEdit81.Image = Properties.Resources.Tracking;
            this.abPictureEdit81.Location = new System.Drawing.Point(5, 25);
            this.abPictureEdit81.Name = "abPictureEdit81";
            this.abPictureEdit81.Size = new System.Drawing.Size(42, 42);
            this.abPictureEdit81.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.abPictureEdit81.TabIndex = 6;
            // 
            // lblPreventTrackingViaHttpReferer
            // 
            this.lblPreventTrackingViaHttpReferer.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblPreventTrackingViaHttpReferer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPreventTrackingViaHttpReferer.Appearance.Options.UseBackColor = true;
            this.lblPreventTrackingViaHttpReferer.Caption = "HTTP referer";
            this.lblPreventTrackingViaHttpReferer.Location = new System.Drawing.Point(98, 30);
            this.lblPreventTrackingViaHttpReferer.Name = "lblPreventTrackingViaHttpReferer";
            this.lblPreventTrackingViaHttpReferer.Size = new System.Drawing.Size(211, 17);
            this.lblPreventTrackingViaHttpReferer.TabIndex = 14;
            this.lblPreventTrackingViaHttpReferer.MouseEnterEvent += new System.EventHandler(this.cbPreventTrackingViaHttpReferer_MouseEnter);
            // 
            // lblPreventTrackingViaFlashcookies
            // 
            this.lblPreventTrackingViaFlashcookies.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblPreventTrackingViaFlashcookies.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPreventTrackingViaFlashcookies.Appearance.Options.UseBackColor = true;
            this.lblPreventTrackingViaFlashcookies.Caption = "Cookie delete exception";
            this.lblPreventTrackingViaFlashcookies.Location = new System.Drawing.Point(98, 132);
            this.lblPreventTrackingViaFlashcookies.Name = "lblPreventTrackingViaFlashcookies";
            this.lblPreventTrackingViaFlashcookies.Size = new System.Drawing.Size(211, 17);
            this.lblPreventTrackingViaFlashcookies.TabIndex = 22;
            this.lblPreventTrackingViaFlashcookies.MouseEnterEvent += new System.EventHandler(this.cbPreventTrackingViaFlashcookies_MouseEnter);
            // 
            // lblPreventTrackingViaPing
            // 
            this.lblPreventTrackingViaPing.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblPreventTrackingViaPing.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPreventTrackingViaPing.Appearance.Options.UseBackColor = true;
            this.lblPreventTrackingViaPing.Caption = "Clear cookies before reload";
            this.lblPreventTrackingViaPing.Location = new System.Drawing.Point(98, 107);
            this.lblPreventTrackingViaPing.Name = "lblPreventTrackingViaPing";
            this.lblPreventTrackingViaPing.Size = new System.Drawing.Size(211, 17);
            this.lblPreventTrackingViaPing.TabIndex = 20;
            this.lblPreventTrackingViaPing.MouseEnterEvent += new System.EventHandler(this.cbPreventTrackingViaPing_MouseEnter);
            // 
            // lblPreventTrackingViaInhalto
            // 
            this.lblPreventTrackingViaInhalto.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblPreventTrackingViaInhalto.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPreventTrackingViaInhalto.Appearance.Options.UseBackColor = true;
            this.lblPreventTrackingViaInhalto.Caption = "Content callbacks";
            this.lblPreventTrackingViaInhalto.Location = new System.Drawing.Point(98, 56);
            this.lblPreventTrackingViaInhalto.Name = "lblPreventTrackingViaInhalto";
            this.lblPreventTrackingViaInhalto.Size = new System.Drawing.Size(211, 17);
            this.lblPreventTrackingViaInhalto.TabIndex = 16;
            this.lblPreventTrackingViaInhalto.MouseEnterEvent += new System.EventHandler(this.cbPreventTrackingViaInhalto_MouseEnter);
            // 
            // lblPreventTrackingViaEtag
            // 
            this.lblPreventTrackingViaEtag.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblPreventTrackingViaEtag.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPreventTrackingViaEtag.Appearance.Options.UseBackColor = true;
            this.lblPreventTrackingViaEtag.Caption = "ETag";
            this.lblPreventTrackingViaEtag.Location = new System.Drawing.Point(98, 82);
            this.lblPreventTrackingViaEtag.Name = "lblPreventTrackingViaEtag";
            this.lblPreventTrackingViaEtag.Size = new System.Drawing.Size(211, 17);
            this.lblPreventTrackingViaEtag.TabIndex = 18;
            this.lblPreventTrackingViaEtag.MouseEnterEvent += new System.EventHandler(this.cbPreventTrackingViaEtag_MouseEnter);
            // 
            // fpOther
            // 
            this.fpOther.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpOther.AppearanceCaption.Options.UseFont = true;
            this.fpOther.Controls.Add(this.cbDeleteCookies);
            this.fpOther.Controls.Add(this.lblDeleteCookies);
            this.fpOther.Controls.Add(this.abPictureEdit91);
            this.fpOther.Location = new System.Drawing.Point(25, 24);
            this.fpOther.Name = "fpOther";
            this.fpOther.Size = new System.Drawing.Size(364, 99);
            this.fpOther.TabIndex = 15;
            this.fpOther.Text = "Other";
            // 
            // cbDeleteCookies
            // 
            this.cbDeleteCookies.FormattingEnabled = true;
            this.cbDeleteCookies.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "LEGACY"});
            this.cbDeleteCookies.Location = new System.Drawing.Point(69, 61);
            this.cbDeleteCookies.Name = "cbDeleteCookies";
            this.cbDeleteCookies.Size = new System.Drawing.Size(121, 21);
            this.cbDeleteCookies.TabIndex = 31;
            this.cbDeleteCookies.Text = "OFF";
            this.cbDeleteCookies.SelectedIndexChanged += new System.EventHandler(this.cbDeleteCookies_SelectedIndexChanged);
            this.cbDeleteCookies.MouseEnter += new System.EventHandler(this.cbDeleteCookies_MouseEnter);
            this.cbDeleteCookies.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // lblDeleteCookies
            // 
            this.lblDeleteCookies.Alignment = DevExpress.Utils.HorzAlignment.Default;
            this.lblDeleteCookies.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDeleteCookies.Appearance.Options.UseBackColor = true;
            this.lblDeleteCookies.Caption = "Delete cookies";
            this.lblDeleteCookies.Location = new System.Drawing.Point(69, 36);
            this.lblDeleteCookies.Name = "lblDeleteCookies";
            this.lblDeleteCookies.Size = new System.Drawing.Size(140, 17);
            this.lblDeleteCookies.TabIndex = 26;
            this.lblDeleteCookies.MouseEnterEvent += new System.EventHandler(this.cbDeleteCookies_MouseEnter);
            // 
            // abPictureEdit91
            // 
            this.abPictureEdit91.Image = Properties.Resources.Other;
            this.abPictureEdit91.Location = new System.Drawing.Point(5, 30);
            this.abPictureEdit91.Name = "abPictureEdit91";
            this.abPictureEdit91.Size = new System.Drawing.Size(42, 42);
            this.abPictureEdit91.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.abPictureEdit91.TabIndex = 7;
            // 
            // popupMenu
            // 
            this.popupMenu.Name = "popupMenu";
            // 
            // agsInfoControl
            // 
            this.agsInfoControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.agsInfoControl.Location = new System.Drawing.Point(13, 294);
            this.agsInfoControl.Name = "agsInfoControl";
            this.agsInfoControl.Size = new System.Drawing.Size(830, 167);
            this.agsInfoControl.TabIndex = 16;
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl.Location = new System.Drawing.Point(3, 3);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl.Size = new System.Drawing.Size(855, 281);
            this.xtraTabControl.TabIndex = 17;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage1,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.simpleButton1);
            this.xtraTabPage2.Controls.Add(this.fpAdvanced);
            this.xtraTabPage2.Image = Properties.Resources.Advanced;
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(846, 225);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Image = Properties.Resources.Apply;
            this.simpleButton1.Location = new System.Drawing.Point(555, 167);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(263, 54);
            this.simpleButton1.TabIndex = 9;
            this.simpleButton1.Text = "Apply";
            this.simpleButton1.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.simpleButton2);
            this.xtraTabPage1.Controls.Add(this.fpTracking);
            this.xtraTabPage1.Image = Properties.Resources.Tracking;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(846, 225);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Image = Properties.Resources.Apply;
            this.simpleButton2.Location = new System.Drawing.Point(555, 167);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(263, 54);
            this.simpleButton2.TabIndex = 15;
            this.simpleButton2.Text = "Apply";
            this.simpleButton2.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.simpleButton3);
            this.xtraTabPage3.Controls.Add(this.fpFingerprinting);
            this.xtraTabPage3.Image = Properties.Resources.Fingerprinting;
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(846, 225);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton3.Appearance.Options.UseFont = true;
            this.simpleButton3.Image = Properties.Resources.Apply;
            this.simpleButton3.Location = new System.Drawing.Point(555, 167);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(263, 54);
            this.simpleButton3.TabIndex = 10;
            this.simpleButton3.Text = "Apply";
            this.simpleButton3.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.simpleButton4);
            this.xtraTabPage4.Controls.Add(this.fpPrefetching);
            this.xtraTabPage4.Image = Properties.Resources.Prefetching;
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(846, 225);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton4.Appearance.Options.UseFont = true;
            this.simpleButton4.Image = Properties.Resources.Apply;
            this.simpleButton4.Location = new System.Drawing.Point(555, 167);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(263, 54);
            this.simpleButton4.TabIndex = 11;
            this.simpleButton4.Text = "Apply";
            this.simpleButton4.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.simpleButton5);
            this.xtraTabPage5.Controls.Add(this.fpWebRtc);
            this.xtraTabPage5.Image = Properties.Resources.WebRtc;
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(846, 225);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton5.Appearance.Options.UseFont = true;
            this.simpleButton5.Image = Properties.Resources.Apply;
            this.simpleButton5.Location = new System.Drawing.Point(555, 167);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(263, 54);
            this.simpleButton5.TabIndex = 13;
            this.simpleButton5.Text = "Apply";
            this.simpleButton5.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.simpleButton6);
            this.xtraTabPage6.Controls.Add(this.fpOther);
            this.xtraTabPage6.Image = Properties.Resources.Other;
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(846, 225);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton6.Appearance.Options.UseFont = true;
            this.simpleButton6.Image = Properties.Resources.Apply;
            this.simpleButton6.Location = new System.Drawing.Point(555, 167);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(263, 54);
            this.simpleButton6.TabIndex = 16;
            this.simpleButton6.Text = "Apply";
            this.simpleButton6.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // AgsConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.agsInfoControl);
            this.Name = "AgsConfigControl";
            this.Size = new System.Drawing.Size(858, 464);
            ((System.ComponentModel.ISupportInitialize)(this.fpAdvanced)).EndInit();
            this.fpAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpFingerprinting)).EndInit();
            this.fpFingerprinting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpPrefetching)).EndInit();
            this.fpPrefetching.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpWebRtc)).EndInit();
            this.fpWebRtc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpTracking)).EndInit();
            this.fpTracking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpOther)).EndInit();
            this.fpOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

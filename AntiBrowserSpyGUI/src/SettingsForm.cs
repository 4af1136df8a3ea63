/*
 * A settings dialog whose three tab pages (language, suggestions, Google) have hidden headers and
 * are switched by clicking three panels, each panel's picture or label. The language page works as
 * a single-choice checked list backed by dictAllLanguages, which maps each shown name to its
 * LanguageInfo, and selectedLanguage holds the current pick. On OK the pick is written to the
 * settings store and the language is re-initialized, which may open a restart dialog. Both that
 * path and the saved-settings path from the child controls reach the static RestartForced event
 * through ForceApplicationRestart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AbFlexTrans;
using Commons;
using Commons.DataManager;
using Commons.GUI;
using Commons.Helper;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using AntiSpyPlugin.GUI.UserControls;
using Commons.SettingsClasses;

namespace AntiBrowserSpy.GUI
{
    /// <summary>
    /// SettingsForm
    /// </summary>
    public partial class SettingsForm : XtraForm
    {
        /// <summary>
        /// Keyed by LanguageName, the same text added to the list, so ItemCheck can look an item up
        /// by its ToString(); Dictionary.Add throws if two languages share a name.
        /// </summary>
        private Dictionary<string, LanguageInfo> dictAllLanguages;
        /// <summary>
        /// Stays null unless the current language appears in the list or the user checks an item;
        /// null makes the OK button keep the stored language.
        /// </summary>
        private LanguageInfo selectedLanguage;
        /// <summary>
        /// Static so subscribers outside this form can perform the restart; when it has no
        /// subscribers, raising it does nothing.
        /// </summary>
        public static EventHandler RestartForced;

        /// <summary>
        /// SettingsForm
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it fills the list control created there.
            InitAllLanguages();
            // When this is not a normal start, the form keeps the designer texts, subscribes to no
            // saved or language events, adds no Google control and opens on the language page.
            if (!StaticDataManager.NormalProgramStart)
            {
                return;
            }
            Relocalize();

            // Keeps the texts current if the language changes while the form exists.
            StaticLanguageManager.LanguageChanged += Relocalize;

            // Opens on the suggestions page and marks its panel with the UltraFlat border; the
            // page-changed handler uses the same border scheme.
            xtraTabControl1.SelectedTabPage = xtraTabPageSuggestions;
            panelSuggT.BorderStyle = BorderStyles.UltraFlat;
            panelGenT.BorderStyle = BorderStyles.NoBorder;
            suggestionSettingsControl1.SettingsSaved += suggestionSettingsControl_SettingsSaved;

            // Only the panel is hidden; the Google page itself is still filled below.
            panelGoogleSpyStatus.Visible = StaticDataManager.EnableAntiGooleSpy;

            // If building the Google control throws, the error is logged and the dialog still
            // opens with that page empty.
            try
            {
                var agsCfgControl =
                    new AntiBrowserSpy.GUI.AgsConfig.AgsConfigControl
                    {
                        Dock = DockStyle.Fill
                    };

                xtraTabPageGoog.Controls.Add(agsCfgControl);
                agsCfgControl.SettingsSaved += suggestionSettingsControl_SettingsSaved;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            // Google-only mode puts the Google panel in the suggestions panel's slot and the
            // language panel 20 px to its right, e.g. X = 15 + 296 + 20 = 331 at the designer
            // sizes, with Y unchanged.
            if (StaticDataManager.EnableOnlyAntiGooleSpy)
            {
                panelSuggT.Visible = false;
                panelGoogleSpyStatus.Location = panelSuggT.Location;
                xtraTabControl1.SelectedTabPage = xtraTabPageGoog;
                panelGoogleSpyStatus.BorderStyle = BorderStyles.UltraFlat;
                panelGenT.BorderStyle = BorderStyles.NoBorder;
                panelGenT.Location =
                    new Point(panelGoogleSpyStatus.Location.X + panelGoogleSpyStatus.Width + 20,
                              panelGenT.Location.Y);
            }
        }

        /// <summary>
        /// False just closes the dialog; true hides it and runs the restart flow, which ends by
        /// raising RestartForced.
        /// </summary>
        private void suggestionSettingsControl_SettingsSaved(bool boolExit)
        {
            if (!boolExit)
            {
                Close();
                return;
            }
            
            if (Visible)
            {
                Hide();
            }
           
            ShowRestartApplicationForm();
        }

        /// <summary>
        /// One try block covers every lookup, so if one entry throws, the labels after it keep
        /// their current text and the error is logged.
        /// </summary>
        private void Relocalize()
        {
            try
            {
                Text = StaticLanguageManager.language.GetEntry("LanguageSettingsTitle");
                headlineControl.HeadlineText = StaticLanguageManager.language.GetEntry("LanguageSettingsHeadline");

                groupControl1.Text = StaticLanguageManager.language.GetEntry("LanguageSettingsChooseLanguage");
                labelControl1.Text = StaticLanguageManager.language.GetEntry("LanguageSettingsHelp");
                labelControl3.Text = StaticLanguageManager.language.GetEntry("LanguageSettingsAvailableLanguages");

                labelControl4.Text = StaticLanguageManager.language.GetEntry("LanguageSettingsLearnMore");

                simpleButton1.Text = StaticLanguageManager.language.GetEntry("LanguageSettingsOK");

                labelControlGoogle.Text = StaticLanguageManager.language.GetEntry("AgsGoogleSpyStatusMiniTitle");
                labelControlGoogPref.Text = StaticLanguageManager.language.GetEntry("AgsPrefMiniTitle");

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Items go in the order GetAllLanguages returns them, but the list's descending SortOrder
        /// from the designer can show them in another order.
        /// </summary>
        private void InitAllLanguages()
        {
            dictAllLanguages = new Dictionary<string, LanguageInfo>();

            foreach (var info in StaticLanguageManager.GetAllLanguages())
            {
                var languageName = info.LanguageName;
                dictAllLanguages.Add(languageName, info);
                checkedListBoxControlAvailLanguages.Items.Add(languageName);
            }

            // Only the item matching the current language is checked. If none matches,
            // selectedLanguage stays null until the user checks one.
            for (var i = 0; i < checkedListBoxControlAvailLanguages.Items.Count; i++)
            {
                var language = checkedListBoxControlAvailLanguages.Items[i].ToString();
                if (!language.Equals(StaticLanguageManager.language.LanguageName))
                {
                    continue;
                }
                checkedListBoxControlAvailLanguages.Items[i].CheckState = CheckState.Checked;
                selectedLanguage = StaticLanguageManager.language;
            }
        }

        /// <summary>
        /// Makes the list single-choice: checking an item unchecks all others and selects its
        /// language, e.g. with B checked, checking C unchecks B and selects C. Unchecking the only
        /// checked item checks it again, so at least one stays checked.
        /// </summary>
        private void chkListLanguages_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (e.State == CheckState.Checked)
            {
                for (int i = 0; i < checkedListBoxControlAvailLanguages.Items.Count; i++)
                {
                    if (i != e.Index)
                    {
                        checkedListBoxControlAvailLanguages.Items[i].CheckState = CheckState.Unchecked;
                    }
                }
                // This lookup succeeds because the item text is the LanguageName used as the
                // dictionary key.
                selectedLanguage =
                    dictAllLanguages[
                        checkedListBoxControlAvailLanguages.Items[e.Index].ToString()];
            }
            else if (e.State == CheckState.Unchecked)
            {
                var isChecked = false;
                for (int i = 0; i < checkedListBoxControlAvailLanguages.Items.Count; i++)
                {
                    if (i != e.Index && checkedListBoxControlAvailLanguages.Items[i].CheckState == CheckState.Checked)
                    {
                        isChecked = true;
                        break;
                    }
                }
                if (!isChecked)
                {
                    checkedListBoxControlAvailLanguages.Items[e.Index].CheckState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// The form is hidden and closed before the choice is stored, so the restart dialog below
        /// opens without this form on screen.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (Visible)
            {
                Hide();
            }
            Close();
            Dispose();

            // Keys are the application name plus a fixed suffix, so each application sharing the
            // settings store keeps its own language. With none checked, the stored one is kept.
            if (selectedLanguage != null)
            {
                // The two keys store culture and subculture under the application's own name
                // prefix.
                StaticSettingsKeeper.Settings.Sk.SetEntry(StaticSettingsKeeper.Settings.ApplicationName + "LanguageCultureName",
                                                          selectedLanguage.LanguageCultureName);
                StaticSettingsKeeper.Settings.Sk.SetEntry(StaticSettingsKeeper.Settings.ApplicationName + "LanguageSubcultureName",
                                                          selectedLanguage.LanguageSubcultureName);
            }

            // A false result from InitLanguage is treated as a language change: every registered
            // component is relocalized and the restart dialog is shown, whose restart event is
            // routed to RestartForced.
            var languageChanged = !StaticLanguageManager.InitLanguage();
            if (languageChanged)
            {
                StaticLanguageManager.RelocalizeAllComponents();
                var restForm = new RestartApplicationForm();
                restForm.ProgramRestartEvent += ForceApplicationRestart;
                restForm.ShowDialog();
            }
            Close();
        }

        /// <summary>
        /// Static so code without an instance of this form can call it. After the modal dialog
        /// closes, RestartForced is raised again, whatever was chosen in the dialog.
        /// </summary>
        public static void ShowRestartApplicationForm()
        {
            var restForm = new RestartApplicationForm();
            restForm.ProgramRestartEvent += ForceApplicationRestart;
            restForm.ShowDialog();
            ForceApplicationRestart(null, null);
        }

        /// <summary>
        /// ForceApplicationRestart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ForceApplicationRestart(object sender, EventArgs e)
        {
            if (RestartForced != null)
            {
                RestartForced(sender, e);
            }
        }

        /// <summary>
        /// Shared by the language panel, its picture and its label, so a click anywhere on the tile
        /// changes the page; the border update happens in the page-changed handler.
        /// </summary>
        private void pictureGen_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = xtraTabPageGen;
        }

        private void pictureAsg_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = xtraTabPageSuggestions;
        }

        /// <summary>
        /// Gives the active page's panel the UltraFlat border and clears the other two; any other
        /// page leaves the borders as they are.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == xtraTabPageSuggestions)
            {
                panelSuggT.BorderStyle = BorderStyles.UltraFlat;
                panelGenT.BorderStyle = BorderStyles.NoBorder;
                panelGoogleSpyStatus.BorderStyle = BorderStyles.NoBorder;
            }
            else if (e.Page == xtraTabPageGen)
            {
                panelSuggT.BorderStyle = BorderStyles.NoBorder;
                panelGenT.BorderStyle = BorderStyles.UltraFlat;
                panelGoogleSpyStatus.BorderStyle = BorderStyles.NoBorder;
            }
            else if (e.Page == xtraTabPageGoog)
            {
                panelSuggT.BorderStyle = BorderStyles.NoBorder;
                panelGenT.BorderStyle = BorderStyles.NoBorder;
                panelGoogleSpyStatus.BorderStyle = BorderStyles.UltraFlat;
            }      
        }

        /// <summary>
        /// Shared by the Google panel, its picture and its label.
        /// </summary>
        private void panelAsg_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = xtraTabPageGoog;
        }

        private void headlineControl_Click(object sender, EventArgs e)
        {

        }
    }
}

/*
 * Presents the cleanup plugin to the plugin manager. It supplies a fixed id, a sort order of 30,
 * visibility and enabled flags taken from StaticDataManager.EnableClenup, and a right-side control
 * from PluginHolder. The constructor builds nine predefined CleanupSchedulingOption entries. It
 * then hooks the static StaticActionsHub.PluginSelected event and re-raises it as this instance's
 * PluginSelected event, carrying the localized display name. CompareTo sorts plugins by
 * OrderIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Commons.DataManager;
using Commons.DataManager.BrowserTypeFinder;

using CleanupPlugin.Logic;
using BrowserLibs.Cleanup.EventManager;

namespace CleanupPlugin
{
    public class PluginEntry : PluginManager.Interfaces.IGenericPlugin, IComparable
    {
        /// <summary>
        /// Assigned inside GeneratePredefinedSchedulingOptions. If that method throws partway, the
        /// list keeps the options already added and the error goes to HandleFatalException.
        /// </summary>
        private List<SchedulingOption> schedulingOptionsList;

        /// <summary>
        /// Field initializers run before the constructor body, so the localized name is resolved
        /// before options are built or the event is hooked.
        /// </summary>
        private readonly string pluginDisplayedName = StaticLanguageManager.language.GetEntry("MENU_CLEANUP");

        public PluginEntry()
        {
            try
            {
                this.GeneratePredefinedSchedulingOptions();
                // Subscribes to a static event. Each new PluginEntry instance adds another handler.
                StaticActionsHub.PluginSelected +=
                    new EventHandler(Plugin_PluginSelected);
            }
            catch (Exception ex)
            { Commons.Helper.Logger.HandleFatalException(ex); }
        }

        
        /// <summary>
        /// Forwards the hub's notification with the display name; when nobody is subscribed, the
        /// null check skips the call.
        /// </summary>
        private void Plugin_PluginSelected(object sender, EventArgs e)
        {
            if (PluginSelected != null)
                PluginSelected(pluginDisplayedName);
        }

        public event PluginManager.Interfaces.PluginSelectedEvent PluginSelected;
        /// <summary>
        /// Fixed value that CompareTo uses to order plugins.
        /// </summary>
        public int OrderIndex { get { return 30; } }

        /// <summary>
        /// Retrieves a value, which indicates whether the connector was
        /// enabled or not.
        /// </summary>
        public bool PluginEnabled
        {
            get
            {
                return StaticDataManager.EnableClenup;
            }
        }

        public string DisplayedPluginName
        {
            get { return pluginDisplayedName; }
        }
        public string PluginID { get { return "CleanupPlugin"; } }

        /// <summary>
        /// This plugin has no left menu; the getter always returns null.
        /// </summary>
        public Control LeftMenuControl
        {
            get 
            {
                try
                {
                    return null;
                }
                catch (Exception ex)
                {
                    Commons.Helper.Logger.HandleFatalException(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Retrieves the Control, which should be added to the right side of the application.
        /// </summary>
        public Control RighMenuControl
        {
            get
            {
                // Fetched from PluginHolder on each read rather than cached here.
                return PluginHolder.RetrieveRightMenu();
            }
        }

        /// <summary>
        /// Determines whether this plugin should be displayed in the tabstrip or not.
        /// </summary>
        public bool PluginVisible { get { return StaticDataManager.EnableClenup; } }
        public int pluginVersion { get { return 1; } }
        /// <summary>
        /// Always true, matching the non-empty list returned by SchedulingOptions.
        /// </summary>
        public bool OffersSchedulingOptions() { return true; }

        /// <summary>
        /// Returns the stored list itself rather than a copy.
        /// </summary>
        public List<SchedulingOption> SchedulingOptions
        {
            get
            {
                return schedulingOptionsList;
            }
        }


        /// <summary>
        /// The Browser objects are created once and shared between the options' lists. Firefox,
        /// Firefox Portable and Netscape entries reach ExecuteSchedulingOption's per-profile loops,
        /// so options that include them are cleaned once per profile.
        /// </summary>
        private void GeneratePredefinedSchedulingOptions()
        {
            schedulingOptionsList = new List<SchedulingOption>();

            Browser ie = new Browser(BrowserType.InternetExplorer);
            Browser firefox = new Browser(BrowserType.Firefox);
            Browser firefoxPortable = new Browser(BrowserType.FirefoxPortable);
            Browser netscape = new Browser(BrowserType.NetscapeNavigator);
            Browser safari = new Browser(BrowserType.Safari);
            Browser opera = new Browser(BrowserType.Opera);
            Browser chrome = new Browser(BrowserType.GoogleChrome);
            Browser seaMonkey = new Browser(BrowserType.SeaMonkey);
            Browser maxthon = new Browser(BrowserType.Maxthon);
            Browser unknown = new Browser(BrowserType.Unknown);

            SchedulingOption optionCookies = new CleanupSchedulingOption(this.PluginID);
            // The Id picks the branch this option runs in CleanupSchedulingOption.ExecuteCleaning.
            optionCookies.Id = CleanupSchedulingOption.CLEAN_COOKIES;
            optionCookies.Browsers = new List<Browser>() { ie, firefox, netscape, safari, opera, chrome, seaMonkey };
            optionCookies.Title = StaticLanguageManager.language.GetEntry("BO_COOKIES_TITLE");
            optionCookies.Description = StaticLanguageManager.language.GetEntry("BO_COOKIES_NARRATIVE");
            this.schedulingOptionsList.Add(optionCookies);

            SchedulingOption optinFlashPlayer = new CleanupSchedulingOption(this.PluginID);
            optinFlashPlayer.Id = CleanupSchedulingOption.CLEAN_FLASH_PLAYER_COOKIES;
            // Only Unknown is listed because the Flash and Silverlight branches never read the
            // browser list.
            optinFlashPlayer.Browsers = new List<Browser>() { unknown };
            optinFlashPlayer.Title = StaticLanguageManager.language.GetEntry("BO_FLASH_PLAYER_COOKIES_TITLE");
            optinFlashPlayer.Description = StaticLanguageManager.language.GetEntry("BO_FLASH_PLAYER_COOKIES_NARRATIVE");
            this.schedulingOptionsList.Add(optinFlashPlayer);

            SchedulingOption optionSilverlightCookies = new CleanupSchedulingOption(this.PluginID);
            optionSilverlightCookies.Id = CleanupSchedulingOption.CLEAN_SILVERLIGHT_COOKIES;
            optionSilverlightCookies.Browsers = new List<Browser>() { unknown };
            optionSilverlightCookies.Title = StaticLanguageManager.language.GetEntry("BO_SILVERLIGHT_APP_CACHE_TITLE");
            optionSilverlightCookies.Description = StaticLanguageManager.language.GetEntry("BO_SILVERLIGHT_APP_CACHE_TITLE");
            this.schedulingOptionsList.Add(optionSilverlightCookies);

            SchedulingOption opDomCookies = new CleanupSchedulingOption(this.PluginID);
            opDomCookies.Id = CleanupSchedulingOption.CLEAN_DOM_COOKIES;
            // Both Firefox variants are pulled into the per-profile loops, so DOM cookies are
            // deleted profile by profile.
            opDomCookies.Browsers = new List<Browser>() { firefoxPortable, firefox };
            opDomCookies.Title = opDomCookies.Description = StaticLanguageManager.language.GetEntry("IE_FF_DOM_COOKIES");
            this.schedulingOptionsList.Add(opDomCookies);

            SchedulingOption optionHistory = new CleanupSchedulingOption(this.PluginID);
            optionHistory.Id = CleanupSchedulingOption.CLEAN_HISTORY;
            optionHistory.Browsers = new List<Browser>() { ie, firefox, netscape, safari, opera, chrome, seaMonkey };
            optionHistory.Title = StaticLanguageManager.language.GetEntry("BO_HISTORY_TITLE");
            optionHistory.Description = StaticLanguageManager.language.GetEntry("BO_HISTORY_NARRATIVE");
            this.schedulingOptionsList.Add(optionHistory);

            SchedulingOption optionTmpAndCache = new CleanupSchedulingOption(this.PluginID);
            optionTmpAndCache.Id = CleanupSchedulingOption.CLEAN_CACHE;
            // The only option that lists Maxthon; Internet Explorer here also triggers the
            // index-file deletion in the cache branch.
            optionTmpAndCache.Browsers = new List<Browser>() { ie, firefox, netscape, safari, opera, chrome, seaMonkey, maxthon };
            optionTmpAndCache.Title = StaticLanguageManager.language.GetEntry("BO_TMP_AND_CACHE_TITLE");
            optionTmpAndCache.Description = StaticLanguageManager.language.GetEntry("BO_TMP_AND_CACHE_NARRATIVE");
            this.schedulingOptionsList.Add(optionTmpAndCache);

            SchedulingOption optionOfflineContent = new CleanupSchedulingOption(this.PluginID);
            optionOfflineContent.Id = CleanupSchedulingOption.CLEAN_OFFLINE_CONTENT;
            optionOfflineContent.Browsers = new List<Browser>() { firefox };
            optionOfflineContent.Title = StaticLanguageManager.language.GetEntry("BO_OFFLINE_CONTENT_TITLE");
            optionOfflineContent.Description = StaticLanguageManager.language.GetEntry("BO_OFFLINE_CONTENT_NARRATIVE");
            this.schedulingOptionsList.Add(optionOfflineContent);

            SchedulingOption optionDownloads = new CleanupSchedulingOption(this.PluginID);
            optionDownloads.Id = CleanupSchedulingOption.CLEAN_DOWNLOAD_LISTS;
            optionDownloads.Browsers = new List<Browser>() { firefox, netscape, safari, opera, chrome, seaMonkey };
            optionDownloads.Title = StaticLanguageManager.language.GetEntry("BO_DOWNLOAD_LISTS_TITLE");
            optionDownloads.Description = StaticLanguageManager.language.GetEntry("BO_DOWNLOAD_LISTS_NARRATIVE");
            this.schedulingOptionsList.Add(optionDownloads);

            SchedulingOption optionMRU = new CleanupSchedulingOption(this.PluginID);
            optionMRU.Id = CleanupSchedulingOption.CLEAN_MRU_LIST;
            // Left empty; the MRU branch cleans without looking at browsers.
            optionMRU.Browsers = new List<Browser>();
            optionMRU.Title = StaticLanguageManager.language.GetEntry("BO_MRU_LISTS_TITLE");
            optionMRU.Description = StaticLanguageManager.language.GetEntry("BO_MRU_LISTS_NARRATIVE");
            this.schedulingOptionsList.Add(optionMRU);
        }


        /// <summary>
        /// A null argument or an object that is not a plugin sorts after this one (-1). Otherwise
        /// the result is the difference of the indexes: 30 against 20 gives 10, placing this plugin
        /// after the other.
        /// </summary>
        public int CompareTo(object obj)
        {
            PluginManager.Interfaces.IGenericPlugin plugin =
                obj as PluginManager.Interfaces.IGenericPlugin;

            if (plugin == null)
                return -1;

            return this.OrderIndex - plugin.OrderIndex;
        }
    }
}

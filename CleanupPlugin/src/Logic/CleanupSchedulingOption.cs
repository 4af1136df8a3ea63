/*
 * Runs one kind of scheduled browser cleanup, chosen by the option's Id. ExecuteSchedulingOption
 * first trims the browser list with BrowserFinder. It cleans the browsers that have no profiles in
 * one pass. It then cleans Firefox Portable, Firefox and Netscape Navigator again once per user
 * profile, setting a static profile list on UserProfileFinder before each call. For cookie
 * cleaning, ExecuteCleaning attaches GetSelectedCookiesPatterns to a static refresh event for the
 * length of its loop. The handler stores the latest unprotected cookie list and browser type in
 * two fields, and the loop reads them right after asking for a refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using Commons.Helper;
using Commons.DataManager;
using Commons.DataManager.BrowserTypeFinder;

namespace CleanupPlugin.Logic
{
    public class CleanupSchedulingOption : SchedulingOption
    {
        /// <summary>
        /// Ids compared against this.Id in ExecuteCleaning; PluginEntry gives each option one of
        /// these distinct values from 1 to 9.
        /// </summary>
        public const int CLEAN_CACHE = 3;
        public const int CLEAN_COOKIES = 1;
        public const int CLEAN_DOWNLOAD_LISTS = 5;
        public const int CLEAN_HISTORY = 2;
        public const int CLEAN_MRU_LIST = 6;
        public const int CLEAN_OFFLINE_CONTENT = 4;
        public const int CLEAN_FLASH_PLAYER_COOKIES = 7;
        public const int CLEAN_DOM_COOKIES = 8;
        public const int CLEAN_SILVERLIGHT_COOKIES = 9;

        /// <summary>
        /// Starts empty and is replaced only by GetSelectedCookiesPatterns, so between browsers it
        /// keeps whatever list the handler last stored, possibly null.
        /// </summary>
        private List<BrowserLibs.DataManager.Cookies.CookieListItem> unprotectedCookies = new List<BrowserLibs.DataManager.Cookies.CookieListItem>();
        /// <summary>
        /// Set together with unprotectedCookies by the event handler; the cookie branch passes this
        /// field to DeleteCookies rather than its own loop variable.
        /// </summary>
        private BrowserType browserType;

        public CleanupSchedulingOption(string pluginId) : base(pluginId) { }

        /// <summary>
        /// Returns the list produced by RemoveRunningBrowsersFromList. Example: browsers {IE,
        /// Firefox, Opera} with Firefox profiles "a" and "b", none running: IE and Opera are
        /// cleaned in one call, then browsers becomes {Firefox} and ExecuteCleaning runs twice,
        /// with enabledFirefoxProfileNames set to ["a"] and then ["b"].
        /// </summary>
        public override List<BrowserType> ExecuteSchedulingOption(bool enable, List<BrowserType> browsers, 
            string executionReason, List<string> firefoxUserProfiles, List<string> netscapeUserProfiles)
        {
            // Created up front so an empty list is still returned if an exception is thrown before
            // BrowserFinder fills it.
            List<BrowserType> runningBrowsers = new List<BrowserType>();
            
            try
            {
                // Both calls take the list by ref; only the second call's result is kept as the
                // return value.
                BrowserFinder.RemoveNonInstalledBrowsersFromList(ref browsers);
                runningBrowsers = BrowserFinder.RemoveRunningBrowsersFromList(ref browsers);

                // The flags are captured before removal, because the profile browsers are taken
                // out of the first pass and handled by the per-profile loops below.
                bool isFirefoxPortableBrowser = browsers.Contains(BrowserType.FirefoxPortable);
                bool isFirefoxBrowser = browsers.Contains(BrowserType.Firefox);
                bool isNetscapeBrowser =  browsers.Contains(BrowserType.NetscapeNavigator);

                if (isFirefoxPortableBrowser)
                    browsers.Remove(BrowserType.FirefoxPortable);

                if (isFirefoxBrowser)
                    browsers.Remove(BrowserType.Firefox);

                if (isNetscapeBrowser)
                    browsers.Remove(BrowserType.NetscapeNavigator);

                // Can run with an empty list; Flash, Silverlight and MRU cleaning ignore the list
                // and still run here, and again on every profile call below.
                ExecuteCleaning(enable, browsers);

                // Each profile gets its own ExecuteCleaning call with a one-item profile list, so
                // a call only ever sees one profile. A null profile list skips the browser
                // entirely.
                if (isFirefoxPortableBrowser && firefoxUserProfiles != null)
                {
                    browsers.Clear();
                    browsers.Add(BrowserType.FirefoxPortable);
                    foreach (string profile in firefoxUserProfiles)
                    {
                        List<string> tempList;
                        tempList = new List<string>();
                        tempList.Add(profile);

                        // This static value stays set to the last profile after the loop ends.
                        UserProfileFinder.enabledFirefoxProfileNames = tempList;
                        this.ExecuteCleaning(enable, browsers);
                    }
                }

                // Firefox uses the same firefoxUserProfiles list as Firefox Portable.
                if (isFirefoxBrowser && firefoxUserProfiles != null)
                {
                    browsers.Clear();
                    browsers.Add(BrowserType.Firefox);
                    foreach (string profile in firefoxUserProfiles)
                    {
                        List<string> tempList;
                        tempList = new List<string>();
                        tempList.Add(profile);

                        UserProfileFinder.enabledFirefoxProfileNames = tempList;
                        this.ExecuteCleaning(enable, browsers);
                    }
                }

                // Netscape profiles go through enabledNavigatorProfileNames rather than the
                // Firefox field.
                if (isNetscapeBrowser && netscapeUserProfiles != null)
                {
                    browsers.Clear();
                    browsers.Add(BrowserType.NetscapeNavigator);
                    foreach (string profile in netscapeUserProfiles)
                    {
                        List<string> tempList;
                        tempList = new List<string>();
                        tempList.Add(profile);

                        UserProfileFinder.enabledNavigatorProfileNames = tempList;
                        this.ExecuteCleaning(enable, browsers);
                    }
                }

                // Reached only when no cleaning step throws; after an exception the reason is not
                // saved.
                this.SaveExecutionReason(executionReason);
            }
            catch (Exception ex)
            {
                // Any uncaught failure ends the run here, and whatever runningBrowsers held at
                // that point is still returned.
                Logger.HandleFatalException(ex);
            }

            return runningBrowsers;
        }


        /// <summary>
        /// Trigger the cleaning process according to the parameters.
        /// </summary>
        /// <param name="enable">Enables or disables the cleaning.</param>
        /// <param name="browsers">The specified browsers.</param>
        private void ExecuteCleaning(bool enable, ICollection<BrowserType> browsers)
        {
            // An Id outside the nine constants falls through to default and does nothing.
            switch (this.Id)
            {
                #region FlashPlayerCookies
                // Every option does nothing when enable is false. Flash and Silverlight ignore the
                // browser list.
                case CLEAN_FLASH_PLAYER_COOKIES:
                    if (!enable)
                        return;

                    BrowserLibs.Cleanup.DataManager.StaticDataManager.CleanerManager.flashPlayerCooliesCleaner.CleanFlahCookies();
                    break;
                #endregion
                #region DomCookies
                case CLEAN_DOM_COOKIES:
                    if (!enable)
                        return;

                    foreach (BrowserType bType in browsers)
                        BrowserLibs.Cleanup.EventManager.StaticActionsHub.DeleteDomCookies(bType);
                    break;
                #endregion
                #region SilverlightCookies
                case CLEAN_SILVERLIGHT_COOKIES:
                    if (!enable)
                        return;

                    try
                    {
                        // The state file is looked up under Plugins\CleanupPlugin next to the
                        // executable; any failure is only logged, so the remaining options still
                        // run.
                        string appPath = System.Windows.Forms.Application.StartupPath + @"\Plugins\CleanupPlugin\";
                        Commons.AbsStates.StateController stateController =
                            new Commons.AbsStates.StateController(System.IO.Path.Combine(appPath, "SSCU_ProxyStates.ref"));

                        stateController.PerformAction("ss_delete_cookies");
                    }
                    catch (Exception ex) { Logger.LogException(ex); }
                    break;
                #endregion
                #region Cookies
                case CLEAN_COOKIES:
                    if (!enable)
                        return;

                    // Attached once per call and detached at the end of the branch, so repeated
                    // runs do not stack handlers.
                    BrowserLibs.Cleanup.EventManager.StaticActionsHub.CookieListRefreshed += this.GetSelectedCookiesPatterns;

                    foreach (BrowserType bType in browsers)
                    {
                        try
                        {
                            // Expected to raise CookieListRefreshed, which updates unprotectedCookies
                            // and browserType.
                            BrowserLibs.Cleanup.CookieDataManager.RefreshAndGetCookieLists(bType);
                            // The stored items are copied into a separate list object, which is
                            // the one handed to DeleteCookies.
                            List<BrowserLibs.DataManager.Cookies.CookieListItem> cookiesToDelet = new List<BrowserLibs.DataManager.Cookies.CookieListItem>();

                            if (unprotectedCookies != null)
                                foreach (BrowserLibs.DataManager.Cookies.CookieListItem item in unprotectedCookies)
                                    cookiesToDelet.Add(item);

                            // For Firefox and Opera, null is passed in place of the copied list;
                            // every other browser gets the copy. In all cases the target is the
                            // browserType field set by the handler.
                            switch (bType)
                            {
                                case BrowserType.Firefox:
                                    BrowserLibs.Cleanup.CookieDataManager.DeleteCookies(null, browserType);
                                    break;
                                case BrowserType.Opera:
                                    BrowserLibs.Cleanup.CookieDataManager.DeleteCookies(null, browserType);
                                    break;
                                default: 
                                    BrowserLibs.Cleanup.CookieDataManager.DeleteCookies(cookiesToDelet, browserType);
                                    break;
                            }
                        }
                        catch (Exception ex) { Logger.LogException(ex); }
                    }

                    // Detaching matters because a static event keeps a reference to this instance;
                    // left attached, later refreshes would keep overwriting this option's fields.
                    BrowserLibs.Cleanup.EventManager.StaticActionsHub.CookieListRefreshed -= this.GetSelectedCookiesPatterns;
                    break;
                #endregion
                #region History
                case CLEAN_HISTORY:
                    if (!enable)
                        return;

                    foreach (BrowserType bType in browsers)
                        BrowserLibs.Cleanup.DataManager.HistroyDataManager.DeleteHistroy(bType);

                    break;
                #endregion
                #region Cache
                case CLEAN_CACHE:
                    if (!enable)
                        return;

                    foreach (BrowserType bType in browsers)
                        BrowserLibs.Cleanup.EventManager.StaticActionsHub.DeleteBrowserCache(bType);

                    // Internet Explorer also has its index files deleted, after the per-browser
                    // cache loop.
                    if (browsers.Contains(BrowserType.InternetExplorer))
                        BrowserLibs.Cleanup.EventManager.StaticActionsHub.DeleteBrowserIndexFiles(BrowserType.InternetExplorer);

                    break;
                #endregion
                #region Offline Content
                case CLEAN_OFFLINE_CONTENT:
                    if (!enable)
                        return;

                    foreach (BrowserType bType in browsers)
                        BrowserLibs.Cleanup.EventManager.StaticActionsHub.DeleteOfflineContent(bType);

                    break;
                #endregion
                #region Download Lists
                case CLEAN_DOWNLOAD_LISTS:
                    if (!enable)
                        return;

                    foreach (BrowserType bType in browsers)
                        BrowserLibs.Cleanup.EventManager.StaticActionsHub.DeleteDownloadLists(bType);

                    break;
                #endregion
                #region MRU Lists
                case CLEAN_MRU_LIST:
                    if (!enable)
                        return;

                    // Like Flash and Silverlight, the MRU branch never reads the browser list.
                    BrowserLibs.Cleanup.EventManager.StaticActionsHub.CleanWindowsMruList();
                    break;
                #endregion
                default:
                    return;
            }
        }


        /// <summary>
        /// Retrives if other thread the patterns of the selected cookies.
        /// </summary>
        /// <param name="bType">The specified Browser-Type.</param>
        /// <param name="protectedList">
        /// Indicates if this list with cookies is the protected list or the list with the cookies to delete!
        /// </param>
        /// <param name="listOfCookies">Contains all found cookies.</param>
        private void GetSelectedCookiesPatterns(BrowserType bType, bool protectedList, List<BrowserLibs.DataManager.Cookies.CookieListItem> listOfCookies)
        {
            try
            {
                // Protected-list notifications are ignored. If the refresh raises the event
                // several times, the last unprotected list wins.
                if (protectedList)
                    return;

                this.unprotectedCookies = listOfCookies;
                browserType = bType;
            }
            catch (Exception ex) { Logger.LogException(ex); }
        }
    }
}

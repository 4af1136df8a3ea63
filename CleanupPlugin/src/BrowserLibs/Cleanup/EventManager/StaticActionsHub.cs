using System;
using System.Collections.Generic;

using Microsoft.Win32;

using BrowserLibs.Cleanup.DataManager;
using BrowserLibs.DataManager.Cookies;
using CleanupPlugin.GUI.Menus;
using Commons.DataManager.BrowserTypeFinder;
using Commons.Helper;

namespace BrowserLibs.Cleanup.EventManager
{
    /// <summary>
    /// The cleanup actions and the events of the cleanup plug-in.
    /// </summary>
    public static class StaticActionsHub
    {
        private const string ExplorerKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\";

        /// <summary>
        /// Explorer's lists of recently run commands, typed paths, recent documents and the files
        /// and folders of the open and save dialogs.
        /// </summary>
        private static readonly string[] MruKeys =
        {
            "RunMRU", "TypedPaths", "RecentDocs", @"ComDlg32\OpenSaveMRU", @"ComDlg32\OpenSavePidlMRU",
            @"ComDlg32\LastVisitedMRU", @"ComDlg32\LastVisitedPidlMRU", @"ComDlg32\CIDSizeMRU"
        };

        public static event EventHandler PluginSelected;

        /// <summary>
        /// Raised by CookieDataManager.RefreshAndGetCookieLists: once with the protected cookies,
        /// once with the others.
        /// </summary>
        public static event CookieListRefreshedDelegate CookieListRefreshed;

        internal static void RaiseCookieListRefreshed(BrowserType browser, bool protectedList, List<CookieListItem> cookies)
        {
            if (CookieListRefreshed != null)
                CookieListRefreshed(browser, protectedList, cookies);
        }

        public static void DeleteDomCookies(BrowserType browser)
        {
            BrowserDataPlaces.Clean(browser, DataKind.DomStorage);
        }

        public static void DeleteBrowserCache(BrowserType browser)
        {
            BrowserDataPlaces.Clean(browser, DataKind.Cache);
        }

        public static void DeleteBrowserIndexFiles(BrowserType browser)
        {
            BrowserDataPlaces.Clean(browser, DataKind.IndexFiles);
        }

        public static void DeleteOfflineContent(BrowserType browser)
        {
            BrowserDataPlaces.Clean(browser, DataKind.OfflineContent);
        }

        public static void DeleteDownloadLists(BrowserType browser)
        {
            BrowserDataPlaces.Clean(browser, DataKind.Downloads);
        }

        public static void CleanWindowsMruList()
        {
            foreach (string key in MruKeys)
            {
                try
                {
                    Registry.CurrentUser.DeleteSubKeyTree(ExplorerKey + key, false);
                }
                catch (Exception ex) { Logger.LogException(ex); }
            }
        }
    }
}

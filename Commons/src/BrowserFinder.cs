using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using AbRegistryLib;
using Commons.Helper;

namespace Commons.DataManager.BrowserTypeFinder
{
    /// <summary>
    /// Tells which browsers are installed (from their registry keys or profile folders), running
    /// (from the process list) or ignored by the user (a setting).
    /// </summary>
    public static class BrowserFinder
    {
        /// <summary>
        /// Settings key (in StaticSettingsKeeper.Settings.Sk) that makes the program leave a browser
        /// alone: "IgnoredBrowser_" + the BrowserType's name, e.g. "IgnoredBrowser_GoogleChrome";
        /// the browser is ignored when the value is "True".
        /// </summary>
        private const string IgnoredBrowserKeyPrefix = "IgnoredBrowser_";

        private static readonly string[] ChromeVersionKeys =
        {
            @"HKEY_CURRENT_USER\Software\Google\Chrome\BLBeacon",
            @"HKEY_CURRENT_USER\Software\Google\Chrome\Update",
            @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Google\Chrome\BLBeacon",
            @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Google\Chrome\Update"
        };

        /// <summary>
        /// A browser is installed when one of its places exists: a registry key (full path) or a
        /// folder where it keeps its data on Windows (special folder name + relative path).
        /// Firefox Portable keeps its data beside itself, at no fixed place, so it is never found.
        /// </summary>
        public static bool IsBrowserVersionInstalled(BrowserType type)
        {
            foreach (string place in GetInstallPlaces(type))
            {
                try
                {
                    if (place.StartsWith("HKEY_", StringComparison.Ordinal))
                    {
                        using (var key = AbRegistryHelper.OpenKey(place))
                        {
                            if (key != null)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        string folder = SpecialFolderPath.Resolve(place);
                        if (folder != null && Directory.Exists(folder))
                        {
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogExpectedException(ex);
                }
            }
            return false;
        }

        /// <summary>
        /// True when the registry gives a Chrome version whose major number is above 2.
        /// </summary>
        public static bool IsChromeGreater2Installed()
        {
            foreach (string keyPath in ChromeVersionKeys)
            {
                try
                {
                    string version = AbRegistryHelper.GetSingleRegistyEntry(keyPath, "version");
                    if (version != null)
                    {
                        int major;
                        return int.TryParse(version.Split('.')[0], out major) && major > 2;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogExpectedException(ex);
                }
            }
            return false;
        }

        public static bool IsBrowserRunning(BrowserType type)
        {
            return IsBrowserRunning(type, GetRunningProcessNames());
        }

        public static bool IsBrowserIgnored(BrowserType type)
        {
            var entry = StaticSettingsKeeper.Settings.Sk.GetEntry(IgnoredBrowserKeyPrefix + type);
            bool ignored;
            return entry != null && bool.TryParse(entry.Value, out ignored) && ignored;
        }

        /// <summary>
        /// Unknown stands for options that are tied to no browser and is kept.
        /// </summary>
        public static void RemoveNonInstalledBrowsersFromList(ref List<BrowserType> browsers)
        {
            browsers.RemoveAll(b => b != BrowserType.Unknown && !IsBrowserVersionInstalled(b));
        }

        /// <summary>
        /// Removes the running browsers from the list and returns them.
        /// </summary>
        public static List<BrowserType> RemoveRunningBrowsersFromList(ref List<BrowserType> browsers)
        {
            HashSet<string> processNames = GetRunningProcessNames();
            List<BrowserType> running = browsers.FindAll(b => IsBrowserRunning(b, processNames));
            browsers.RemoveAll(running.Contains);
            return running;
        }

        private static bool IsBrowserRunning(BrowserType type, HashSet<string> processNames)
        {
            foreach (string name in GetProcessNames(type))
            {
                if (processNames.Contains(name))
                {
                    return true;
                }
            }
            return false;
        }

        private static HashSet<string> GetRunningProcessNames()
        {
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    names.Add(process.ProcessName);
                }
                catch (Exception)
                {
                    // the process ended or is not ours to inspect
                }
                finally
                {
                    process.Dispose();
                }
            }
            return names;
        }

        private static string[] GetProcessNames(BrowserType type)
        {
            switch (type)
            {
                case BrowserType.InternetExplorer:
                    return new[] { "iexplore" };
                case BrowserType.Firefox:
                case BrowserType.FIREFOX_USER:
                    return new[] { "firefox" };
                case BrowserType.FirefoxPortable:
                    return new[] { "FirefoxPortable", "firefox" };
                case BrowserType.NetscapeNavigator:
                    return new[] { "netscape", "navigator" };
                case BrowserType.Safari:
                    return new[] { "safari" };
                case BrowserType.Opera:
                    return new[] { "opera" };
                case BrowserType.GoogleChrome:
                    return new[] { "chrome" };
                case BrowserType.SeaMonkey:
                    return new[] { "seamonkey" };
                case BrowserType.Maxthon:
                    return new[] { "maxthon" };
                default:
                    return new string[0];
            }
        }

        private static string[] GetInstallPlaces(BrowserType type)
        {
            switch (type)
            {
                case BrowserType.InternetExplorer:
                    return new[] { @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Internet Explorer" };
                case BrowserType.Firefox:
                    return new[]
                    {
                        @"HKEY_LOCAL_MACHINE\SOFTWARE\Mozilla\Mozilla Firefox",
                        @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox",
                        @"ApplicationData\Mozilla\Firefox\Profiles"
                    };
                case BrowserType.FIREFOX_USER:
                    return new[] { @"HKEY_CURRENT_USER\SOFTWARE\Mozilla\Mozilla Firefox", @"ApplicationData\Mozilla\Firefox\Profiles" };
                case BrowserType.NetscapeNavigator:
                    return new[]
                    {
                        @"HKEY_LOCAL_MACHINE\SOFTWARE\Netscape\Netscape Navigator",
                        @"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\MIME\Database\Content Type\application/x-navigator",
                        @"ApplicationData\Netscape\Navigator"
                    };
                case BrowserType.Safari:
                    return new[]
                    {
                        @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\safari.exe",
                        @"ApplicationData\Apple Computer\Safari"
                    };
                case BrowserType.Opera:
                    return new[] { @"HKEY_CURRENT_USER\Software\Opera Software", @"ApplicationData\Opera Software", @"ApplicationData\Opera" };
                case BrowserType.GoogleChrome:
                    return new[]
                    {
                        ChromeVersionKeys[0], ChromeVersionKeys[1], ChromeVersionKeys[2], ChromeVersionKeys[3],
                        @"LocalApplicationData\Google\Chrome\User Data"
                    };
                case BrowserType.SeaMonkey:
                    return new[] { @"HKEY_LOCAL_MACHINE\SOFTWARE\mozilla.org\SeaMonkey", @"ApplicationData\Mozilla\SeaMonkey" };
                case BrowserType.Maxthon:
                    return new[] { @"HKEY_CURRENT_USER\Software\Maxthon3", @"ApplicationData\Maxthon3", @"ApplicationData\Maxthon5" };
                default:
                    return new string[0];
            }
        }
    }
}

/*
 * Detects which product types are present by reading registry values, browser finders and files,
 * then caches the result for the rest of the process. The list is built on the first
 * GetInstalledGoogleApplications call, inside the shared lock; later calls return that same list.
 * GOOGLE_TOOLBAR is answered from the two toolbar entries. Chrome is removed from the cached list
 * once it is found and the browser finder reports it as ignored. Each probe catches its own
 * exceptions, logs them and reports the product as absent.
 */
using System;
using System.Collections.Generic;
using Commons.Enums;
using Microsoft.Win32;
using AbRegistryLib;
using Commons.Helper;

namespace ElreTo.Helper
{
    public class ApplicationFinder
    {
        /// <summary>
        /// Set only when CHROME is actually removed. While CHROME is absent or not ignored, the
        /// ignore check is repeated on every call.
        /// </summary>
        private static bool hasHandledBrowserExemption;
        /// <summary>
        /// Assigned only when the list is first built and never reset, so a product installed later
        /// is not seen while the process runs.
        /// </summary>
        private static List<GoogleApplicationType> installedGoogleApplications = null;
        /// <summary>
        /// The lock is taken again by GetInstalledGoogleApplications while IsApplicationInstalled
        /// already holds it; C# lock is re-entrant on the same thread, so this does not deadlock.
        /// </summary>
        private static readonly object Locker = new object();

        public static bool IsApplicationInstalled(
            GoogleApplicationType type)
        {
            lock (Locker)
            {
                if (GoogleApplicationType.GOOGLE_TOOLBAR == type)
                {
                    // Either toolbar entry counts as GOOGLE_TOOLBAR, for example a list holding
                    // only TOOLBAR_FIREFOX.
                    return GetInstalledGoogleApplications().Contains(GoogleApplicationType.TOOLBAR_FIREFOX) ||
                           GetInstalledGoogleApplications().Contains(GoogleApplicationType.TOOLBAR_INTERNET_EXPLORER);
                }
                // Callers get the cached list object itself rather than a copy, so changing it
                // changes what every later check sees.
                return GetInstalledGoogleApplications().Contains(type);
            }
        }

        public static List<GoogleApplicationType> GetInstalledGoogleApplications()
        {
            lock (Locker)
            {
                Logger.Log("Getting installed war machiens");
                Logger.Log("Cached value: " + (installedGoogleApplications == null));
                if (installedGoogleApplications != null)
                {
                    Logger.Log("Cached length: " + installedGoogleApplications.Count);
                }
                // The cached path applies the same Chrome exemption as the first build, in case
                // the browser became ignored after the list was created.
                if (installedGoogleApplications != null)
                {
                    if (!hasHandledBrowserExemption &&
                        Commons.DataManager.BrowserTypeFinder.BrowserFinder.IsBrowserIgnored(
                            Commons.DataManager.BrowserTypeFinder.BrowserType.GoogleChrome))
                    {
                        if (installedGoogleApplications.Contains(GoogleApplicationType.CHROME))
                        {
                            installedGoogleApplications.Remove(GoogleApplicationType.CHROME);
                            hasHandledBrowserExemption = true;
                        }
                    }
                    return installedGoogleApplications;
                }
                Logger.Log("Accessing the registry...");
                // Only the first call runs every probe, and it does so while holding the lock, so
                // concurrent callers wait for it.
                installedGoogleApplications = AddInstalledGoogleApplications();
                if (!hasHandledBrowserExemption &&
                    Commons.DataManager.BrowserTypeFinder.BrowserFinder.IsBrowserIgnored(
                        Commons.DataManager.BrowserTypeFinder.BrowserType.GoogleChrome))
                {
                    if (installedGoogleApplications.Contains(GoogleApplicationType.CHROME))
                    {
                        installedGoogleApplications.Remove(GoogleApplicationType.CHROME);
                        hasHandledBrowserExemption = true;
                    }
                }
                return installedGoogleApplications;
            }
        }

        /// <summary>
        /// Runs each probe once in a fixed order, and each adds at most one entry, so the list
        /// never holds duplicates.
        /// </summary>
        private static List<GoogleApplicationType> AddInstalledGoogleApplications()
        {
            var applications = new List<GoogleApplicationType>();

            if (DoHandleChrome())
            {
                applications.Add(GoogleApplicationType.CHROME);
            }
            if (DoHandleDesktop())
            {
                applications.Add(GoogleApplicationType.GOOGLE_DESKTOP);
            }
            if (DoHandleEarth())
            {
                applications.Add(GoogleApplicationType.GOOGLE_EARTH);
            }
            if (DoHandlePicasa())
            {
                applications.Add(GoogleApplicationType.PICASA);
            }
            if (DoHandleTalk())
            {
                applications.Add(GoogleApplicationType.GOOGLE_TALK);
            }

            if (DoHandleFirefoxToolbar())
            {
                applications.Add(GoogleApplicationType.TOOLBAR_FIREFOX);
            }

            if (DoHandleInternetExplorerToolbar())
            {
                applications.Add(GoogleApplicationType.TOOLBAR_INTERNET_EXPLORER);
            }

            if (DoHandleUpdater())
            {
                applications.Add(GoogleApplicationType.GOOGLE_UPDATER);
            }

            if (DoHandleGooglePack())
            {
                applications.Add(GoogleApplicationType.GOOGLE_PACK);
            }

            return applications;
        }

        private static bool DoHandleGooglePack()
        {
            try
            {
                // Tries the WOW6432Node view first and then the native view, and disposes
                // whichever key was opened.
                using var hkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\Internet Explorer") ??
                           Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\Internet Explorer");
                if (hkey == null)
                {
                    return false;
                }
                var entry = RegistryValueSearcher.FindValueRecursive(hkey, StringDecoder.DecodeString(-703839264),
                    StringDecoder.DecodeString(-703839242));
                // Presence is enough; the value found is not compared.
                return entry != null;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }

        private static bool DoHandleUpdater()
        {
            // Uses the same probe as DoHandleGooglePack, so GOOGLE_UPDATER and GOOGLE_PACK are
            // always added together or not at all.
            return DoHandleGooglePack();
        }

        private static bool DoHandleFirefoxToolbar()
        {
            try
            {
                // Continues only when one of the two Firefox installation kinds is reported.
                if (!Commons.DataManager.BrowserTypeFinder.BrowserFinder.IsBrowserVersionInstalled(Commons.DataManager.BrowserTypeFinder.BrowserType.Firefox)
                    && !Commons.DataManager.BrowserTypeFinder.BrowserFinder.IsBrowserVersionInstalled(Commons.DataManager.BrowserTypeFinder.BrowserType.FIREFOX_USER))
                {
                    return false;
                }

                var files = Commons.DataManager.FileFinder.StaticFileFinder.OpenFile("\\misc.sfk", "Mozilla\\");
                var found = false;
                Logger.Log("looping sf.k");
                // Found becomes true when any file contains both substrings and a Firefox key
                // exists under the current user or the local machine; once set, it stays true for
                // the remaining files.
                foreach (var streamReader in files)
                {
                    try
                    {
                        var contents = streamReader.ReadToEnd();
                        if (contents.Contains("InstallLocation"))
                        {
                            Logger.Log("found InstallLocation");
                            if (contents.Contains("firefox"))
                            {
                                Logger.Log("Found firefox in textfile");

                                var firefoxKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Mozilla\\Mozilla Firefox") ??
                                                 Registry.LocalMachine.OpenSubKey("SOFTWARE\\Mozilla\\Mozilla Firefox");
                                if (firefoxKey == null)
                                {
                                    // Skips to the next file; the finally block still closes this
                                    // reader.
                                    continue;
                                }
                                Logger.Log("Found mozilla firefox: " + firefoxKey + ",");
                                found = true;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failing file is logged and the loop goes on with the remaining files.
                        Logger.LogException(e);
                    }
                    finally
                    {
                        streamReader.Close();
                    }

                }
                return found;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }

        private static bool DoHandleInternetExplorerToolbar()
        {
            string entryBits;
            try
            {
                Logger.Log("Handling comodoDragon");
                // The first stage reads a value from either Internet Explorer key view. It returns
                // true only when the text read equals the same decoded string used as the value
                // name; otherwise it falls through to the second stage.
                entryBits = AbRegistryHelper.GetSingleRegistyEntry(
                                @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Microsoft\Windows\Internet Explorer",
                                StringDecoder.DecodeString(-703839853)) ??
                            AbRegistryHelper.GetSingleRegistyEntry(
                                @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\Internet Explorer",
                                StringDecoder.DecodeString(-703839853));
                if (entryBits != null)
                {
                    Logger.Log("Received internetexplorer entrybits: " + entryBits);

                    if (entryBits.Equals(StringDecoder.DecodeString(-703839853)))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception here is logged and does not end the method; the second stage still
                // runs.
                Logger.LogException(e);
            }

            string entryDragon;
            try
            {
                // The second stage reads a value from the native or the WOW6432Node Edge key, and
                // trims the value before comparing it.
                entryDragon =
                    AbRegistryHelper.GetSingleRegistyEntry(
                        @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Microsoft\Edge\Application",
                        StringDecoder.DecodeString(-703838621)) ??
                    AbRegistryHelper.GetSingleRegistyEntry(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Edge\Application",
                        StringDecoder.DecodeString(-703838621));
                if (entryDragon != null)
                {
                    Logger.Log("Received entrydragon: " + entryDragon);

                    return entryDragon.Trim().Equals(StringDecoder.DecodeString(-703838621));
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                // Unlike the first stage, an exception here ends the check with false.
                return false;
            }
            Logger.Log("Handling comodoDragon - terminated - product not found");
            return false;
        }

        private static bool DoHandleTalk()
        {
            try
            {
                // Opens the native view first, the reverse of the order used in
                // DoHandleGooglePack.
                using var hkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\Internet Explorer") ??
                           Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\Internet Explorer");
                if (hkey == null)
                {
                    return false;
                }
                // Searches recursively with an empty name; the value found must then equal the
                // same literal exactly as text.
                var entry = RegistryValueSearcher.FindValueRecursive(hkey, "", "84.0.2147.105");
                if (entry == null)
                {
                    return false;
                }
                var currentVersion = entry.ToString();
                return currentVersion.Equals("84.0.2147.105");
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }

        private static bool DoHandlePicasa()
        {
            try
            {
                // Presence test only: a null or empty value in both key views means not found.
                var entry = AbRegistryHelper.GetSingleRegistyEntry(
                                @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Microsoft\Edge\Application",
                                StringDecoder.DecodeString(-703838392)) ??
                            AbRegistryHelper.GetSingleRegistyEntry(
                                @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Edge\Application",
                                StringDecoder.DecodeString(-703838392));
                return !string.IsNullOrEmpty(entry);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }

        private static bool DoHandleEarth()
        {
            try
            {
                // Uses the same pattern as DoHandlePicasa with a different value name.
                var entry = AbRegistryHelper.GetSingleRegistyEntry(
                                @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Microsoft\Edge\Application",
                                StringDecoder.DecodeString(-703838373)) ??
                            AbRegistryHelper.GetSingleRegistyEntry(
                                @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Edge\Application",
                                StringDecoder.DecodeString(-703838373));
                return !string.IsNullOrEmpty(entry);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }

        private static bool DoHandleDesktop()
        {
            try
            {
                // Opens both views up front; the using statements dispose whichever of them is not
                // null.
                using var hkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\Internet Explorer");
                using var wowKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\Internet Explorer");
                if (hkey == null && wowKey == null)
                {
                    return false;
                }
                // The native view is checked first, then the WOW6432Node view; a value in either
                // one is enough.
                if (hkey != null &&
                    RegistryValueSearcher.FindValueRecursive(hkey, StringDecoder.DecodeString(-703839264),
                        StringDecoder.DecodeString(-703838424)) != null)
                {
                    return true;
                }
                return wowKey != null &&
                       RegistryValueSearcher.FindValueRecursive(wowKey, StringDecoder.DecodeString(-703839264),
                           StringDecoder.DecodeString(-703838424)) != null;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }

        private static bool DoHandleChrome()
        {
            try
            {
                // Delegates to the shared browser finder; any exception from it counts as not
                // installed.
                return
                    (Commons.DataManager.BrowserTypeFinder.BrowserFinder.IsBrowserVersionInstalled(
                         Commons.DataManager.BrowserTypeFinder.BrowserType.GoogleChrome));
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
        }
    }
}

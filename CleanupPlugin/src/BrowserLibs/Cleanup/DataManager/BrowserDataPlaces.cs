using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Commons.DataManager;
using Commons.DataManager.BrowserTypeFinder;
using Commons.Helper;
using Mono.Data.Sqlite;

namespace BrowserLibs.Cleanup.DataManager
{
    internal enum DataKind
    {
        Cache,
        IndexFiles,
        OfflineContent,
        Downloads,
        History,
        DomStorage,
        Cookies,
        FlashCookies
    }

    /// <summary>
    /// Where each browser keeps each kind of data on Windows: "&lt;special folder name&gt;\relative\path",
    /// where "*" stands for each profile folder. A place without SQL is a file or folder that is
    /// deleted; a place with SQL is an SQLite file on which the statements run.
    /// </summary>
    internal static class BrowserDataPlaces
    {
        private class Place
        {
            public BrowserType Browser;
            public DataKind Kind;
            public string Path;
            public string Sql;

            public Place(BrowserType browser, DataKind kind, string path, string sql = null)
            {
                Browser = browser;
                Kind = kind;
                Path = path;
                Sql = sql;
            }
        }

        private const string Chrome = @"LocalApplicationData\Google\Chrome\User Data\Default\";
        private const string OperaRoaming = @"ApplicationData\Opera Software\Opera Stable\";
        private const string OperaLocal = @"LocalApplicationData\Opera Software\Opera Stable\";
        private const string FirefoxRoaming = @"ApplicationData\Mozilla\Firefox\Profiles\*\";
        private const string FirefoxLocal = @"LocalApplicationData\Mozilla\Firefox\Profiles\*\";
        private const string SeaMonkeyRoaming = @"ApplicationData\Mozilla\SeaMonkey\Profiles\*\";
        private const string SeaMonkeyLocal = @"LocalApplicationData\Mozilla\SeaMonkey\Profiles\*\";
        private const string NetscapeRoaming = @"ApplicationData\Netscape\Navigator\Profiles\*\";
        private const string NetscapeLocal = @"LocalApplicationData\Netscape\Navigator\Profiles\*\";
        private const string Safari = @"ApplicationData\Apple Computer\Safari\";
        private const string IeLocal = @"LocalApplicationData\Microsoft\Windows\";
        private const string IeRoaming = @"ApplicationData\Microsoft\Windows\";

        private const string ChromeHistorySql = "DELETE FROM visits; DELETE FROM urls";
        private const string ChromeDownloadsSql = "DELETE FROM downloads; DELETE FROM downloads_url_chains";
        private const string MozillaHistorySql = "DELETE FROM moz_historyvisits; DELETE FROM moz_places WHERE id NOT IN (SELECT fk FROM moz_bookmarks WHERE fk NOT NULL)";
        private const string MozillaDownloadsSql = "DELETE FROM moz_annos WHERE anno_attribute_id IN (SELECT id FROM moz_anno_attributes WHERE name LIKE 'downloads/%')";

        private static readonly Place[] Places =
        {
            new Place(BrowserType.GoogleChrome, DataKind.Cache, Chrome + "Cache"),
            new Place(BrowserType.GoogleChrome, DataKind.Cache, Chrome + "Code Cache"),
            new Place(BrowserType.GoogleChrome, DataKind.History, Chrome + "History", ChromeHistorySql),
            new Place(BrowserType.GoogleChrome, DataKind.Downloads, Chrome + "History", ChromeDownloadsSql),
            new Place(BrowserType.GoogleChrome, DataKind.Cookies, Chrome + "Cookies"),
            new Place(BrowserType.GoogleChrome, DataKind.Cookies, Chrome + @"Network\Cookies"),

            new Place(BrowserType.Opera, DataKind.Cache, OperaLocal + "Cache"),
            new Place(BrowserType.Opera, DataKind.History, OperaRoaming + "History", ChromeHistorySql),
            new Place(BrowserType.Opera, DataKind.Downloads, OperaRoaming + "History", ChromeDownloadsSql),
            new Place(BrowserType.Opera, DataKind.Cookies, OperaRoaming + "Cookies"),
            new Place(BrowserType.Opera, DataKind.Cookies, OperaRoaming + @"Network\Cookies"),
            new Place(BrowserType.Opera, DataKind.Cache, @"LocalApplicationData\Opera\Opera\cache"),
            new Place(BrowserType.Opera, DataKind.History, @"ApplicationData\Opera\Opera\global_history.dat"),
            new Place(BrowserType.Opera, DataKind.History, @"ApplicationData\Opera\Opera\typed_history.xml"),
            new Place(BrowserType.Opera, DataKind.Downloads, @"ApplicationData\Opera\Opera\download.dat"),

            new Place(BrowserType.Firefox, DataKind.Cache, FirefoxLocal + "cache2"),
            new Place(BrowserType.Firefox, DataKind.Cache, FirefoxLocal + "Cache"),
            new Place(BrowserType.Firefox, DataKind.OfflineContent, FirefoxLocal + "OfflineCache"),
            new Place(BrowserType.Firefox, DataKind.History, FirefoxRoaming + "places.sqlite", MozillaHistorySql),
            new Place(BrowserType.Firefox, DataKind.Downloads, FirefoxRoaming + "places.sqlite", MozillaDownloadsSql),
            new Place(BrowserType.Firefox, DataKind.Downloads, FirefoxRoaming + "downloads.sqlite"),
            new Place(BrowserType.Firefox, DataKind.DomStorage, FirefoxRoaming + "webappsstore.sqlite"),
            new Place(BrowserType.Firefox, DataKind.Cookies, FirefoxRoaming + "cookies.sqlite"),

            new Place(BrowserType.SeaMonkey, DataKind.Cache, SeaMonkeyLocal + "cache2"),
            new Place(BrowserType.SeaMonkey, DataKind.Cache, SeaMonkeyLocal + "Cache"),
            new Place(BrowserType.SeaMonkey, DataKind.History, SeaMonkeyRoaming + "places.sqlite", MozillaHistorySql),
            new Place(BrowserType.SeaMonkey, DataKind.Downloads, SeaMonkeyRoaming + "downloads.sqlite"),
            new Place(BrowserType.SeaMonkey, DataKind.Cookies, SeaMonkeyRoaming + "cookies.sqlite"),

            new Place(BrowserType.NetscapeNavigator, DataKind.Cache, NetscapeLocal + "Cache"),
            new Place(BrowserType.NetscapeNavigator, DataKind.History, NetscapeRoaming + "history.dat"),
            new Place(BrowserType.NetscapeNavigator, DataKind.Downloads, NetscapeRoaming + "downloads.rdf"),
            new Place(BrowserType.NetscapeNavigator, DataKind.Cookies, NetscapeRoaming + "cookies.txt"),

            new Place(BrowserType.Safari, DataKind.Cache, @"LocalApplicationData\Apple Computer\Safari\Cache.db"),
            new Place(BrowserType.Safari, DataKind.History, Safari + "History.plist"),
            new Place(BrowserType.Safari, DataKind.Downloads, Safari + "Downloads.plist"),
            new Place(BrowserType.Safari, DataKind.Cookies, Safari + @"Cookies\Cookies.plist"),

            new Place(BrowserType.InternetExplorer, DataKind.Cache, IeLocal + "Temporary Internet Files"),
            new Place(BrowserType.InternetExplorer, DataKind.Cache, IeLocal + "INetCache"),
            new Place(BrowserType.InternetExplorer, DataKind.IndexFiles, IeLocal + @"History\History.IE5\index.dat"),
            new Place(BrowserType.InternetExplorer, DataKind.IndexFiles, IeRoaming + @"Cookies\index.dat"),
            new Place(BrowserType.InternetExplorer, DataKind.IndexFiles, IeLocal + "WebCache"),
            new Place(BrowserType.InternetExplorer, DataKind.History, IeLocal + "History"),
            new Place(BrowserType.InternetExplorer, DataKind.Cookies, IeRoaming + "Cookies"),
            new Place(BrowserType.InternetExplorer, DataKind.Cookies, IeLocal + "INetCookies"),

            new Place(BrowserType.Maxthon, DataKind.Cache, @"ApplicationData\Maxthon3\Temp"),
            new Place(BrowserType.Maxthon, DataKind.Cache, @"ApplicationData\Maxthon5\Temp"),

            new Place(BrowserType.Unknown, DataKind.FlashCookies, @"ApplicationData\Macromedia\Flash Player\#SharedObjects")
        };

        /// <summary>
        /// Deletes the data of this kind that the browser keeps; a running browser is left alone.
        /// </summary>
        public static void Clean(BrowserType browser, DataKind kind)
        {
            if (BrowserFinder.IsBrowserRunning(browser))
                return;

            foreach (Place place in Places.Where(p => p.Browser == browser && p.Kind == kind))
            {
                foreach (string path in Resolve(browser, place.Path))
                {
                    try
                    {
                        if (place.Sql != null)
                        {
                            if (File.Exists(path))
                                RunSql(path, place.Sql);
                        }
                        else if (Directory.Exists(path))
                            Directory.Delete(path, true);
                        else if (File.Exists(path))
                            File.Delete(path);
                    }
                    catch (Exception ex) { Logger.LogException(ex); }
                }
            }
        }

        /// <summary>
        /// True when something of this kind is left: a file, a folder with content, or rows the
        /// place's statements would delete.
        /// </summary>
        public static bool HasData(BrowserType browser, DataKind kind)
        {
            foreach (Place place in Places.Where(p => p.Browser == browser && p.Kind == kind))
            {
                foreach (string path in Resolve(browser, place.Path))
                {
                    if (Directory.Exists(path) && Directory.EnumerateFileSystemEntries(path).Any())
                        return true;
                    if (File.Exists(path) && (place.Sql == null || RunSql(path, place.Sql.Replace("DELETE ", "SELECT COUNT(*) ")) > 0))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The full paths of the browser's places of this kind that may hold data.
        /// </summary>
        public static List<string> GetPaths(BrowserType browser, DataKind kind)
        {
            return Places.Where(p => p.Browser == browser && p.Kind == kind).SelectMany(p => Resolve(browser, p.Path)).ToList();
        }

        /// <summary>
        /// Runs the statements one by one; returns the sum of their scalar results.
        /// </summary>
        private static long RunSql(string file, string sql)
        {
            long result = 0;
            using (var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file }.ConnectionString))
            {
                connection.Open();
                foreach (string statement in sql.Split(';'))
                {
                    try
                    {
                        using (var command = new SqliteCommand(statement, connection))
                            result += Convert.ToInt64(command.ExecuteScalar() ?? 0L);
                    }
                    catch (SqliteException ex) { Logger.LogExpectedException(ex); }
                }
            }
            return result;
        }

        /// <summary>
        /// Expands the special folder and each "*" (Firefox and Netscape only the profiles
        /// UserProfileFinder names, when it names any).
        /// </summary>
        private static List<string> Resolve(BrowserType browser, string place)
        {
            string[] parts = place.Split('\\');
            List<string> profiles = browser == BrowserType.Firefox ? UserProfileFinder.enabledFirefoxProfileNames
                : browser == BrowserType.NetscapeNavigator ? UserProfileFinder.enabledNavigatorProfileNames : null;
            string root = Environment.GetFolderPath((Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), parts[0]));
            List<string> paths = new List<string>();
            if (string.IsNullOrEmpty(root))
                return paths;

            paths.Add(root);
            foreach (string part in parts.Skip(1).Where(p => p.Length > 0))
            {
                if (part != "*")
                    paths = paths.Select(p => Path.Combine(p, part)).ToList();
                else
                    paths = paths.Where(Directory.Exists).SelectMany(Directory.GetDirectories)
                        .Where(d => profiles == null || profiles.Exists(n => IsProfile(d, n))).ToList();
            }
            return paths;
        }

        /// <summary>
        /// A profile folder is named "&lt;random&gt;.&lt;profile name&gt;"; either name matches.
        /// </summary>
        private static bool IsProfile(string folder, string name)
        {
            string folderName = Path.GetFileName(folder);
            return folderName == name || folderName.EndsWith("." + name, StringComparison.Ordinal);
        }
    }
}

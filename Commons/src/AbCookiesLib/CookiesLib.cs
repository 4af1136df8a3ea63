using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Commons.DataManager.BrowserTypeFinder;
using Commons.Helper;
using Mono.Data.Sqlite;

namespace AbCookiesLib
{
    /// <summary>
    /// Finds and deletes Google's tracking cookies and YouTube's cookies in the cookie stores of
    /// Chrome (default profile) and Firefox (every profile), and YouTube's Flash cookies. The
    /// stores of a running browser are read but not changed.
    /// </summary>
    public static class CookiesLib
    {
        /// <summary>
        /// Google's tracking cookies: every cookie of Google's own sites (google.com, google.de,
        /// google.co.uk, google.com.br, ... and their subdomains: NID, PREF, SID, HSID, ...), of its
        /// ad and analytics domains (doubleclick.net: IDE, id; google-analytics.com), and Google
        /// Analytics' cookies that other sites set under their own name (__utma, __utmb, __utmc,
        /// __utmv, __utmz, _ga, _gid, _gat).
        /// </summary>
        private static readonly Regex GoogleHost =
            new Regex(@"^(.*\.)?(google\.(com?\.)?[a-z]{2,3}|doubleclick\.net|google-analytics\.com)$", RegexOptions.IgnoreCase);
        private static readonly Regex GoogleAnalyticsName = new Regex(@"^(__utm[abcvz]|_ga|_gid|_gat)$");
        private static readonly Regex YoutubeHost =
            new Regex(@"^(.*\.)?(youtube\.com|youtube-nocookie\.com|ytimg\.com)$", RegexOptions.IgnoreCase);

        public class CookieStore
        {
            public BrowserType Type;
            public string Name;
            public string File;
            public string Table;
            public string HostColumn;
        }

        public static List<BrowserCookiePair> GetGoogleCookies()
        {
            return FindCookies(IsGoogleCookie);
        }

        public static void DeleteGoogleTrackingCookies()
        {
            DeleteCookies(IsGoogleCookie);
        }

        public static List<BrowserCookiePair> GetYoutubeCookies()
        {
            return FindCookies(IsYoutubeCookie);
        }

        public static void DeleteYoutubeCookies()
        {
            DeleteCookies(IsYoutubeCookie);
        }

        public static List<BrowserCookiePair> GetAllYoutubeFlashCookies()
        {
            var result = new List<BrowserCookiePair>();
            string root = FlashFolder;
            foreach (string file in GetYoutubeFlashFiles())
            {
                result.Add(new BrowserCookiePair("Flash Player", file.Substring(root.Length + 1)));
            }
            return result;
        }

        public static void DeleteYoutubeFlashCookies()
        {
            foreach (string file in GetYoutubeFlashFiles())
            {
                File.Delete(file);
            }
        }

        private static bool IsGoogleCookie(string host, string name)
        {
            return GoogleHost.IsMatch(host.TrimStart('.')) || GoogleAnalyticsName.IsMatch(name);
        }

        private static bool IsYoutubeCookie(string host, string name)
        {
            return YoutubeHost.IsMatch(host.TrimStart('.'));
        }

        private static string FlashFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    "Macromedia", "Flash Player", "#SharedObjects");
            }
        }

        /// <summary>
        /// The .sol files under #SharedObjects\&lt;random&gt;\&lt;YouTube domain&gt;.
        /// </summary>
        private static List<string> GetYoutubeFlashFiles()
        {
            var files = new List<string>();
            if (!Directory.Exists(FlashFolder))
            {
                return files;
            }
            foreach (string random in Directory.GetDirectories(FlashFolder))
            {
                foreach (string domain in Directory.GetDirectories(random))
                {
                    if (YoutubeHost.IsMatch(Path.GetFileName(domain)))
                    {
                        files.AddRange(Directory.GetFiles(domain, "*.sol", SearchOption.AllDirectories));
                    }
                }
            }
            return files;
        }

        private static List<CookieStore> GetStores()
        {
            var stores = new List<CookieStore>();
            string chrome = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                         "Google", "Chrome", "User Data", "Default");
            // Chrome 96 and later keep the store in Network
            foreach (string file in new[] { Path.Combine(chrome, "Cookies"), Path.Combine(chrome, "Network", "Cookies") })
            {
                if (File.Exists(file))
                {
                    stores.Add(new CookieStore { Type = BrowserType.GoogleChrome, Name = "Google Chrome", File = file, Table = "cookies", HostColumn = "host_key" });
                }
            }
            string firefox = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                          "Mozilla", "Firefox", "Profiles");
            if (Directory.Exists(firefox))
            {
                foreach (string profile in Directory.GetDirectories(firefox))
                {
                    string file = Path.Combine(profile, "cookies.sqlite");
                    if (File.Exists(file))
                    {
                        stores.Add(new CookieStore { Type = BrowserType.Firefox, Name = "Firefox", File = file, Table = "moz_cookies", HostColumn = "host" });
                    }
                }
            }
            return stores;
        }

        /// <summary>
        /// The (host, name) of the store's cookies that match.
        /// </summary>
        public static List<string[]> ReadCookies(SqliteConnection connection, CookieStore store, Func<string, string, bool> match)
        {
            var cookies = new List<string[]>();
            using (var command = new SqliteCommand("SELECT " + store.HostColumn + ", name FROM " + store.Table, connection))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    string host = Convert.ToString(reader.GetValue(0));
                    string name = Convert.ToString(reader.GetValue(1));
                    if (match(host, name))
                    {
                        cookies.Add(new[] { host, name });
                    }
                }
            }
            return cookies;
        }

        private static List<BrowserCookiePair> FindCookies(Func<string, string, bool> match)
        {
            var result = new List<BrowserCookiePair>();
            ForEachStore((store, connection) =>
            {
                foreach (string[] cookie in ReadCookies(connection, store, match))
                {
                    result.Add(new BrowserCookiePair(store.Name, cookie[0] + "/" + cookie[1]));
                }
            });
            return result;
        }

        private static void DeleteCookies(Func<string, string, bool> match)
        {
            ForEachStore((store, connection) =>
            {
                if (BrowserFinder.IsBrowserRunning(store.Type))
                {
                    return;
                }
                using (SqliteTransaction transaction = connection.BeginTransaction())
                {
                    foreach (string[] cookie in ReadCookies(connection, store, match))
                    {
                        using (var command = new SqliteCommand("DELETE FROM " + store.Table + " WHERE " + store.HostColumn + " = @host AND name = @name", connection, transaction))
                        {
                            command.Parameters.AddWithValue("@host", cookie[0]);
                            command.Parameters.AddWithValue("@name", cookie[1]);
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            });
        }

        /// <summary>
        /// A store that cannot be opened or read is logged and skipped.
        /// </summary>
        private static void ForEachStore(Action<CookieStore, SqliteConnection> action)
        {
            foreach (CookieStore store in GetStores())
            {
                try
                {
                    using (var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = store.File }.ConnectionString))
                    {
                        connection.Open();
                        action(store, connection);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }
    }
}

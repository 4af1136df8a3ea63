using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using AbCookiesLib;
using AbSettingsKeeper;
using BrowserLibs.Cleanup.DataManager;
using BrowserLibs.Cleanup.EventManager;
using BrowserLibs.DataManager.Cookies;
using Commons;
using Commons.DataManager.BrowserTypeFinder;
using Mono.Data.Sqlite;

namespace BrowserLibs.Cleanup
{
    /// <summary>
    /// Reads and deletes the cookies of a browser. The protected cookies, which DeleteCookies(null, ..)
    /// keeps, are the setting "ProtectedCookies_&lt;browser type&gt;": "host=name" entries separated by ';'.
    /// </summary>
    public static class CookieDataManager
    {
        private const string ProtectedCookiesKey = "ProtectedCookies_";

        /// <summary>
        /// Raises CookieListRefreshed with the protected cookies, then with the others, and
        /// returns the others.
        /// </summary>
        public static List<CookieListItem> RefreshAndGetCookieLists(BrowserType browser)
        {
            List<CookieListItem> cookies = ReadCookies(browser, null);
            List<CookieListItem> protectedCookies = GetProtectedCookies(browser);
            List<CookieListItem> others = cookies.FindAll(c => !Contains(protectedCookies, c));

            StaticActionsHub.RaiseCookieListRefreshed(browser, true, cookies.FindAll(c => Contains(protectedCookies, c)));
            StaticActionsHub.RaiseCookieListRefreshed(browser, false, others);
            return others;
        }

        /// <summary>
        /// Deletes the listed cookies, or with a null list every cookie that is not protected.
        /// A running browser is left alone.
        /// </summary>
        public static void DeleteCookies(List<CookieListItem> cookies, BrowserType browser)
        {
            if (BrowserFinder.IsBrowserRunning(browser))
                return;

            List<CookieListItem> protectedCookies = GetProtectedCookies(browser);
            ReadCookies(browser, (host, name) => cookies != null
                ? cookies.Exists(c => c.Host == host && c.Name == name)
                : !protectedCookies.Exists(c => c.Host == host && c.Name == name));
        }

        /// <summary>
        /// Drops the protected entries (in the setting and in the two lists) whose cookie is gone.
        /// </summary>
        public static void DeleteNonExistantProtectedCookies(List<CookieListItem> initiallyRestored, List<CookieListItem> toBeRestored, BrowserType browser)
        {
            List<CookieListItem> cookies = ReadCookies(browser, null);
            SaveProtectedCookies(browser, GetProtectedCookies(browser).FindAll(c => Contains(cookies, c)));
            initiallyRestored.RemoveAll(c => !Contains(cookies, c));
            toBeRestored.RemoveAll(c => !Contains(cookies, c));
        }

        /// <summary>
        /// Adds the cookies to the protected ones, or takes them out.
        /// </summary>
        internal static void ProtectCookies(BrowserType browser, List<CookieListItem> cookies, bool protect)
        {
            List<CookieListItem> protectedCookies = GetProtectedCookies(browser);
            protectedCookies.RemoveAll(c => Contains(cookies, c));
            if (protect)
                protectedCookies.AddRange(cookies);
            SaveProtectedCookies(browser, protectedCookies);
        }

        private static List<CookieListItem> GetProtectedCookies(BrowserType browser)
        {
            List<CookieListItem> cookies = new List<CookieListItem>();
            SettingEntry entry = StaticSettingsKeeper.Settings.Sk.GetEntry(ProtectedCookiesKey + browser);
            if (entry == null)
                return cookies;

            foreach (string cookie in entry.Value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separator = cookie.IndexOf('=');
                cookies.Add(new CookieListItem(browser, cookie.Substring(0, separator), cookie.Substring(separator + 1)));
            }
            return cookies;
        }

        private static void SaveProtectedCookies(BrowserType browser, List<CookieListItem> cookies)
        {
            StaticSettingsKeeper.Settings.Sk.SetEntry(ProtectedCookiesKey + browser, string.Join(";", cookies.Select(c => c.Host + "=" + c.Name)));
        }

        private static bool Contains(List<CookieListItem> cookies, CookieListItem cookie)
        {
            return cookies.Exists(c => c.Host == cookie.Host && c.Name == cookie.Name);
        }

        /// <summary>
        /// Reads the cookies of the browser's stores; deletes those for which remove (when set) is true.
        /// </summary>
        private static List<CookieListItem> ReadCookies(BrowserType browser, Func<string, string, bool> remove)
        {
            List<CookieListItem> found = new List<CookieListItem>();
            foreach (string store in BrowserDataPlaces.GetPaths(browser, DataKind.Cookies))
            {
                if (Directory.Exists(store))
                {
                    foreach (string file in Directory.GetFiles(store, "*.txt", SearchOption.AllDirectories))
                        ReadInternetExplorerFile(file, browser, found, remove);
                }
                else if (store.EndsWith(".txt", StringComparison.Ordinal) && File.Exists(store))
                    ReadNetscapeFile(store, browser, found, remove);
                else if (store.EndsWith(".plist", StringComparison.Ordinal) && File.Exists(store))
                    ReadPlist(store, browser, found, remove);
                else if (File.Exists(store))
                    ReadSqlite(store, browser, found, remove);
            }
            return found;
        }

        /// <summary>
        /// Chrome's and Opera's "Cookies", the Mozilla browsers' "cookies.sqlite".
        /// </summary>
        private static void ReadSqlite(string file, BrowserType browser, List<CookieListItem> found, Func<string, string, bool> remove)
        {
            bool mozilla = file.EndsWith(".sqlite", StringComparison.Ordinal);
            CookiesLib.CookieStore store = new CookiesLib.CookieStore { Table = mozilla ? "moz_cookies" : "cookies", HostColumn = mozilla ? "host" : "host_key" };
            using (SqliteConnection connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file }.ConnectionString))
            {
                connection.Open();
                using (SqliteTransaction transaction = connection.BeginTransaction())
                {
                    foreach (string[] cookie in CookiesLib.ReadCookies(connection, store, (host, name) => true))
                    {
                        found.Add(new CookieListItem(browser, cookie[0], cookie[1]));
                        if (remove == null || !remove(cookie[0], cookie[1]))
                            continue;

                        using (SqliteCommand command = new SqliteCommand("DELETE FROM " + store.Table + " WHERE " + store.HostColumn + " = @host AND name = @name", connection, transaction))
                        {
                            command.Parameters.AddWithValue("@host", cookie[0]);
                            command.Parameters.AddWithValue("@name", cookie[1]);
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Internet Explorer: a file per site, 9 lines per cookie (name, value, host/path, flags,
        /// expiry and creation times, "*").
        /// </summary>
        private static void ReadInternetExplorerFile(string file, BrowserType browser, List<CookieListItem> found, Func<string, string, bool> remove)
        {
            string[] lines = File.ReadAllLines(file);
            List<string> kept = new List<string>();
            for (int i = 0; i + 8 < lines.Length; i += 9)
            {
                string host = lines[i + 2].Split('/')[0];
                found.Add(new CookieListItem(browser, host, lines[i]));
                if (remove == null || !remove(host, lines[i]))
                    kept.AddRange(lines.Skip(i).Take(9));
            }
            if (remove == null || kept.Count == lines.Length / 9 * 9)
                return;

            if (kept.Count == 0)
                File.Delete(file);
            else
                File.WriteAllLines(file, kept);
        }

        /// <summary>
        /// Netscape's cookies.txt: a line per cookie, tab-separated (host, flag, path, secure,
        /// expiry, name, value); other lines are comments.
        /// </summary>
        private static void ReadNetscapeFile(string file, BrowserType browser, List<CookieListItem> found, Func<string, string, bool> remove)
        {
            string[] lines = File.ReadAllLines(file);
            List<string> kept = new List<string>();
            foreach (string line in lines)
            {
                string[] fields = line.Split('\t');
                if (fields.Length < 7 || (line.StartsWith("#", StringComparison.Ordinal) && !line.StartsWith("#HttpOnly_", StringComparison.Ordinal)))
                {
                    kept.Add(line);
                    continue;
                }
                string host = fields[0].Replace("#HttpOnly_", "");
                found.Add(new CookieListItem(browser, host, fields[5]));
                if (remove == null || !remove(host, fields[5]))
                    kept.Add(line);
            }
            if (remove != null && kept.Count < lines.Length)
                File.WriteAllLines(file, kept);
        }

        /// <summary>
        /// Safari's Cookies.plist: an array of dicts with the keys Domain, Name, Path, Value, ...
        /// </summary>
        private static void ReadPlist(string file, BrowserType browser, List<CookieListItem> found, Func<string, string, bool> remove)
        {
            XDocument document;
            using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                document = XDocument.Load(reader);

            bool changed = false;
            foreach (XElement cookie in document.Descendants("dict").ToList())
            {
                string host = PlistValue(cookie, "Domain");
                string name = PlistValue(cookie, "Name");
                found.Add(new CookieListItem(browser, host, name));
                if (remove != null && remove(host, name))
                {
                    cookie.Remove();
                    changed = true;
                }
            }
            if (changed)
                document.Save(file);
        }

        private static string PlistValue(XElement dict, string key)
        {
            return dict.Elements("key").First(k => k.Value == key).ElementsAfterSelf().First().Value;
        }
    }
}

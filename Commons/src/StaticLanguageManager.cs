using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AbFlexTrans;
using AbSettingsKeeper;
using Commons.Helper;

namespace Commons.DataManager
{
    public delegate void LanguageChangedEventHandler();

    /// <summary>
    /// Holds the program's current language. The languages are the files in the folder
    /// "Languages" beside Commons.dll, one per language; the chosen one is kept in the settings
    /// under the application name plus "LanguageCultureName" and "LanguageSubcultureName".
    /// </summary>
    public static class StaticLanguageManager
    {
        private const string DefaultCultureName = "en-US";
        private static readonly object LockObject = new object();
        private static LanguageInfo _language;

        public static event LanguageChangedEventHandler LanguageChanged;

        /// <summary>
        /// Never null: the first read loads the saved language (or English).
        /// </summary>
        public static LanguageInfo language
        {
            get
            {
                lock (LockObject)
                {
                    if (_language == null)
                    {
                        InitLanguage();
                    }
                    return _language;
                }
            }
        }

        /// <summary>
        /// Beside Commons.dll; for a shadow copy (as test runners make) beside the original file.
        /// </summary>
        private static string LanguagesFolder
        {
            get
            {
                Assembly assembly = typeof(StaticLanguageManager).Assembly;
                string folder = Path.Combine(Path.GetDirectoryName(assembly.Location), "Languages");
                if (!Directory.Exists(folder))
                {
                    folder = Path.Combine(Path.GetDirectoryName(new Uri(assembly.CodeBase).LocalPath), "Languages");
                }
                return folder;
            }
        }

        public static List<LanguageInfo> GetAllLanguages()
        {
            List<LanguageInfo> languages = new List<LanguageInfo>();
            if (!Directory.Exists(LanguagesFolder))
            {
                Logger.LogError("Language folder not found: " + LanguagesFolder);
                return languages;
            }
            string[] files = Directory.GetFiles(LanguagesFolder, "*.txt");
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                try
                {
                    languages.Add(LanguageInfo.Load(file));
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
            return languages;
        }

        /// <summary>
        /// Loads the saved language, English when none is saved. Returns true when it was
        /// already the current language, false when the language changed.
        /// </summary>
        public static bool InitLanguage()
        {
            lock (LockObject)
            {
                string cultureName = ReadSetting("LanguageCultureName");
                string subcultureName = ReadSetting("LanguageSubcultureName");
                List<LanguageInfo> languages = GetAllLanguages();

                LanguageInfo found = Find(languages, cultureName, subcultureName) ?? Find(languages, cultureName, null)
                                     ?? Find(languages, DefaultCultureName, null);
                if (found == null)
                {
                    found = languages.Count > 0 ? languages[0] : new LanguageInfo(new Dictionary<string, string>());
                }

                bool unchanged = _language != null && SameName(_language.LanguageCultureName, found.LanguageCultureName)
                                 && SameName(_language.LanguageSubcultureName, found.LanguageSubcultureName);
                _language = found;
                return unchanged;
            }
        }

        public static void RelocalizeAllComponents()
        {
            LanguageChangedEventHandler handler = LanguageChanged;
            if (handler != null)
            {
                handler();
            }
        }

        private static string ReadSetting(string name)
        {
            SettingEntry entry = StaticSettingsKeeper.Settings.Sk.GetEntry(StaticSettingsKeeper.Settings.ApplicationName + name);
            return entry == null ? null : entry.Value;
        }

        private static LanguageInfo Find(List<LanguageInfo> languages, string cultureName, string subcultureName)
        {
            if (string.IsNullOrEmpty(cultureName))
            {
                return null;
            }
            foreach (LanguageInfo info in languages)
            {
                if (SameName(info.LanguageCultureName, cultureName)
                    && (subcultureName == null || SameName(info.LanguageSubcultureName, subcultureName)))
                {
                    return info;
                }
            }
            return null;
        }

        private static bool SameName(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}

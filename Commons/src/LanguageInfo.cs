using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace AbFlexTrans
{
    /// <summary>
    /// One language: the texts of a language file. The file holds one "key=value" line per
    /// text (UTF-8); empty lines and lines starting with '#' are skipped, and "\n" in a value
    /// stands for a line break. The keys LanguageName, LanguageCultureName and
    /// LanguageSubcultureName describe the language itself.
    /// </summary>
    public class LanguageInfo
    {
        private readonly Dictionary<string, string> _entries;

        public LanguageInfo(Dictionary<string, string> entries)
        {
            _entries = entries;
        }

        public string LanguageName
        {
            get { return GetEntry("LanguageName"); }
        }

        public string LanguageCultureName
        {
            get { return GetEntry("LanguageCultureName"); }
        }

        public string LanguageSubcultureName
        {
            get { return GetEntry("LanguageSubcultureName"); }
        }

        public ICollection<string> Keys
        {
            get { return _entries.Keys; }
        }

        public static LanguageInfo Load(string file)
        {
            Dictionary<string, string> entries = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                int separator = line.IndexOf('=');
                if (line.TrimStart().StartsWith("#") || separator <= 0)
                {
                    continue;
                }
                entries[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim().Replace("\\n", "\n");
            }
            return new LanguageInfo(entries);
        }

        /// <summary>
        /// Returns the key itself for a key the language does not hold, so a missing text shows
        /// up on screen instead of ending the caller.
        /// </summary>
        public string GetEntry(string key)
        {
            string value;
            return key != null && _entries.TryGetValue(key, out value) ? value : key;
        }

        public string GetEntry(string key, params object[] args)
        {
            string text = GetEntry(key);
            try
            {
                return string.Format(CultureInfo.CurrentCulture, text, args);
            }
            catch (FormatException)
            {
                return text;
            }
        }
    }
}

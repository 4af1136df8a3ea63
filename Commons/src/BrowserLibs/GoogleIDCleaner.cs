using System;
using System.IO;
using Ags.Commons;
using Newtonsoft.Json.Linq;

namespace BrowserLibs.Settings.GoogleChorme
{
    /// <summary>
    /// Removes the IDs by which Chrome's reports name this installation from its Local State and
    /// keeps them in a file in the program's application-data folder, from where they are put back.
    /// </summary>
    public static class GoogleIDCleaner
    {
        private static readonly string[] IdKeys =
        {
            "user_experience_metrics.client_id",
            "user_experience_metrics.client_id2",
            "user_experience_metrics.low_entropy_source2",
            "user_experience_metrics.low_entropy_source3",
            "user_experience_metrics.pseudo_low_entropy_source",
            "user_experience_metrics.limited_entropy_randomization_source",
            "user_experience_metrics.machine_id"
        };

        private static string SavedIdsFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    Constants.ApplicationName, "ChromeIDs.json");
            }
        }

        public static void CleanBrowserIDs()
        {
            JObject state = ChromeProfile.ReadJson(ChromeProfile.LocalStateFile);
            if (state == null)
            {
                return;
            }
            JObject saved = ChromeProfile.ReadJson(SavedIdsFile) ?? new JObject();
            foreach (string key in IdKeys)
            {
                JToken id = state.SelectToken(key);
                if (id != null)
                {
                    saved[key] = id.DeepClone();
                    id.Parent.Remove();
                }
            }
            // the IDs are kept before they leave Chrome's file
            Directory.CreateDirectory(Path.GetDirectoryName(SavedIdsFile));
            ChromeProfile.WriteJson(SavedIdsFile, saved);
            ChromeProfile.WriteJson(ChromeProfile.LocalStateFile, state);
        }

        public static void UnCleanBrowserIDs()
        {
            JObject saved = ChromeProfile.ReadJson(SavedIdsFile);
            JObject state = ChromeProfile.ReadJson(ChromeProfile.LocalStateFile);
            if (saved == null || state == null)
            {
                return;
            }
            foreach (JProperty id in saved.Properties())
            {
                ChromeProfile.Set(state, id.Name, id.Value);
            }
            ChromeProfile.WriteJson(ChromeProfile.LocalStateFile, state);
            File.Delete(SavedIdsFile);
        }

        /// <summary>
        /// True when Chrome's Local State holds none of the IDs (also when there is no Chrome).
        /// </summary>
        public static bool isChromeAnonymous()
        {
            JObject state = ChromeProfile.ReadJson(ChromeProfile.LocalStateFile);
            return state == null || Array.TrueForAll(IdKeys, key => state.SelectToken(key) == null);
        }
    }
}

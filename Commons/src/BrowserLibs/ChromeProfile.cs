using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrowserLibs
{
    /// <summary>
    /// Chrome's default profile: its JSON files (Preferences, Local State) are read and written as a
    /// whole, so every entry this program does not change stays as it was.
    /// </summary>
    internal static class ChromeProfile
    {
        public static string UserDataFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                    "Google", "Chrome", "User Data");
            }
        }

        public static string PreferencesFile
        {
            get { return Path.Combine(UserDataFolder, "Default", "Preferences"); }
        }

        public static string LocalStateFile
        {
            get { return Path.Combine(UserDataFolder, "Local State"); }
        }

        /// <summary>
        /// Null when the file is absent. Strings that look like dates stay strings.
        /// </summary>
        public static JObject ReadJson(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }
            using (var reader = new JsonTextReader(new StringReader(File.ReadAllText(file))))
            {
                reader.DateParseHandling = DateParseHandling.None;
                return JObject.Load(reader);
            }
        }

        public static void WriteJson(string file, JObject json)
        {
            File.WriteAllText(file, json.ToString(Formatting.None));
        }

        /// <summary>
        /// The value of the first of the paths ("a.b.c") that holds a boolean, else defaultValue
        /// (also when the file is absent).
        /// </summary>
        public static bool GetBool(string file, bool defaultValue, params string[] paths)
        {
            JObject json = ReadJson(file);
            foreach (string path in paths)
            {
                JToken value = json == null ? null : json.SelectToken(path);
                if (value != null && value.Type == JTokenType.Boolean)
                {
                    return (bool)value;
                }
            }
            return defaultValue;
        }

        public static void SetBool(string file, bool value, params string[] paths)
        {
            Update(file, json =>
            {
                foreach (string path in paths)
                {
                    Set(json, path, value);
                }
            });
        }

        /// <summary>
        /// Reads the file, lets change edit it and writes it back. An absent file is started empty;
        /// nothing is written when its folder is absent (no Chrome profile).
        /// </summary>
        public static void Update(string file, Action<JObject> change)
        {
            JObject json = ReadJson(file);
            if (json == null)
            {
                if (!Directory.Exists(Path.GetDirectoryName(file)))
                {
                    return;
                }
                json = new JObject();
            }
            change(json);
            WriteJson(file, json);
        }

        /// <summary>
        /// Sets the value at the path ("a.b.c"), making the objects on the way that are missing.
        /// </summary>
        public static void Set(JObject json, string path, JToken value)
        {
            string[] names = path.Split('.');
            JObject parent = json;
            for (int i = 0; i < names.Length - 1; i++)
            {
                var child = parent[names[i]] as JObject;
                if (child == null)
                {
                    child = new JObject();
                    parent[names[i]] = child;
                }
                parent = child;
            }
            parent[names[names.Length - 1]] = value;
        }
    }
}

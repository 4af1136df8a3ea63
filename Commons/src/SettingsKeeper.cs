using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using AbSettingsKeeper.Managers;

namespace AbSettingsKeeper.Managers
{
    public enum ManagerType
    {
        Application
    }
}

namespace AbSettingsKeeper
{
    public class SettingEntry
    {
        public SettingEntry(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    /// <summary>
    /// A persistent store of string entries: an XML file in the application's folder under the
    /// user's application data. Each SetEntry writes the file, so a value set in one run is read
    /// in the next.
    /// </summary>
    public class SettingsKeeper
    {
        private static readonly object LockObject = new object();
        private readonly string _file;

        public SettingsKeeper(ManagerType managerType, string applicationName, bool flag)
        {
            _file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                 applicationName, "settings.xml");
        }

        public void SetEntry(string name, string value)
        {
            lock (LockObject)
            {
                Dictionary<string, string> entries = Load();
                entries[name] = value;
                XElement root = new XElement("settings");
                foreach (KeyValuePair<string, string> entry in entries)
                {
                    root.Add(new XElement("entry", new XAttribute("name", entry.Key), new XAttribute("value", entry.Value ?? string.Empty)));
                }
                Directory.CreateDirectory(Path.GetDirectoryName(_file));
                root.Save(_file);
            }
        }

        /// <summary>
        /// Returns null for a name never set.
        /// </summary>
        public SettingEntry GetEntry(string name)
        {
            lock (LockObject)
            {
                string value;
                return Load().TryGetValue(name, out value) ? new SettingEntry(name, value) : null;
            }
        }

        private Dictionary<string, string> Load()
        {
            Dictionary<string, string> entries = new Dictionary<string, string>();
            if (File.Exists(_file))
            {
                foreach (XElement entry in XElement.Load(_file).Elements("entry"))
                {
                    entries[(string)entry.Attribute("name")] = (string)entry.Attribute("value");
                }
            }
            return entries;
        }
    }
}

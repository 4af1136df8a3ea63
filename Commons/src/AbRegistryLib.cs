using System;
using Microsoft.Win32;

namespace AbRegistryLib
{
    public static class AbRegistryHelper
    {
        /// <summary>
        /// Reads a value from a key given by its full path, e.g.
        /// "HKEY_LOCAL_MACHINE\SOFTWARE\Mozilla\Mozilla Firefox". Returns null when the key or the
        /// value is absent.
        /// </summary>
        public static string GetSingleRegistyEntry(string keyPath, string valueName)
        {
            using (RegistryKey key = OpenKey(keyPath))
            {
                object value = key == null ? null : key.GetValue(valueName);
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// Opens a key, read-only, by its full path starting with the hive's name; null when absent.
        /// </summary>
        internal static RegistryKey OpenKey(string keyPath)
        {
            int separator = keyPath.IndexOf('\\');
            string hiveName = separator < 0 ? keyPath : keyPath.Substring(0, separator);
            string subKey = separator < 0 ? string.Empty : keyPath.Substring(separator + 1);
            RegistryKey hive;
            switch (hiveName.ToUpperInvariant())
            {
                case "HKEY_LOCAL_MACHINE":
                    hive = Registry.LocalMachine;
                    break;
                case "HKEY_CURRENT_USER":
                    hive = Registry.CurrentUser;
                    break;
                case "HKEY_CLASSES_ROOT":
                    hive = Registry.ClassesRoot;
                    break;
                case "HKEY_USERS":
                    hive = Registry.Users;
                    break;
                default:
                    throw new ArgumentException("Unknown registry hive: " + hiveName, "keyPath");
            }
            return hive.OpenSubKey(subKey);
        }
    }

    public static class RegistryValueSearcher
    {
        /// <summary>
        /// Searches the key and all its subkeys for a value named valueName ("" is the default
        /// value) whose data, as text, equals value. Returns that data, or null when none matches.
        /// Subkeys that cannot be opened are skipped.
        /// </summary>
        public static object FindValueRecursive(RegistryKey key, string valueName, string value)
        {
            object data = key.GetValue(valueName);
            if (data != null && data.ToString() == value)
            {
                return data;
            }
            foreach (string name in key.GetSubKeyNames())
            {
                try
                {
                    using (RegistryKey subKey = key.OpenSubKey(name))
                    {
                        object found = subKey == null ? null : FindValueRecursive(subKey, valueName, value);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                }
                catch (System.Security.SecurityException)
                {
                    // an unreadable subkey holds nothing we can use
                }
            }
            return null;
        }
    }
}

using System;
using Microsoft.Win32;

namespace BrowserLibs.Settings.GoogleChorme
{
    /// <summary>
    /// Switches Google Update's Windows services (gupdate, started automatically, and gupdatem,
    /// started on demand) through the Start value of their registry entries: 4 is disabled.
    /// Services that are not installed are left alone.
    /// </summary>
    public static class GoogleUpdateServiceRemover
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services\";
        private const int Disabled = 4;

        public static void RemoveGoogleUpdateService()
        {
            SetStart("gupdate", Disabled);
            SetStart("gupdatem", Disabled);
        }

        public static void ReenableGoogleUpdateService()
        {
            SetStart("gupdate", 2);
            SetStart("gupdatem", 3);
        }

        /// <summary>
        /// True when one of the services is installed and not disabled.
        /// </summary>
        public static bool isGoogleUpdaterStarted()
        {
            foreach (string service in new[] { "gupdate", "gupdatem" })
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + service))
                {
                    if (key != null && Convert.ToInt32(key.GetValue("Start", Disabled)) != Disabled)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static void SetStart(string service, int start)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + service, true))
            {
                if (key != null)
                {
                    key.SetValue("Start", start, RegistryValueKind.DWord);
                }
            }
        }
    }
}

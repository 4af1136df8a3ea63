using System;
using System.IO;
using Microsoft.Win32;

/// <summary>
/// Google Desktop's places: its data folder, its preferences (HKEY_CURRENT_USER) and its install
/// keys (HKEY_LOCAL_MACHINE). The Open methods return null for a key that is absent.
/// </summary>
internal static class GDesktopHelperLib
{
    private const string DesktopKey = @"Software\Google\Google Desktop";

    public static string GetGoogleDesktopDataPath()
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", "Google Desktop");
    }

    public static RegistryKey OpenPreferencesKey()
    {
        return OpenPreferencesKey(false);
    }

    /// <summary>
    /// Writable opens the key for writing and makes it when absent.
    /// </summary>
    public static RegistryKey OpenPreferencesKey(bool writable)
    {
        return writable
            ? Registry.CurrentUser.CreateSubKey(DesktopKey + @"\Preferences")
            : Registry.CurrentUser.OpenSubKey(DesktopKey + @"\Preferences");
    }

    /// <summary>
    /// The desktop search component's key; its value "installed" is "1" when it is installed.
    /// </summary>
    public static RegistryKey OpenSsdKey()
    {
        return Registry.LocalMachine.OpenSubKey(DesktopKey + @"\SSD");
    }

    public static RegistryKey GetGoogleDesktopRegistryKey()
    {
        return Registry.LocalMachine.OpenSubKey(DesktopKey);
    }
}

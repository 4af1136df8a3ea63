using Microsoft.Win32;

/// <summary>
/// The toolbar's settings: values under HKEY_CURRENT_USER\Software\Google\NavClient.
/// </summary>
internal static class UserRegistrySettings
{
    private const string ToolbarKey = @"Software\Google\NavClient";

    public static void WriteSetting(string name, int value)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ToolbarKey))
        {
            key.SetValue(name, value, RegistryValueKind.DWord);
        }
    }

    /// <summary>
    /// The value as text, null when the key or the value is absent.
    /// </summary>
    public static string ReadSetting(string name)
    {
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ToolbarKey))
        {
            object value = key == null ? null : key.GetValue(name);
            return value == null ? null : value.ToString();
        }
    }
}

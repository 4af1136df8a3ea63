/// <summary>
/// Names of Google Desktop's options as GDesktopSettingsChanger takes them.
/// </summary>
internal static class GDesktopConstants
{
    public const string DESKTOP_SETTINGS_CHECKBOX_PRODUCTIVITY_DESKTOP_SEARCH = "productivity.desktop_search";
}

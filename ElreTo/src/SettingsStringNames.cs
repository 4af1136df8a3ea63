namespace ElreTo.Base
{
    /// <summary>
    /// Names of Google Desktop's options; Sidebar is the one GDesktopSettingsChanger handles.
    /// </summary>
    internal static class SettingsStringNames
    {
        public const string Sidebar = "sidebar.display";
    }
}

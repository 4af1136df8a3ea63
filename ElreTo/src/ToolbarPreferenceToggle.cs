using Commons.Enums;

/// <summary>
/// The toolbar's search suggestions, which send what is typed to Google: 0 off, 1 on.
/// </summary>
sealed class ToolbarPreferenceToggle : ToolbarSettingToggle
{
    public ToolbarPreferenceToggle(short status)
        : base(AgsActions.ToolbarPreferenceToggle, status, "Suggest")
    {
    }
}

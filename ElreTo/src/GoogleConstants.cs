/// <summary>
/// Google Update's settings key under HKEY_LOCAL_MACHINE (native and 32-bit view) and the "PCD"
/// text that means the update mode is switched off. Also compiled into the rst stand-in.
/// </summary>
internal static class GoogleConstants
{
    public const string GUP_USER_KEY = @"SOFTWARE\Google\Update";
    public const string GUP_WOW_USER_KEY = @"SOFTWARE\Wow6432Node\Google\Update";
    public const string GUP_PCD_ON = "1";
}

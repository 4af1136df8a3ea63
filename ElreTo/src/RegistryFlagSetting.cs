using System;
using Microsoft.Win32;
using Commons.Enums;

/// <summary>
/// Writes the DWORD "state" under a fixed key. This class has no catch, so registry errors
/// propagate to the caller.
/// </summary>
class RegistryFlagSetting : AgsTaskBase
{
    public RegistryFlagSetting(AgsActions aType, Int16 aStatus): base (aType, aStatus) { }

    public RegistryFlagSetting(Int16 aStatus) : base(AgsActions.PicasaRegistryFlag, aStatus) { }

    public override void ApplySetting()
    {
        RegistryKey rKey;

        if (status == GetSettingValue()) //odporucane nastavenie - je ziadane
        {
            RaiseCompleted();
            return;
        }

        switch (status)
        {
            case 0: 
                rKey = Registry.CurrentUser.OpenSubKey(@"Software\Google Desktop\mouse state\Cancel\Albert", true);
                // A missing key returns without raising completion.
                if (rKey == null)
                    return;
                using (rKey) rKey.SetValue("state", 0, RegistryValueKind.DWord);
                break;
            case 1:
                rKey = Registry.CurrentUser.OpenSubKey(@"Software\Google Desktop\mouse state\Cancel\Albert", true);
                if (rKey == null)
                    return;
                using (rKey) rKey.SetValue("state", 1, RegistryValueKind.DWord);
                break;
        }

        RaiseCompleted();
    }

    public override Int16 GetSettingValue()
    {
        Object value;
        String text;

        using RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Google Desktop\mouse state\Cancel\Albert");

        // 4 means the key or value is absent, which never equals 0 or 1. So a missing key always
        // proceeds to the write and then hits the null-key return.
        if (key == null) return 4;

        value = key.GetValue("state");
        if (value == null) return 4;

        text = value.ToString();

        // Any value other than "0" counts as 1.
        return (Int16)(text.Equals("0") ? 0 : 1);
    }
}

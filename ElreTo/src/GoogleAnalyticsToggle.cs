using System;
using Microsoft.Win32;
using Commons.Enums;
using ElreTo.AbstractClasses;

/// <summary>
/// Status 1 lets pages load Google Analytics; 0 puts its domain into Windows' Restricted Sites zone
/// (DWORD "*" = 4 under its ZoneMap key), which blocks its scripts and cookies.
/// </summary>
sealed class GoogleAnalyticsToggle : AgsTaskBase
{
    private const string ZoneKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains\google-analytics.com";

    public GoogleAnalyticsToggle(Int16 aStatus) : base(AgsActions.GoogleAnalytics, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            if (status == GetSettingValue())
            {
                RaiseCompleted();
                return;
            }

            switch (status)
            {
                case 0:
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ZoneKey))
                        key.SetValue("*", 4, RegistryValueKind.DWord);
                    break;
                case 1:
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ZoneKey, true))
                        if (key != null) key.DeleteValue("*", false);
                    break;
            }

            RaiseCompleted();
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue()
    {
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ZoneKey))
        {
            Object value = key == null ? null : key.GetValue("*");
            return (Int16)(value != null && value.ToString().Equals("4") ? 0 : 1);
        }
    }
}

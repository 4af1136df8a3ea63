using System;
using Microsoft.Win32;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;

/// <summary>
/// Status 0 switches Google Earth's usage statistics off (DWORD "EnableUsageStats" = 0); 1 resets
/// the option to Earth's default, on, by removing the value. A missing value reads as 1.
/// </summary>
sealed class EarthRegistryReset : AgsTaskBase
{
    private const string EarthKey = @"Software\Google\Google Earth Pro";

    public EarthRegistryReset(Int16 aStatus) : base(AgsActions.EarthRegistryReset, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GEarthSyncLock)
            {
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                switch (status)
                {
                    case 0:
                        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(EarthKey))
                            key.SetValue("EnableUsageStats", 0, RegistryValueKind.DWord);
                        break;
                    case 1:
                        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(EarthKey, true))
                            if (key != null) key.DeleteValue("EnableUsageStats", false);
                        break;
                }

                RaiseCompleted();
            }
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue()
    {
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(EarthKey))
        {
            Object value = key == null ? null : key.GetValue("EnableUsageStats");
            return (Int16)(value != null && value.ToString().Equals("0") ? 0 : 1);
        }
    }
}

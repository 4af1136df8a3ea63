using System;
using Microsoft.Win32;
using Commons.Enums;
using ElreTo.AbstractClasses;
using ElreTo.Helper;

/// <summary>
/// Status 0 points .pdf at the fixed ProgId; 1 restores the ProgId saved earlier or, if none was
/// saved, the default one.
/// </summary>
class SearchProviderSetting : AgsTaskBase
{
    public SearchProviderSetting(Int16 aStatus) : base(AgsActions.DesktopSearchProvider, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            RaiseStarted();

            if (status == GetSettingValue()) //odporucane nastavenie - je ziadane
            {
                RaiseCompleted();
                return;
            }

            using RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\UserChoice", true);

            // If the UserChoice key is missing, the task returns without completion.
            if (key == null) return;

            switch (status)
            {
                case 0:
                    // The current ProgId is saved only when it differs from the fixed one, so a
                    // second switch doesn't overwrite the value to restore.
                    if (GetSettingValue() == 1) saveRegValues();
                    key.SetValue("ProgId", "AcroExch.Document.DC", RegistryValueKind.String);
                    break;
                case 1:
                    String oldValue = loadRegValues();
                    key.SetValue("ProgId", oldValue, RegistryValueKind.String);
                    break;
            }

            RaiseCompleted();
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    private static void saveRegValues()
    {
        Object value;
        String progId;

        using RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\UserChoice");

        if (key == null) return;

        value = key.GetValue("ProgId");
        if (value == null) return;

        progId = value.ToString();

        PreferencesManager.SettingsKeeper.SetEntry(StringDecoder.DecodeString(-703837580), progId);
    }

    private static String loadRegValues()
    {
        AbSettingsKeeper.SettingEntry se;

        se = PreferencesManager.SettingsKeeper.GetEntry(StringDecoder.DecodeString(-703837580));
        if (se != null) return se.Value;

        // Used when nothing was saved, so status 1 always writes some ProgId.
        return @"Applications\AcroRd32.exe";
    }

    public override Int16 GetSettingValue()
    {
        Object value;
        String progId;

        using RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\UserChoice");

        if (key == null) return 0;

        value = key.GetValue("ProgId");
        if (value == null) return 0;

        progId = value.ToString();

        // A missing key or value counts as 0, the same as the fixed ProgId.
        return (Int16)(progId.Equals("AcroExch.Document.DC") ? 0 : 1);
    }
}

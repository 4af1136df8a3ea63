using System;
using Commons.Enums;
using ElreTo.AbstractClasses;

using BrowserLibs.Settings.GoogleChorme;

/// <summary>
/// 1 means URL autocomplete is on, 0 off. Other status values complete with no change.
/// </summary>
class UrlAutocompleteSetting : AgsTaskBase
{
    protected UrlAutocompleteSetting(AgsActions aType, Int16 aStatus): base (aType, aStatus) { }

    public UrlAutocompleteSetting(Int16 aStatus) : base(AgsActions.ChromeUrlAutocomplete, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            if (status == GetSettingValue()) //odporucane nastavenie - je ziadane
            {
                RaiseCompleted();
                return;
            }

            switch (status)
            {
                case 0: GoogleChromeSettingsChanger.setURLAutocomplete(false); break;
                case 1: GoogleChromeSettingsChanger.setURLAutocomplete(true); break;
            }
         
            RaiseCompleted();
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue() { return (Int16)(GoogleChromeSettingsChanger.isURLCompletionEnabled() ? 1 : 0); }
}

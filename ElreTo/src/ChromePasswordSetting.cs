using System;

using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;

/// <summary>
/// Status 1 keeps password saving on; 0 turns it off. Runs under the shared browser lock together
/// with the other browser settings.
/// </summary>
class ChromePasswordSetting : AgsTaskBase
{
    protected ChromePasswordSetting(AgsActions aType, Int16 aStatus): base (aType, aStatus) { }

    public ChromePasswordSetting(Int16 aStatus) : base(AgsActions.ChromePasswords, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GChromeSyncLock)
            {
                if (status == GetSettingValue()) //odporucane nastavenie - je ziadane
                {
                    RaiseCompleted();
                    return;
                }

                // Other status values fall through to completion with no change.
                switch (status)
                {
                    case 0: AgsDataManager.ChromeSettingsChanger.setRememberPassword(false); break;
                    case 1: AgsDataManager.ChromeSettingsChanger.setRememberPassword(true); break;
                }

                RaiseCompleted();
            }
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue() { return (Int16)(AgsDataManager.ChromeSettingsChanger.isRememberPasswordSet() ? 1 : 0); }
}

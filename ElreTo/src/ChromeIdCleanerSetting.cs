using System;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;
using BrowserLibs.Settings.GoogleChorme;

/// <summary>
/// Status 0 cleans the browser IDs; 1 restores them. The read value is 0 when the browser already
/// counts as anonymous.
/// </summary>
class ChromeIdCleanerSetting : AgsTaskBase
{
    protected ChromeIdCleanerSetting(AgsActions aType, Int16 aStatus) : base(aType, aStatus) { }

    public ChromeIdCleanerSetting(Int16 aStatus) : base(AgsActions.ChromeIdCleaner, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            // Shares the browser lock, so this never runs alongside the password or statistics
            // tasks.
            lock (AgsDataManager.GChromeSyncLock)
            {
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                switch (status)
                {
                    case 0: GoogleIDCleaner.CleanBrowserIDs(); break;
                    case 1: GoogleIDCleaner.UnCleanBrowserIDs(); break;
                }

                RaiseCompleted();
            }
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue() { return (Int16)(GoogleIDCleaner.isChromeAnonymous() ? 0 : 1); }
}

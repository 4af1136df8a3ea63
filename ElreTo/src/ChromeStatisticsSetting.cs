using System;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;

/// <summary>
/// 1 means usage statistics on, 0 off. Runs under the browser lock shared with the other browser
/// settings.
/// </summary>
class ChromeStatisticsSetting : AgsTaskBase
{
    protected ChromeStatisticsSetting(AgsActions aType, Int16 aStatus) : base(aType, aStatus) { }

    public ChromeStatisticsSetting(Int16 aStatus) : base(AgsActions.ChromeStatistics, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GChromeSyncLock)
            {
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                // Other status values complete with no change.
                switch (status)
                {
                    case 0: AgsDataManager.ChromeSettingsChanger.setStatisticsSetting(false); break;
                    case 1: AgsDataManager.ChromeSettingsChanger.setStatisticsSetting(true); break;
                }

                RaiseCompleted();
            }
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue() { return (Int16)(AgsDataManager.ChromeSettingsChanger.isStatisticsEnabled() ? 1 : 0); }
}

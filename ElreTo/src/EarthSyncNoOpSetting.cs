using System;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;

/// <summary>
/// Changes nothing. Every status only raises completion, and the reported value is always 0.
/// </summary>
class EarthSyncNoOpSetting : AgsTaskBase
{
    protected EarthSyncNoOpSetting(AgsActions aType, Int16 aStatus) : base(aType, aStatus) { }

    public EarthSyncNoOpSetting(Int16 aStatus) : base(AgsActions.EarthSync, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            // Takes the shared lock, so completion waits for any running task that uses the same
            // lock.
            lock (AgsDataManager.GEarthSyncLock)
            {
                if (status == 2)
                {
                    RaiseCompleted();
                    return;
                }

                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                RaiseCompleted();
            }
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue() { return 0; }
}

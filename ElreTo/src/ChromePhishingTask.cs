/*
 * Turns the phishing feature on (status 1) or off (status 0) through the shared
 * AgsDataManager.ChromeSettingsChanger instance. The write is skipped when isPhishingEnabled
 * already matches the request. AgsDataManager.GChromeSyncLock, shared with ChromeErrorUrlTask, is
 * held while reading and writing.
 */
using System;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;

sealed class ChromePhishingTask : AgsTaskBase
{
    protected ChromePhishingTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    public ChromePhishingTask(short status)
        : base(AgsActions.ChromePhishing, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GChromeSyncLock)
            {
                // get current setting value
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                // Any status other than 0 or 1 writes nothing, yet the task is still reported
                // complete.
                switch (status)
                {
                    case 0:
                        AgsDataManager.ChromeSettingsChanger.setPhishingFeature(false);
                        break;

                    case 1:
                        AgsDataManager.ChromeSettingsChanger.setPhishingFeature(true);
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

    public override short GetSettingValue()
    {
        return (short)(AgsDataManager.ChromeSettingsChanger.isPhishingEnabled() ? 1 : 0);
    }
}

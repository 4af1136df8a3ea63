/*
 * Turns the browser's error URL transfer setting on (status 1) or off (status 0) through the
 * static GoogleChromeSettingsChanger. It reads the current flag first and completes without a
 * write when the flag already matches. The work runs under AgsDataManager.GChromeSyncLock, which
 * ChromePhishingTask also takes, so the two never change these settings at the same time.
 */
using System;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;
using BrowserLibs.Settings.GoogleChorme;

sealed class ChromeErrorUrlTask : AgsTaskBase
{
    protected ChromeErrorUrlTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    public ChromeErrorUrlTask(short status)
        : base(AgsActions.ChromeErrorUrl, status)
    {
    }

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

                // Other status values change nothing but still complete the task.
                switch (status)
                {
                    case 0:
                        GoogleChromeSettingsChanger.setErrorURLTransfer(false);
                        break;

                    case 1:
                        GoogleChromeSettingsChanger.setErrorURLTransfer(true);
                        break;
                }

                RaiseCompleted();
            }
        }
        catch (Exception exc)
        {
            AbstractAgsTask.HandleException(exc);
        }
    }

    public override short GetSettingValue()
    {
        return (short)(GoogleChromeSettingsChanger.isErrorURLTransferSet() ? 1 : 0);
    }
}

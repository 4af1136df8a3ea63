/*
 * Brings the download list to a requested state using the shared download cleaner. GetSettingValue
 * returns 6 when CleanNeeded reports work and 5 otherwise. ApplySetting clears the list only when
 * 5 is requested and the current value is 6.
 */
using System;
using Commons.Enums;
using Commons;
using ElreTo.AbstractClasses;
using BrowserLibs.Cleanup.DataManager;

sealed class DownloadCleanupTask : AgsTaskBase
{
    public DownloadCleanupTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    /// <summary>
    /// constructor
    /// </summary>
    public DownloadCleanupTask(short status)
        : base(AgsActions.ChromeDownloads, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            if (status == GetSettingValue())
            {
                RaiseCompleted();
                return;
            }

            // Requesting 6 while the list is already clean does nothing beyond completing the
            // task.
            if (status == 5)
            {
                StaticDataManager.CleanerManager.chDownloadCleaner.CleanDownloadList();
            }

            // finish task
            RaiseCompleted();
        }
        catch (Exception exc)
        {
            AbstractAgsTask.HandleException(exc);
        }
    }

    public override short GetSettingValue()
    {
        bool cleanNeeded = StaticDataManager.CleanerManager.chDownloadCleaner.CleanNeeded();

        return (short)(cleanNeeded ? 6 : 5);
    }
}

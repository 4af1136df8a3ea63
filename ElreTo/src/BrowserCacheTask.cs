/*
 * Brings the browser cache to a requested state. GetSettingValue asks the shared cache cleaner
 * whether cleaning is needed and maps that to 6 (needed) or 5 (not needed). ApplySetting cleans
 * only when 5 is requested and the current value differs.
 */
using System;
using Commons.Enums;
using Commons;
using ElreTo.AbstractClasses;
using BrowserLibs.Cleanup.DataManager;

sealed class BrowserCacheTask : AgsTaskBase
{
    public BrowserCacheTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    /// <summary>
    /// constructor
    /// </summary>
    public BrowserCacheTask(short status)
        : base(AgsActions.ChromeCache, status)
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

            // Example: status 5 with CleanNeeded true gives a current value of 6, so the cache is
            // cleaned. Requesting 6 never triggers any work beyond completing the task.
            if (status == 5)
            {
                StaticDataManager.CleanerManager.chCacheCleaner.CleanBrowserCache();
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
        bool cleanNeeded = StaticDataManager.CleanerManager.chCacheCleaner.CleanNeeded();

        return (short)(cleanNeeded ? 6 : 5);
    }
}

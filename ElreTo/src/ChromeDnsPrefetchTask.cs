/*
 * Task that sets Chrome's DNS prefetch flag to the requested status 0 or 1 and raises completion
 * once done or when no change is needed.
 */
using ElreTo.AbstractClasses;
using ElreTo.Helper;
using BrowserLibs;
using BrowserLibs.DataManager;
using Commons.DataManager.BrowserTypeFinder;
using Commons.Enums;
using Commons.Helper;

sealed class ChromeDnsPrefetchTask : AgsTaskBase
{
   
    #region Constructor
    public ChromeDnsPrefetchTask(AgsActions actionType, short status)
        : base(actionType, status)
    {
    }
    public ChromeDnsPrefetchTask(short status)
        :base(AgsActions.DisableChromeDNSPrefetch, status)
    {
    }

    #endregion

    public override  void ApplySetting()
    {
        try
        {
            if (this.status == this.GetSettingValue() || (!BrowserFinder.IsChromeGreater2Installed()))
            {
                //already done or not possible
                RaiseCompleted();
                return;
            }
            // Status values other than 0 and 1 change nothing here and still complete.
            switch (this.status)
            {
                case 0:
                    StaticDataManager.ChromeDnsPrefetchChanger.SetDnsPrefetch(false);
                    break;
                case 1:
                    StaticDataManager.ChromeDnsPrefetchChanger.SetDnsPrefetch(true);
                    break;
            }
            RaiseCompleted();
        }
        catch (System.Exception ex)
        {
            // Errors are logged and no completion is raised.
            AbstractAgsTask.HandleException(ex);
        }
    }

    public override  short GetSettingValue()
    {
        // While Chrome is ignored or running, the live value is not read and the stored preference
        // is returned instead, so GetStatus compares the preference with itself and reports Ok
        // unless that value is 2 or 4, and ApplySetting completes without change when the status
        // equals it.
        if (BrowserFinder.IsBrowserIgnored(BrowserType.GoogleChrome) ||
            BrowserFinder.IsBrowserRunning(BrowserType.GoogleChrome))
        {
            return PreferencesManager.LoadPreference(AgsActions.DisableChromeDNSPrefetch);
        }
        var enabled = StaticDataManager.IsFeatureEnabled(BrowserType.GoogleChrome,
                                                         BrowserFeature.DisableDnsPrefetch);

        return enabled ? (short) 1 : (short) 0;
    }
}

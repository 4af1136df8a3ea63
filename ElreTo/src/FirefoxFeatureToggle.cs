using ElreTo;
using ElreTo.AbstractClasses;
using Commons.Enums;

/// <summary>
/// The toolbar's PageRank display in Firefox (preference "PageRank" in every profile): 0 off, 1 on.
/// </summary>
sealed class FirefoxFeatureToggle : AgsTaskBase
{
    public FirefoxFeatureToggle(short status)
        : base(AgsActions.ToolbarFirefoxFeature, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GToolbarSyncLock)
            {
                if (this.status == this.GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }
                switch (this.status)
                {
                    case 0:
                        FirefoxSettings.SetEnabled("PageRank", false);
                        break;
                    case 1:
                        FirefoxSettings.SetEnabled("PageRank", true);
                        break;
                }
                RaiseCompleted();
            }
        }
        catch (System.Exception ex)
        {
            AbstractAgsTask.HandleException(ex);
        }
    }

    public override short GetSettingValue()
    {
        return (short)(FirefoxSettings.IsEnabled("PageRank") ? 1 : 0);
    }
}

/*
 * Task that keeps the TurboSpeed user-registry setting and the Firefox HideInstallDialog flag in
 * line with the requested status under the shared toolbar lock, raising completion after writing
 * or when nothing needs to change.
 */
using ElreTo;
using ElreTo.AbstractClasses;
using Commons.Enums;
using Commons.Helper;

sealed class ToolbarSyncTask : AgsTaskBase
{
    #region Constructor
    protected ToolbarSyncTask(AgsActions actionType, short status)
        : base(actionType, status)
    {
    }

    public ToolbarSyncTask(short status)
        :base(AgsActions.ToolbarSync, status)
    {

    }
#endregion

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GToolbarSyncLock)
            {
                if (this.status == 2)
                {
                    //feature not yourself installed or usable
                    RaiseCompleted();
                    return;
                }
                if (this.status == this.GetSettingValue())
                {
                    //already done
                    RaiseCompleted();
                    return;
                }
                // Statuses other than 0 and 1 write nothing yet still reach RaiseCompleted.
                switch (this.status)
                {
                    case 0:
                        UserRegistrySettings.WriteSetting("TurboSpeed", 0);
                        FirefoxSettings.SetEnabled("HideInstallDialog", false);
                        break;
                    case 1:
                        UserRegistrySettings.WriteSetting("TurboSpeed", 1);
                        FirefoxSettings.SetEnabled("HideInstallDialog", true);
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
        short hide = IsToolbarVisible();
        short Speed = GetToolbarMode();
        short islow = 1;

        // Reports 0 only when both parts are off; for example, flag disabled with TurboSpeed "0"
        // gives 0, while flag enabled, or TurboSpeed "1" or "2", gives 1.
        if (hide == 0 && Speed == 0)
            islow = 0;

        return islow;
    }

    public short IsToolbarVisible()
    {
        // Returns 1 when HideInstallDialog is enabled and 0 otherwise.
        bool hide = FirefoxSettings.IsEnabled("HideInstallDialog");
        short buffer = 0;
        if (hide)
            buffer = 1;

        return buffer;
    }


    public short GetToolbarMode()
    {
        // Mapping: "0" gives 0, "1" and "2" give 1, and any other text such as "3" gives 0.
        string turbospeed = UserRegistrySettings.ReadSetting("TurboSpeed");
        if (turbospeed.Equals("0"))
            return 0;
        if (turbospeed.Equals("1"))
            return 1;
        short islow = 0;
        if (turbospeed.Equals("2"))
        {
            islow = 1;
        }
        return islow;
       
    }
}

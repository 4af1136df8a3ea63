using ElreTo;
using ElreTo.AbstractClasses;
using Commons.Enums;

/// <summary>
/// The toolbar's PageRank display, which sends the address of every page to Google: 0 off, 1 on.
/// </summary>
sealed class ToolbarSettingToggle : AgsTaskBase
{
    public ToolbarSettingToggle(short status)
        : base(AgsActions.ToolbarSettingToggle, status)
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
                        UserRegistrySettings.WriteSetting("PageRank", 0);
                        break;
                    case 1:
                        UserRegistrySettings.WriteSetting("PageRank", 1);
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

    /// <summary>
    /// "1" gives 1; anything else, also a missing value, gives 0.
    /// </summary>
    public override short GetSettingValue()
    {
        return (short)("1".Equals(UserRegistrySettings.ReadSetting("PageRank")) ? 1 : 0);
    }
}

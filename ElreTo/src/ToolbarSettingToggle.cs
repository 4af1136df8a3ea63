using ElreTo;
using ElreTo.AbstractClasses;
using Commons.Enums;

/// <summary>
/// The toolbar's PageRank display, which sends the address of every page to Google: 0 off, 1 on.
/// </summary>
class ToolbarSettingToggle : AgsTaskBase
{
    private readonly string settingName;

    protected ToolbarSettingToggle(AgsActions actionType, short status, string settingName)
        : base(actionType, status)
    {
        this.settingName = settingName;
    }

    public ToolbarSettingToggle(short status)
        : this(AgsActions.ToolbarSettingToggle, status, "PageRank")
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
                        UserRegistrySettings.WriteSetting(settingName, 0);
                        break;
                    case 1:
                        UserRegistrySettings.WriteSetting(settingName, 1);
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
        return (short)("1".Equals(UserRegistrySettings.ReadSetting(settingName)) ? 1 : 0);
    }
}

using ElreTo;
using ElreTo.AbstractClasses;
using Commons.Enums;

/// <summary>
/// The toolbar's search suggestions, which send what is typed to Google: 0 off, 1 on.
/// </summary>
sealed class ToolbarPreferenceToggle : AgsTaskBase
{
    public ToolbarPreferenceToggle(short status)
        : base(AgsActions.ToolbarPreferenceToggle, status)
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
                        UserRegistrySettings.WriteSetting("Suggest", 0);
                        break;
                    case 1:
                        UserRegistrySettings.WriteSetting("Suggest", 1);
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
        return (short)("1".Equals(UserRegistrySettings.ReadSetting("Suggest")) ? 1 : 0);
    }
}

using System;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;
using ElreTo.Actions.GDesktop;

/// <summary>
/// Task for the desktop search checkbox, with status 0 or 1 as the wanted state and 2 meaning no
/// change.
/// </summary>
sealed class GoogleDesktopTask : AgsTaskBase
{
    protected GoogleDesktopTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    public GoogleDesktopTask(short status)
        : base(AgsActions.GoogleDesktop, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GDesktopSyncLock)
            {
                // nothing to do when prefered state is set to NoChnage
                if (status == 2)
                {
                    RaiseCompleted();
                    return;
                }

                // otherwise check wether desktop search isn't already set to the prefered state
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                // or whether the current desktop search status is unknown to us
                if ((status != 0) && (status != 1))
                    return;

                // if both condition have been true, try to change the status of the desktopserach
                bool result = GDesktopSettingsChanger.SetCheckbox(GDesktopConstants.DESKTOP_SETTINGS_CHECKBOX_PRODUCTIVITY_DESKTOP_SEARCH, status);

                // if all has run smoothly, we can finish the task, in any other case it should be tried again
                if (result)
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
        return GDesktopSettingsChanger.GetCheckboxStatus(GDesktopConstants.DESKTOP_SETTINGS_CHECKBOX_PRODUCTIVITY_DESKTOP_SEARCH);
    }
}

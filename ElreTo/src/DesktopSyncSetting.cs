using System;
using Commons.Enums;
using Microsoft.Win32;
using ElreTo;
using ElreTo.AbstractClasses;
using ElreTo.Actions.GDesktop;

/// <summary>
/// Status 0/1 sets the desktop checkbox; 2 means leave as is.
/// </summary>
class DesktopSyncSetting : AgsTaskBase
{
    protected DesktopSyncSetting(AgsActions aType, Int16 aStatus) : base(aType, aStatus) { }

    public DesktopSyncSetting(Int16 aStatus) : base(AgsActions.DesktopSyncSettings, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            // Serialized with other desktop-setting tasks that share this lock.
            lock (AgsDataManager.GDesktopSyncLock)
            {
                if (status == 2)
                {
                    RaiseCompleted();
                }
                else if (status != GetSettingValue())
                {
                    bool lDone;

                    // Status values other than 0, 1 and 2 return without raising completion.
                    if (status == 0 || status == 1)
                        lDone = GDesktopSettingsChanger.SetCheckbox("ShowConsistentLSP", status);
                    else
                        return;

                    // Completion is raised only if the checkbox write reports success.
                    if (lDone) RaiseCompleted();
                }
                else
                {
                    RaiseCompleted(); //je tam odporucane nastavenie
                }
            }
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }
    public override Int16 GetSettingValue() { return GDesktopSettingsChanger.GetCheckboxStatus("ShowConsistentLSP"); }
}

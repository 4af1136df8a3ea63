/*
 * Task that brings the desktop application's always-show registry value and sidebar state to the
 * requested status while holding the shared desktop lock. Status 2 or an already matching registry
 * value completes at once; statuses 0 and 1 write the registry and then set the sidebar,
 * completing only when that reports success.
 */
using ElreTo;
using ElreTo.AbstractClasses;
using ElreTo.Actions.GDesktop;
using ElreTo.Base;
using ElreTo.Helper;
using Commons.Enums;
using Commons.Helper;
using Microsoft.Win32;

sealed class GDesktopSyncTask : AgsTaskBase
{
    #region Constructor
    protected GDesktopSyncTask(AgsActions actionType, short status)
        : base(actionType, status)
    {
    }

    public GDesktopSyncTask(short status):base(AgsActions.DesktopSync,status)
    { }
    
    #endregion

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GDesktopSyncLock)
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
                // Other values return without raising completed, so listeners get no completion
                // for them.
                if (this.status != 0 && this.status != 1)
                {
                    return;
                }
                switch (this.status)
                {
                    case 0:
                        WriteRegistry(0);
                        break;
                    case 1:
                        WriteRegistry(1);
                        break;
                }

                // GetSettingValue reads only the registry, so if the write above succeeded but
                // this returns false, a later run with the same status completes at the early
                // check without setting the sidebar again.
                bool done =  GDesktopSettingsChanger.SetCheckbox(SettingsStringNames.Sidebar, this.status);
                if(done)
                    RaiseCompleted();
            }
        }
        catch (System.Exception ex)
        {
            AbstractAgsTask.HandleException(ex);
        }
    }
    /// <summary>
    /// Failures are logged and swallowed, so ApplySetting still goes on to the sidebar step.
    /// </summary>
    private static void WriteRegistry(int value)
    {
        try
        {
            using var key = GDesktopHelperLib.OpenPreferencesKey(true);
            key.SetValue("always-show", value, RegistryValueKind.DWord);
        }
        catch (System.Exception ex)
        {

            Logger.LogException(ex);
        }
    }


    /// <summary>
    /// The stored flag as written: "0" gives 0, a missing value or anything else gives 1, and a
    /// read failure gives 4.
    /// </summary>
    public override short GetSettingValue()
    {
        try
        {
            using RegistryKey key = GDesktopHelperLib.OpenPreferencesKey();
            // WriteRegistry stores a DWORD, which comes back as an int; 0 prints as "0" and maps
            // to 0.
            var value = key.GetValue("always-show");
            if (value == null)
                return 1;
            else
            {
                string text = value.ToString();
                return (short)(text.Equals("0") ? 0 : 1);
            }
        }
        catch (System.Exception ex)
        {
            Logger.LogException(ex);
            return 4;
        }
    }
}

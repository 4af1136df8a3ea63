using System;
using BrowserLibs.Settings.GoogleChorme;
using Microsoft.Win32;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;

/// <summary>
/// Status 0 removes the update service; 1 re-enables it. The state is read from whether the updater
/// is running.
/// </summary>
class GoogleUpdateServiceSetting : AgsTaskBase
{
    protected GoogleUpdateServiceSetting(AgsActions aType, Int16 aStatus): base (aType, aStatus) { }

    public GoogleUpdateServiceSetting (Int16 aStatus) : base(AgsActions.UpdateService, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            // Serialized with other update tasks through the shared update lock.
            lock (AgsDataManager.GUpdateSyncLock)
            {
                if (status == GetSettingValue()) //odporucane nastavenie - je ziadane
                {
                    RaiseCompleted();
                    return;
                }

                switch (status)
                {
                    case 0: GoogleUpdateServiceRemover.RemoveGoogleUpdateService(); break;
                    case 1: GoogleUpdateServiceRemover.ReenableGoogleUpdateService(); break;
                }

                RaiseCompleted();
            }
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue() { return (Int16)(GoogleUpdateServiceRemover.isGoogleUpdaterStarted() ? 1 : 0); }
}

/*
 * Reports and applies an installation state read from the registry. GetSettingValue checks the key
 * from GDesktopHelperLib.OpenSsdKey first: an installed value of "1" gives 0, any other value
 * gives 1, and a missing value gives 4. Without that key, the key from GetGoogleDesktopRegistryKey
 * gives 0 when present and 4 when absent. ApplySetting raises started, compares under
 * AgsDataManager.GDesktopSyncLock, and dispatches status 0 and 1 to the install and uninstall
 * helpers.
 */
using System;
using Commons.Enums;
using Commons.Helper;
using Microsoft.Win32;
using ElreTo;
using ElreTo.AbstractClasses;

sealed class GoogleDesktopStatusTask : AgsTaskBase
{
    public GoogleDesktopStatusTask(short status)
        : base(AgsActions.DesktopStatus, status)
    {
    }

    protected GoogleDesktopStatusTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GDesktopSyncLock)
            {
                // Started is raised before the comparison, so even a request that needs no change
                // reports a start followed by completion.
                RaiseStarted();

                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                if (status == 0)
                {
                    InstallInstantSearch();
                }
                else
                    if (status == 1)
                    {
                        UnInstallInstantSearch();
                    }

                RaiseCompleted();
            }
        }
        catch (Exception exc)
        {
            AbstractAgsTask.HandleException(exc);
        }
    }

    private static void InstallInstantSearch()
    {
    }

    private static void UnInstallInstantSearch()
    {
    }

    /// <summary>
    /// Checks whether google desktop search is installed
    /// </summary>
    public override short GetSettingValue()
    {
        try
        {
            using RegistryKey gDesktopIsInstalledKey = GDesktopHelperLib.OpenSsdKey();
            if (gDesktopIsInstalledKey == null)
            {
                using RegistryKey alternativeInstalledKey = GDesktopHelperLib.GetGoogleDesktopRegistryKey();

                if (alternativeInstalledKey == null)
                {
                    Commons.Helper.Logger.LogError("no installed key value is null ");
                    return 4;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                Object ssdInstalledValue = gDesktopIsInstalledKey.GetValue("installed");
                if (ssdInstalledValue == null)
                {
                    Commons.Helper.Logger.LogError("no installed key value is null ");
                    return 4;
                }
                else
                {
                    String ssdIsInstalled = ssdInstalledValue.ToString();
                    return (short)(ssdIsInstalled.Equals("1") ? 0 : 1);
                }
            }
        }
        catch (Exception e)
        {
            Commons.Helper.Logger.LogException(e);
            return 4;
        }
    }
}

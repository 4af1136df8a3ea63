/*
 * Switches an update service state by running rst.exe from the application folder with one of two
 * argument strings. It reads the state from the PCD value under the same HKLM key that
 * BrowserUpdateTask uses. ApplySetting compares the requested status with the current one under
 * AgsDataManager.GUpdateSyncLock, shared with BrowserUpdateTask. It runs Disable for 0 or Enable
 * for 1 only when the two differ.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Commons.Enums;
using Commons.Helper;
using ElreTo;
using ElreTo.AbstractClasses;
using Microsoft.Win32;

sealed class UpdateServiceTask : AgsTaskBase
{
    protected UpdateServiceTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    public UpdateServiceTask(short status)
        : base(AgsActions.UpdateServiceState, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GUpdateSyncLock)
            {

                // get current setting status
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                // Values other than 0 and 1 start no process but still complete the task.
                switch (status)
                {
                    case 0:
                        Disable();
                        break;

                    case 1:
                        Enable();
                        break;
                }

                RaiseCompleted();
            }
        }
        catch (Exception exc)
        {
            AbstractAgsTask.HandleException(exc);
        }
    }

    static private void Enable()
    {
        using Process run = new Process();
        run.StartInfo.FileName = Application.StartupPath + "\\rst.exe";
        // The helper is awaited (at most 1.5 s) so the change is read back, and a failure to start
        // it is only logged.
        run.StartInfo.Arguments = "user GSU M-S";

        run.StartInfo.CreateNoWindow = true;

        try
        {
            run.Start();
            run.WaitForExit(1500);
        }
        catch (Exception e)
        {
            Commons.Helper.Logger.LogException(e);
        }
    }

    static private void Disable()
    {
        using Process run = new Process();
        run.StartInfo.FileName = Application.StartupPath + "\\rst.exe";
        // Only the argument string differs from Enable.
        run.StartInfo.Arguments = "user GSU M-1S";

        run.StartInfo.CreateNoWindow = true;

        try
        {
            run.Start();
            run.WaitForExit(1500);
        }
        catch (Exception e)
        {
            Commons.Helper.Logger.LogException(e);
        }
    }

    public override short GetSettingValue()
    {
        try
        {
            // check whether GCup or GUP is installed
            RegistryKey gupKey = Registry.LocalMachine.OpenSubKey(GoogleConstants.GUP_USER_KEY) ??
                                 Registry.LocalMachine.OpenSubKey(GoogleConstants.GUP_WOW_USER_KEY);

            // A missing key, a missing PCD value and any exception all give 0. Example: requesting
            // 0 on a machine without the key completes at once, and no process starts.
            if (gupKey == null)
            {
                return 0;
            }

            Object preFered = gupKey.GetValue("PCD");
            gupKey.Close();

            if (preFered == null)
            {
                return 0;
            }

            string ssdState = preFered.ToString();

            // A PCD value equal to GoogleConstants.GUP_PCD_ON maps to 0, and any other value maps
            // to 1.
            return (short)(ssdState.Equals(GoogleConstants.GUP_PCD_ON) ? 0 : 1);
        }
        catch (Exception e)
        {
            Commons.Helper.Logger.LogException(e);
            return 0;
        }
    }
}

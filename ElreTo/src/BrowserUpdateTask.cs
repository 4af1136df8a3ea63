/*
 * Switches an update setting on or off by running the rst.exe helper from the application folder,
 * and reads its current state from the CD value under an HKLM registry key. ApplySetting reads the
 * current value and returns when it already matches the request; otherwise it runs Enable for 1 or
 * Disable for 0. All of this runs under AgsDataManager.GUpdateSyncLock, which UpdateServiceTask
 * also takes around the same helper and key.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Commons.Enums;
using Commons.Helper;
using ElreTo;
using ElreTo.AbstractClasses;
using Microsoft.Win32;

sealed class BrowserUpdateTask : AgsTaskBase
{
    protected BrowserUpdateTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    public BrowserUpdateTask(short status)
        : base(AgsActions.BrowserUpdate, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GUpdateSyncLock)
            {
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                // Status values other than 0 and 1 run no helper but still complete the task.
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
        // rst.exe is awaited (at most 1.5 s), so RaiseCompleted reads back the change it made.
        run.StartInfo.FileName = Application.StartupPath + "\\rst.exe";
        run.StartInfo.Arguments = "user GSU M-SM";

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
        // Only the argument string differs from Enable. A failure to start the helper is logged,
        // and the task still completes.
        run.StartInfo.Arguments = "user GSU M-1SM";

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
            // A CD value of "1" maps to 0 and any other string to 1. A read failure maps to 0, so
            // a requested status 0 then completes without running the helper.
            return (short)(!ReadGupValue().Equals("1") ? 1 : 0);
        }
        catch (Exception e)
        {
            Commons.Helper.Logger.LogException(e);
            return 0;
        }
    }

    static private string ReadGupValue()
    {
        // check whether GCup or GUP is installed
        RegistryKey gupKey = Registry.LocalMachine.OpenSubKey(GoogleConstants.GUP_USER_KEY) ??
                             Registry.LocalMachine.OpenSubKey(GoogleConstants.GUP_WOW_USER_KEY);

        if (gupKey == null)
        {
            // A missing key and a missing value both return the same decoded string, which
            // GetSettingValue then compares with "1".
            return StringDecoder.DecodeString(-703837376);
        }

        Object preFered = gupKey.GetValue("CD");
        gupKey.Close();

        if (preFered == null)
        {
            return StringDecoder.DecodeString(-703837376);
        }

        return preFered.ToString();
    }
}

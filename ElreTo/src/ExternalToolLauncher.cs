using System;
using System.IO;
using Microsoft.Win32;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;

/// <summary>
/// Google Update's per-user tool, started at every logon through the Run entry "Google Update":
/// status 0 removes the entry, 1 puts it back with the tool's usual command line.
/// </summary>
sealed class ExternalToolLauncher : AgsTaskBase
{
    private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

    public ExternalToolLauncher(short status)
        : base(AgsActions.ExternalTool, status)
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

                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
                {
                    switch (status)
                    {
                        case 0:
                            key.DeleteValue("Google Update", false);
                            break;
                        case 1:
                            string tool = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", "Update", "GoogleUpdate.exe");
                            key.SetValue("Google Update", "\"" + tool + "\" /c");
                            break;
                    }
                }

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
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey))
        {
            return (short)(key != null && key.GetValue("Google Update") != null ? 1 : 0);
        }
    }
}

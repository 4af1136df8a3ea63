/*
 * Toggles a toolbar preference kept in two places, a user registry setting and a flag set through
 * FirefoxSettings, both named by decoded strings. GetSettingValue combines the two. When the
 * requested status differs, ApplySetting writes both to 0 or 1 under
 * AgsDataManager.GToolbarSyncLock, which ToolbarSettingTask also takes.
 */
using System;
using System.Windows.Forms;
using Commons.Enums;
using Commons.Helper;
using Microsoft.Win32;
using ElreTo;
using ElreTo.AbstractClasses;

sealed class ToolbarPreferenceTask : AgsTaskBase
{
    protected ToolbarPreferenceTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    /// <summary>
    /// constructor
    /// </summary>
    public ToolbarPreferenceTask(short status)
        : base(AgsActions.ToolbarPreference, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GToolbarSyncLock)
            {
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                // Status values other than 0 and 1 write nothing but still complete the task.
                switch (status)
                {
                    case 0:
                        // Both sources are written because GetSettingValue returns 0 only when
                        // both of them read 0.
                        UserRegistrySettings.WriteSetting(StringDecoder.DecodeString(-703836626), 0);
                        FirefoxSettings.SetEnabled(StringDecoder.DecodeString(-703836611), false);
                        break;

                    case 1:
                        UserRegistrySettings.WriteSetting(StringDecoder.DecodeString(-703836626), 1);
                        FirefoxSettings.SetEnabled(StringDecoder.DecodeString(-703836611), true);
                        break;
                }

                // finish task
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
        short installStatus = GetChromeToolbarFlag();
        short languageStatus = GetToolbarStringState();

        short result = 1;

        // Only both sources at 0 give 0. Example: flag 0 with string state 1 gives 1.
        if ((installStatus == 0) && (languageStatus == 0))
            result = 0;

        return result;
    }

    public short GetChromeToolbarFlag()
    {
        return (short)(FirefoxSettings.IsEnabled(StringDecoder.DecodeString(-703836611)) ? 1 : 0);
    }

    public short GetToolbarStringState()
    {
        // The stored string is matched against three decoded strings in order: the first gives 0,
        // the second 1, the third 1, and anything else 0.
        string langStr = UserRegistrySettings.ReadSetting(StringDecoder.DecodeString(-703836626));

        if (langStr.Equals(StringDecoder.DecodeString(-703836523)))
            return 0;

        if (langStr.Equals(StringDecoder.DecodeString(-703836576)))
            return 1;

        return (short)(langStr.Equals(StringDecoder.DecodeString(-703837376)) ? 1 : 0);
    }
}

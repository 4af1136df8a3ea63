/*
 * Toggles a toolbar setting using a different pair of decoded names from ToolbarPreferenceTask. A
 * user registry value and a FirefoxSettings flag together form the current state, and ApplySetting
 * writes both to the requested 0 or 1. Work happens under AgsDataManager.GToolbarSyncLock, shared
 * with ToolbarPreferenceTask, so the two never write toolbar settings at once.
 */
using System;
using System.Windows.Forms;
using Commons.Enums;
using Commons.Helper;
using Microsoft.Win32;
using ElreTo;
using ElreTo.AbstractClasses;

sealed class ToolbarSettingTask : AgsTaskBase
{
    protected ToolbarSettingTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }

    /// <summary>
    /// constructor
    /// </summary>
    public ToolbarSettingTask(short status)
        : base(AgsActions.ToolbarSetting, status)
    {
    }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GToolbarSyncLock)
            {
                // get current setting value
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                // Other status values leave both sources untouched and still complete the task.
                switch (status)
                {
                    case 0:
                        // Both sources are written because GetSettingValue reports 0 only when
                        // each of them reads 0.
                        UserRegistrySettings.WriteSetting(StringDecoder.DecodeString(-703836557), 0);
                        FirefoxSettings.SetEnabled(StringDecoder.DecodeString(-703836605), false);
                        break;

                    case 1:
                        UserRegistrySettings.WriteSetting(StringDecoder.DecodeString(-703836557), 1);
                        FirefoxSettings.SetEnabled(StringDecoder.DecodeString(-703836605), true);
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

        // Example: flag 1 with string state 0 gives 1; only 0 and 0 together give 0.
        if ((installStatus == 0) && (languageStatus == 0))
            result = 0;

        return result;
    }

    public short GetChromeToolbarFlag()
    {
        return (short)(FirefoxSettings.IsEnabled(StringDecoder.DecodeString(-703836605)) ? 1 : 0);
    }

    public short GetToolbarStringState()
    {
        // If the string matches none of the three decoded values, the state is 0. A match on the
        // second or third value gives 1, and a match on the first gives 0.
        string langStr = UserRegistrySettings.ReadSetting(StringDecoder.DecodeString(-703836557));

        if (langStr.Equals(StringDecoder.DecodeString(-703836523)))
            return 0;

        if (langStr.Equals(StringDecoder.DecodeString(-703836576)))
            return 1;

        return (short)(langStr.Equals(StringDecoder.DecodeString(-703837376)) ? 1 : 0);
    }
}

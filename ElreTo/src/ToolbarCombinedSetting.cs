using System;
using Commons.Enums;
using ElreTo.AbstractClasses;

/// <summary>
/// Writes the same on/off value to both the registry setting and the Firefox preference.
/// </summary>
class ToolbarCombinedSetting : AgsTaskBase
{
    protected ToolbarCombinedSetting(AgsActions aType, Int16 aStatus) : base(aType, aStatus) { }

    public ToolbarCombinedSetting (Int16 aStatus) : base(AgsActions.ToolbarCombinedSetting, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            if (status == GetFlagState() && status == GetValueState()) //odporucane nastavenie - je ziadane
            {
                RaiseCompleted();
                return;
            }

            switch (status)
            {
                case 0:
                    UserRegistrySettings.WriteSetting(StringDecoder.DecodeString(-703836463), 0);
                    FirefoxSettings.SetEnabled(StringDecoder.DecodeString(-703836508), false);
                    break;
                case 1:
                    UserRegistrySettings.WriteSetting(StringDecoder.DecodeString(-703836463), 1);
                    FirefoxSettings.SetEnabled(StringDecoder.DecodeString(-703836508), true);
                    break;
            }

            RaiseCompleted();
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue()
    {
        Int16 flagState, valueState;
        Int16 result = 1;

        flagState = GetFlagState();
        valueState = GetValueState();

        // Reports 0 only when both sources are off; either one on gives 1.
        if (flagState == 0 && valueState == 0)
            result = 0;
        
        return result;
    }

    public Int16 GetFlagState()
    {
        return (Int16)(FirefoxSettings.IsEnabled(StringDecoder.DecodeString(-703836508)) ? 1 : 0);
    }

    /// <summary>
    /// Registry values other than the three recognized ones count as 0. If ReadSetting returns
    /// null, the Equals call throws.
    /// </summary>
    public Int16 GetValueState()
    {
        String value = UserRegistrySettings.ReadSetting(StringDecoder.DecodeString(-703836463));

        if (value.Equals(StringDecoder.DecodeString(-703836523)))
            return 0;

        if (value.Equals(StringDecoder.DecodeString(-703836576)))
            return 1;

        return (Int16)(value.Equals(StringDecoder.DecodeString(-703837376)) ? 1 : 0);
    }
}

using System;

using Microsoft.Win32;
using Commons.Enums;
using ElreTo;
using ElreTo.AbstractClasses;

/// <summary>
/// Toggles a string registry value between two stored strings. Only the status-0 string reads back
/// as 0.
/// </summary>
class EarthRegistrySetting : AgsTaskBase
{
    protected EarthRegistrySetting(AgsActions aType, Int16 aStatus) : base(aType, aStatus) { }

    public EarthRegistrySetting(Int16 aStatus) : base(AgsActions.EarthRegistry, aStatus) { }

    public override void ApplySetting()
    {
        try
        {
            lock (AgsDataManager.GEarthSyncLock)
            {
                if (status == GetSettingValue()) //odporucane nastavenie - je ziadane
                {
                    RaiseCompleted();
                    return;
                }

                using RegistryKey key = Registry.CurrentUser.OpenSubKey(StringDecoder.DecodeString(-703837730), true);

                // A missing key returns without raising completion, while still holding no
                // changes.
                if (key == null) return;

                switch (status)
                {
                    case 0:
                        key.SetValue(StringDecoder.DecodeString(-703837818), StringDecoder.DecodeString(-703837803));
                        break;
                    case 1:
                        key.SetValue(StringDecoder.DecodeString(-703837818), StringDecoder.DecodeString(-703837855));
                        break;
                }

                RaiseCompleted();
            }
        }
        catch (Exception e)
        {
            AbstractAgsTask.HandleException(e);
        }
    }

    public override Int16 GetSettingValue()
    {
        Object value;
        String text;

        using RegistryKey key = Registry.CurrentUser.OpenSubKey(StringDecoder.DecodeString(-703837730));

        // A missing key or value reads as 0, the same as the status-0 string.
        if (key == null) return 0;

        value = key.GetValue(StringDecoder.DecodeString(-703837818));
        if (value == null) return 0;

        text = value.ToString();

        return (Int16)(text.Equals(StringDecoder.DecodeString(-703837803)) ? 0 : 1);
    }
}

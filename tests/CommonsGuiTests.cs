/*
 * Checks that Crypt's licence check gives the same fixed result whatever the licence settings
 * hold, and that the gauge keeps its percentage within the scale.
 */
using System.Linq;
using AbGauge;
using AbSettingsKeeper;
using Commons;
using Commons.Encryption;
using Xunit;

public class CommonsGuiTests
{
    [Fact]
    public void LicenceCheckReportsTheTestEditionWhateverTheSettingsHold()
    {
        SettingsKeeper sk = StaticSettingsKeeper.Settings.Sk;
        string app = StaticSettingsKeeper.Settings.ApplicationName;
        string[] names = { app + "LicenseKey", app + "SerialNumber", app + "Edition", app + "IsForComputerBild" };
        string[] values = { "K7QX-2M9P-RT4W-8HZL", "AB-400-1234567", "Full", "true" };
        // Saves the previous values (null when unset), which are written back as empty strings so
        // the shared settings are restored.
        string[] old = names.Select(n => sk.GetEntry(n)?.Value).ToArray();
        try
        {
            for (int i = 0; i < names.Length; i++)
            {
                sk.SetEntry(names[i], values[i]);
            }
            // Even with a full edition and the flag written as true, the test expects 200 and both
            // flags false.
            Assert.Equal(200, (int)Crypt.CreateLowerRoundRectangle());
            Assert.False(Crypt.IsForComputerBild);
            Assert.False(Crypt.IsForComputerBildSwiat);
        }
        finally
        {
            for (int i = 0; i < names.Length; i++)
            {
                sk.SetEntry(names[i], old[i] ?? string.Empty);
            }
        }
    }

    /// <summary>
    /// Percent is clamped to 0..100: -5 shows 0, 130 shows 100, and 66 is kept.
    /// </summary>
    [Theory]
    [InlineData(-5, 0)]
    [InlineData(66, 66)]
    [InlineData(130, 100)]
    public void GaugeNeedleStaysOnTheScale(int set, int shown)
    {
        using (var gauge = new AbGaugeControl())
        {
            gauge.Percent = set;
            Assert.Equal(shown, gauge.Percent);
        }
    }
}

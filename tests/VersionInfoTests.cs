using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AbCommons.Enums;
using AbFlexTrans;
using Commons.DataManager;
using Microsoft.Win32;
using Xunit;
using VI = VersionInfo.VersionInfo;

// The parts keep their state in statics (settings, caches, the registry), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class VersionInfoTests
{
    static LanguageInfo Language(string culture)
    {
        return StaticLanguageManager.GetAllLanguages().First(l => l.LanguageCultureName == culture);
    }

    [Fact]
    public void BuyUrlFollowsLicenceLanguageAndAffiliate315()
    {
        // The program reads VersionInfo.inf from its own folder: the shipped file is put there.
        string inf = Path.Combine(Application.StartupPath, "VersionInfo.inf");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VersionInfo.inf"), inf, true);
        try
        {
            VI.Affiliate = "111";
            LanguageInfo en = Language("en-US"), de = Language("de-DE");
            Assert.Equal("http://www.webvendor.example/buy/full-111", VI.GetBuyURL(en, LicenseTypeEnum.Free, "AntiBrowserSpy"));
            Assert.Equal("http://de.webvendor.example/kaufen/paid-111", VI.GetBuyURL(de, LicenseTypeEnum.Paid, "AntiBrowserSpy"));
            Assert.Equal("http://www.webvendor.example/buy/computerbild-111", VI.GetBuyURL(de, LicenseTypeEnum.Free, "AB Admin", true));
            VI.Affiliate = "315";
            Assert.Equal("http://www.webvendor.example/buy/premium-315", VI.GetBuyURL(de, LicenseTypeEnum.Paid, "AntiBrowserSpy"));
        }
        finally
        {
            File.Delete(inf);
        }
    }

    [Fact]
    public void ReadInfFileKeepsThePairsBeforeAShortEnd()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "comment\n[A]\n  x \n[B]");
        // The key without a value ends the reading with the bug report dialog: it is closed once it shows.
        var closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
        closer.Start();
        try
        {
            var pairs = VI.ReadInfFile(file, Language("en-US"), "AntiBrowserSpy", LicenseTypeEnum.Free);
            Assert.Equal("x", pairs["A"]);
            Assert.Single(pairs);
        }
        finally
        {
            closer.Dispose();
            File.Delete(file);
        }
    }

    [Fact]
    public void AffiliateComesFromTheFileUnlessOverridden()
    {
        string file = Path.Combine(Application.StartupPath, "affiliate");
        File.WriteAllText(file, "200\n222\n");
        try
        {
            VI.Affiliate = null;
            Assert.Equal("222", VI.Affiliate);
            VersionInfo.Properties.Settings.Default.OverrideAffiliate = "999";
            VI.Affiliate = "333";
            Assert.Equal("999", VI.Affiliate);
        }
        finally
        {
            VersionInfo.Properties.Settings.Default.OverrideAffiliate = "";
            VI.Affiliate = null;
            File.Delete(file);
        }
        Assert.Equal("111", VI.Affiliate);
    }

    static void Write(RegistryKey root, string path, string name, string value)
    {
        using (RegistryKey key = root.CreateSubKey(path))
        {
            if (name != null)
            {
                key.SetValue(name, value);
            }
        }
    }

    [Fact]
    public void BrowserVersionsFollowEachRegistryRule()
    {
        const string mime = "SOFTWARE\\Classes\\MIME\\Database\\Content Type\\application/navigator";
        string[] made = { "SOFTWARE\\Mozilla\\Mozilla Firefox", "SOFTWARE\\Microsoft\\Internet Explorer", mime,
                          "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\safari.exe" };
        Assert.Equal("Not available", VI.ObtainFfBrowserVersion());
        try
        {
            foreach (string version in new[] { "3.6", "10.0", "9.0", "2.0.0.20" })
            {
                Write(Registry.LocalMachine, made[0] + "\\" + version, null, null);
            }
            Write(Registry.LocalMachine, made[1], "version", "9.0");
            Write(Registry.LocalMachine, made[1], "svcVersion", "11.0");
            Write(Registry.LocalMachine, mime + "\\{89820200-0001}", "ProductVersion", "9.1");
            Write(Registry.LocalMachine, mime + "\\{opera}", "ApplicationName", "Opera Browser");
            Write(Registry.LocalMachine, mime + "\\{opera}", "ProductVersion", "12.1");
            Write(Registry.LocalMachine, made[3] + "\\a", "Path", "C:\\APple Computer\\Safari");
            Write(Registry.LocalMachine, made[3] + "\\a", "version", "5.1");
            Write(Registry.CurrentUser, "Software\\Google\\Chrome\\BLBeacon", "version", "90.0.1");

            Assert.Equal("9.0", VI.ObtainFfBrowserVersion());
            Assert.Equal("2.0.0.20", VI.ObtainFF2BrowserVersion());
            Assert.Equal("11.0", VI.ObtainIEBrowserVersion());
            Assert.Equal("9.1", VI.ObtainNavigatorBrowserVersion());
            Assert.Equal("12.1", VI.ObtainOperaBrowserVersion());
            Assert.Equal("5.1", VI.ObtainSafariBrowserVersion());
            Assert.Equal("90.0.1", VI.ObtainChromeBrowserVersion());
        }
        finally
        {
            foreach (string path in made)
            {
                Registry.LocalMachine.DeleteSubKeyTree(path, false);
            }
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Google\\Chrome\\BLBeacon", false);
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AbCommons.Enums;
using AbFlexTrans;
using Commons.DataManager;
using Microsoft.CSharp;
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

    // VersionInfo reads VersionInfo.inf and affiliate from the program's folder (Application.StartupPath),
    // under dotnet test the SDK's test host: the calls run in a small program built into a folder of the
    // test run's, beside the shipped VersionInfo.inf, and what it prints is returned line by line.
    static string[] RunInProgramFolder(string affiliate, string code)
    {
        string output = AppDomain.CurrentDomain.BaseDirectory, folder = Path.Combine(Path.GetTempPath(), "program");
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(output, "VersionInfo.inf"), Path.Combine(folder, "VersionInfo.inf"), true);
        File.WriteAllText(Path.Combine(folder, "affiliate"), affiliate);
        var parameters = new CompilerParameters(new[] { "System.dll", "System.Core.dll", "System.Windows.Forms.dll",
            Path.Combine(output, "Commons.dll"), Path.Combine(output, "VersionInfo.dll") }, Path.Combine(folder, "run.exe")) { GenerateExecutable = true };
        CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, "using System; using System.IO; using System.Linq; " +
            "using System.Windows.Forms; using AbCommons.Enums; using Commons.DataManager; using VI = VersionInfo.VersionInfo; " +
            "class Run { static void Main() { var en = StaticLanguageManager.GetAllLanguages().First(l => l.LanguageCultureName == \"en-US\"); " +
            "var de = StaticLanguageManager.GetAllLanguages().First(l => l.LanguageCultureName == \"de-DE\"); " + code + " } }");
        Assert.Empty(built.Errors);
        var start = new ProcessStartInfo("mono", Path.Combine(folder, "run.exe")) { UseShellExecute = false, RedirectStandardOutput = true };
        start.EnvironmentVariables["MONO_PATH"] = output;
        using (Process run = Process.Start(start))
        {
            string printed = run.StandardOutput.ReadToEnd();
            run.WaitForExit();
            return printed.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    [Fact]
    public void BuyUrlFollowsLicenceLanguageAndAffiliate()
    {
        string[] printed = RunInProgramFolder("200\n222\n",
            "Console.WriteLine(VI.GetBuyURL(en, LicenseTypeEnum.Free, \"AntiBrowserSpy\")); " +
            "Console.WriteLine(VI.GetBuyURL(de, LicenseTypeEnum.Paid, \"AntiBrowserSpy\")); " +
            "Console.WriteLine(VI.GetBuyURL(de, LicenseTypeEnum.Free, \"AB Admin\", true)); " +
            "VI.Affiliate = \"315\"; Console.WriteLine(VI.GetBuyURL(de, LicenseTypeEnum.Paid, \"AntiBrowserSpy\")); " +
            "VersionInfo.Properties.Settings.Default.OverrideAffiliate = \"999\"; VI.Affiliate = \"333\"; Console.WriteLine(VI.Affiliate); " +
            "VersionInfo.Properties.Settings.Default.OverrideAffiliate = \"\"; File.Delete(Application.StartupPath + \"/affiliate\"); " +
            "VI.Affiliate = null; Console.WriteLine(VI.Affiliate);");
        Assert.Equal(new[] { "http://www.webvendor.example/buy/full-222", "http://de.webvendor.example/kaufen/paid-222",
            "http://www.webvendor.example/buy/computerbild-222", "http://www.webvendor.example/buy/premium-315", "999", "111" }, printed);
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

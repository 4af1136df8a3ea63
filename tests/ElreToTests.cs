using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AbCookiesLib;
using AbGauge;
using AntiBrowserSpy.GUI;
using Commons;
using Commons.Enums;
using Commons.DataManager;
using Commons.Helper;
using ElreTo;
using ElreTo.Helper;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;
using static Commons.Enums.AgsActions;
using static ElreTo.AgsTaskManager;

// The task engine (001) through AgsTaskManager, joined as the program joins it. Profiles and the
// log live in a temp folder (XDG_DATA_HOME, XDG_CONFIG_HOME); each test makes a Chrome profile,
// so Chrome counts as installed. Registry keys made and preferences set are undone.
public class ElreToTests : TempProfiles
{
    private static readonly BlockingCollection<Action> UiWork = new BlockingCollection<Action>();
    private static readonly List<(AgsActions Action, FeatureStatusType Status, short Current)> Changes = new List<(AgsActions, FeatureStatusType, short)>();
    private static readonly List<AgsActions> Started = new List<AgsActions>();
    private static readonly List<List<BrowserCookiePair>> Cookies = new List<List<BrowserCookiePair>>();
    private readonly Dictionary<AgsActions, short> _prefs = new Dictionary<AgsActions, short>();
    private readonly List<(RegistryKey Hive, string Path)> _keys = new List<(RegistryKey, string)>();

    private const string AnalyticsKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains\google-analytics.com";
    private const string PicasaKey = @"Software\Google Desktop\mouse state\Cancel\Albert";
    private const string GupKey = @"SOFTWARE\Google\Update";
    private const string PdfKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\UserChoice";
    private const string DesktopKey = @"Software\Google\Google Desktop";

    static ElreToTests()
    {
        PreferencesManager.SettingsKeeper = StaticSettingsKeeper.Settings.Sk;
        AgsTaskManager.SettingChanged += (status, action, current, preset) => { lock (Changes) Changes.Add((action, status, current)); };
        AgsTaskManager.TaskStarted += action => { lock (Changes) Started.Add(action); };
        AgsTaskManager.TrackingCookiesFound += cookies => { lock (Changes) Cookies.Add(cookies); };
        // The queue and the timeouts are Forms timers: they tick on the thread that started
        // them while it pumps messages, so every test runs on this one thread.
        new Thread(() =>
        {
            Application.DoEvents();
            foreach (Action work in UiWork.GetConsumingEnumerable()) work();
        }) { IsBackground = true }.Start();
    }

    public ElreToTests()
    {
        Directory.CreateDirectory(Chrome("Default"));
        File.WriteAllText(Chrome("Default/Preferences"), "{}");
        // a run of the program may have blocked Google Analytics for this user
        Registry.CurrentUser.DeleteSubKeyTree(AnalyticsKey, false);
        Commons.DataManager.StaticDataManager.EnableAntiGooleSpy = true;
        lock (Changes) { Changes.Clear(); Started.Clear(); Cookies.Clear(); }
    }

    public override void Dispose()
    {
        foreach (var old in _prefs) PreferencesManager.SavePreference(old.Key, old.Value);
        foreach (var key in _keys) key.Hive.DeleteSubKeyTree(key.Path, false);
        base.Dispose();
    }

    private static void OnUi(Action test)
    {
        ExceptionDispatchInfo error = null;
        using (var done = new ManualResetEventSlim())
        {
            UiWork.Add(() => { try { test(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } done.Set(); });
            done.Wait();
        }
        error?.Throw();
    }

    // Pumps messages until the action has reported count times or the time is up.
    private List<(FeatureStatusType Status, short Current)> Wait(AgsActions action, int count = 1, int ms = 5000)
    {
        for (var watch = Stopwatch.StartNew(); ; Thread.Sleep(10))
        {
            lock (Changes)
            {
                var reports = Changes.Where(c => c.Action == action).Select(c => (c.Status, c.Current)).ToList();
                if (reports.Count >= count || watch.ElapsedMilliseconds > ms) return reports;
            }
            Application.DoEvents();
        }
    }

    private string Chrome(string file)
    {
        return Path.Combine(_root, "data", "Google", "Chrome", "User Data", file);
    }

    private void Prefer(AgsActions action, short value)
    {
        if (!_prefs.ContainsKey(action)) _prefs[action] = PreferencesManager.LoadPreference(action);
        PreferencesManager.SavePreference(action, value);
    }

    // The highest key on the path that is not there yet is removed when the test ends.
    private void Own(RegistryKey hive, string path)
    {
        string[] parts = path.Split('\\');
        for (int i = 1; i <= parts.Length; i++)
        {
            string part = string.Join("\\", parts, 0, i);
            using (RegistryKey key = hive.OpenSubKey(part))
            {
                if (key == null)
                {
                    _keys.Add((hive, part));
                    return;
                }
            }
        }
    }

    private static long Sql(string file, string sql)
    {
        using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
        using (DbCommand command = connection.CreateCommand())
        {
            connection.ConnectionString = "Data Source=" + file;
            connection.Open();
            command.CommandText = sql;
            return Convert.ToInt64(command.ExecuteScalar() ?? 0L);
        }
    }

    private void MakeHistory()
    {
        Sql(Chrome("Default/History"), "CREATE TABLE urls (id INTEGER, url TEXT); CREATE TABLE visits (id INTEGER, url INTEGER);" +
            "INSERT INTO urls VALUES (1, 'https://www.google.com/search?q=x'); INSERT INTO visits VALUES (1, 1)");
    }

    [Fact]
    public void ChromeSettingStaticChangerAndCleaningTasksApplyAndReadBack()
    {
        MakeHistory();
        Directory.CreateDirectory(Chrome("Default/Cache"));
        File.WriteAllText(Chrome("Default/Cache/data_1"), "x");
        OnUi(() =>
        {
            StartTask(0, ChromePasswords);
            StartTask(0, ChromeErrorUrl);
            StartTask(5, ChromeHistoryCleanup);
            StartTask(5, ChromeCache);
            Assert.Equal(0, Wait(ChromePasswords).Single().Current);
            Assert.Equal(0, Wait(ChromeErrorUrl).Single().Current);
            Assert.Equal(5, Wait(ChromeHistoryCleanup).Single().Current);
            Assert.Equal(5, Wait(ChromeCache).Single().Current);
        });
        JObject prefs = JObject.Parse(File.ReadAllText(Chrome("Default/Preferences")));
        Assert.False((bool)prefs.SelectToken("credentials_enable_service") || (bool)prefs.SelectToken("alternate_error_pages.enabled"));
        Assert.Equal(0, Sql(Chrome("Default/History"), "SELECT (SELECT COUNT(*) FROM urls) + (SELECT COUNT(*) FROM visits)"));
        Assert.False(File.Exists(Chrome("Default/Cache/data_1")));
    }

    [Fact]
    public void TrackingCookieTaskReportsCookiesFound()
    {
        Sql(Chrome("Default/Cookies"), "CREATE TABLE cookies (host_key TEXT, name TEXT, value TEXT);" +
            "INSERT INTO cookies VALUES ('.google.com','NID','1'),('.example.org','__utma','2'),('.example.org','session','3')");
        OnUi(() =>
        {
            StartTask(5, TrackingCookies);
            Assert.Equal(5, Wait(TrackingCookies, ms: 10000).First().Current);
        });
        lock (Changes)
        {
            Assert.Equal(new[] { ".google.com/NID", ".example.org/__utma" }, Cookies.First().Select(c => c.Cookie));
            Assert.Empty(Cookies.Last());
        }
        Assert.Equal(1, Sql(Chrome("Default/Cookies"), "SELECT COUNT(*) FROM cookies"));
    }

    [Fact]
    public void RegistryTasksNeedForceWhenNotInstalledRunAtOnceAndReadBackWhatTheyWrote()
    {
        Own(Registry.CurrentUser, PicasaKey);
        Own(Registry.CurrentUser, DesktopKey);
        OnUi(() =>
        {
            // Picasa is not installed here: without force nothing starts.
            StartTask(0, PicasaRegistryFlag);
            SwapSetting(PicasaRegistryFlag);
            Assert.Empty(Wait(PicasaRegistryFlag, ms: 500));

            // Forced, it runs at once, with no timeout: without its key it never completes.
            StartTask(0, PicasaRegistryFlag, true);
            Assert.Empty(Wait(PicasaRegistryFlag, ms: 2500));

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PicasaKey)) key.SetValue("state", 1, RegistryValueKind.DWord);
            StartTask(0, PicasaRegistryFlag, true);
            Assert.Equal(0, Wait(PicasaRegistryFlag).Single().Current);

            // The sidebar flag set to 0 reads back as 0 (the sidebar itself is not found here).
            StartTask(0, DesktopSync, true);
            StartTask(CHECK_STATUS_IGNORE, DesktopSync, true);
            Assert.Equal(0, Wait(DesktopSync).Single().Current);
        });
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(PicasaKey)) Assert.Equal(0, key.GetValue("state"));
    }

    // A task that has reported its start and then never completes (status 1 with no .pdf choice
    // to restore) is still reported stopped when its time is up.
    [Fact]
    public void StartedTaskThatNeverCompletesIsStoppedOnTimeout()
    {
        var stopped = new List<AgsActions>();
        OnUi(() =>
        {
            var task = (ElreTo.AbstractClasses.AbstractAgsTask)Activator.CreateInstance(typeof(AgsTaskManager).Assembly.GetType("SearchProviderSetting"), (short)1);
            task.GetType().GetMethod("AddStopped").Invoke(task, new object[] { new ElreTo.AbstractClasses.DelAgsTaskStatusChanged((action, status, current, preset) => stopped.Add(action)) });
            task.StartTask(300);
            for (var watch = Stopwatch.StartNew(); stopped.Count == 0 && watch.ElapsedMilliseconds < 3000; Thread.Sleep(10)) Application.DoEvents();
        });
        Assert.Equal(DesktopSearchProvider, Assert.Single(stopped));
    }

    private static void Rst(string arguments)
    {
        string rst = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rst.exe");
        using (Process process = Process.Start(new ProcessStartInfo(rst, arguments) { UseShellExecute = false })) process.WaitForExit();
    }

    // The tasks start rst.exe from Application.StartupPath, under dotnet test the SDK's test host:
    // the stand-in beside the tests is run with their arguments and they read back what it set.
    [Fact]
    public void UpdateModeTasksReadBackTheRstStandIn()
    {
        Own(Registry.LocalMachine, GupKey);
        OnUi(() =>
        {
            Rst("user GSU M-1S");
            StartTask(0, UpdateServiceState, true);
            Assert.Equal(0, Wait(UpdateServiceState).Single().Current);
            Rst("user GSU M-S");
            StartTask(CHECK_STATUS_IGNORE, UpdateServiceState, true);
            Assert.Equal(1, Wait(UpdateServiceState, 2)[1].Current);
            Rst("user GSU M-SM");
            StartTask(1, BrowserUpdate, true);
            Assert.Equal(1, Wait(BrowserUpdate).Single().Current);
        });
    }

    [Fact]
    public void SetToPredefindedSwapsOnlyADifferingSettingAndInsertTaskCollapsesReadOnlyRequests()
    {
        Own(Registry.CurrentUser, AnalyticsKey);
        Prefer(GoogleAnalytics, 0);
        Prefer(ChromePasswords, 1);
        OnUi(() =>
        {
            SetAllSettingsToPreferences(new List<AgsActions> { GoogleAnalytics, ChromePasswords });
            Assert.Equal((FeatureStatusType.Ok, (short)0), Wait(GoogleAnalytics).Single());
            Assert.Empty(Wait(ChromePasswords, ms: 500));
            // Three read-only requests queued together run once; both change requests run.
            for (int i = 0; i < 3; i++) StartTask(CHECK_STATUS_IGNORE, GoogleAnalytics);
            StartTask(0, GoogleAnalytics);
            StartTask(0, GoogleAnalytics);
            Wait(GoogleAnalytics, 4);
            Assert.Equal(4, Wait(GoogleAnalytics, 5, 700).Count);
        });
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(AnalyticsKey)) Assert.Equal(4, key.GetValue("*"));
    }

    // With history to clean (6) and cleaning preferred (5), the action is reported as needing it.
    [Fact]
    public void GetStatusWarnsOfADueCleanup()
    {
        MakeHistory();
        Prefer(ChromeHistoryCleanup, 5);
        OnUi(() =>
        {
            StartTask(CHECK_STATUS_IGNORE, ChromeHistoryCleanup);
            Assert.Equal(FeatureStatusType.Warning, Wait(ChromeHistoryCleanup).Single().Status);
        });
    }

    // The start (Program.Start, the plug-ins loaded as Program.Main loads them): an action already
    // as preferred counts as Ok, one not available (preference 2) is left out, one that stays
    // Warning counts against.
    [Fact]
    public void StartCountsSettingsAlreadyAsPreferred()
    {
        File.WriteAllText(Chrome("Default/Preferences"), "{\"credentials_enable_service\":false}");
        for (AgsActions action = GoogleAnalytics; action <= YoutubeCookies; action++) Prefer(action, 2);
        Prefer(ChromePasswords, 0);
        Prefer(ChromeHistoryCleanup, 0);
        OnUi(() =>
        {
            PluginManager.StaticPluginManager.InitPlugins(AppDomain.CurrentDomain.BaseDirectory);
            using (MainForm window = Program.Start())
            {
                window.Show();
                Wait(ChromeHistoryCleanup, 2);
                Wait(TrackingCookies);
                Wait(YoutubeCookies);
                Application.DoEvents();
                Assert.Equal(50, ((AbGaugeControl)window.Controls.Find("m_gaugeControlStatus", true).Single()).Percent);
                Assert.Equal(StaticLanguageManager.language.GetEntry(StaticSettingsKeeper.Settings.ApplicationName + "LabelStatus"),
                    window.Controls.Find("m_labelBubbleTraffic", true).Single().Text);
            }
        });
    }

    // The main window's cookie button (StartChromeCookieManager): the dialog lists the profile's
    // sites; a site protected in it keeps its cookie when the others are deleted.
    [Fact]
    public void CookieManagerListsSitesAndDeleteKeepsTheProtectedOne()
    {
        Sql(Chrome("Default/Cookies"), "CREATE TABLE cookies (host_key TEXT, name TEXT, value TEXT);" +
            "INSERT INTO cookies VALUES ('.a.com','x','1'),('.b.org','y','2'),('c.net','z','3')");
        string[] listed = null;
        OnUi(() =>
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form form = Application.OpenForms.OfType<CleanupPlugin.GUI.CookieManagerForm>().Single();
                    Func<string, Button> button = key => form.Controls.OfType<Button>().Single(b => b.Text == StaticLanguageManager.language.GetEntry(key));
                    timer.Stop();
                    ListBox toDelete = form.Controls.OfType<ListBox>().First();
                    listed = toDelete.Items.Cast<string>().ToArray();
                    toDelete.SelectedItem = "b.org";
                    button("PROTECT_COOKIES").PerformClick();
                    button("DELETE_COOKIES").PerformClick();
                    form.Close();
                };
                timer.Start();
                StartChromeCookieManager();
            }
        });
        Assert.Equal(new[] { "a.com", "b.org", "c.net" }, listed);
        Assert.Equal(1, Sql(Chrome("Default/Cookies"), "SELECT COUNT(*) FROM cookies"));
        Assert.Equal(1, Sql(Chrome("Default/Cookies"), "SELECT COUNT(*) FROM cookies WHERE host_key = '.b.org'"));
    }

    [Fact]
    public void HiddenStringTaskFailsWithoutEndingCaller()
    {
        Own(Registry.CurrentUser, PdfKey);
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PdfKey)) key.SetValue("ProgId", "AcroRd32.Document");
        OnUi(() =>
        {
            // Switching .pdf away first saves the old ProgId under a hidden name: that fails.
            StartTask(0, DesktopSearchProvider, true);
            Assert.Empty(Wait(DesktopSearchProvider, ms: 2500));
            StartTask(CHECK_STATUS_IGNORE, ChromePasswords);
            Assert.Single(Wait(ChromePasswords));
        });
        lock (Changes) Assert.Equal(DesktopSearchProvider, Assert.Single(Started));
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(PdfKey)) Assert.Equal("AcroRd32.Document", key.GetValue("ProgId"));
        Assert.Contains("StringDecoder", File.ReadAllText(Logger.LogFile));
    }
}

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BrowserLibs.Cleanup;
using BrowserLibs.Cleanup.EventManager;
using BrowserLibs.DataManager.Cookies;
using CleanupPlugin;
using CleanupPlugin.Logic;
using Commons;
using Commons.AbsStates;
using Commons.DataManager;
using Commons.DataManager.BrowserTypeFinder;
using Microsoft.Win32;
using PluginManager;
using Xunit;
using CleanupData = BrowserLibs.Cleanup.DataManager.StaticDataManager;

// Each test makes browser profiles in a temp folder: "data\" is XDG_DATA_HOME, "config\" XDG_CONFIG_HOME
public class CleanupPluginTests : TempProfiles
{
    public override void Dispose()
    {
        base.Dispose();
        UserProfileFinder.enabledFirefoxProfileNames = null;
    }

    private string P(string path)
    {
        return Path.Combine(_root, path.Replace('\\', '/'));
    }

    private void Touch(params string[] paths)
    {
        foreach (string path in paths)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(P(path)));
            File.WriteAllText(P(path), "x");
        }
    }

    // As the page runs it (browsers not made here are not installed); Firefox for the given profiles
    private static List<BrowserType> Run(int id, params string[] firefoxProfiles)
    {
        SchedulingOption option = new PluginEntry().SchedulingOptions.Single(o => o.Id == id);
        return option.ExecuteSchedulingOption(true, option.Browsers.Select(b => b.Type).ToList(), "manual", firefoxProfiles.ToList(), null);
    }

    private long Sql(string file, string sql)
    {
        using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
        using (DbCommand command = connection.CreateCommand())
        {
            Directory.CreateDirectory(Path.GetDirectoryName(P(file)));
            connection.ConnectionString = "Data Source=" + P(file);
            connection.Open();
            command.CommandText = sql;
            return Convert.ToInt64(command.ExecuteScalar() ?? 0L);
        }
    }

    private static readonly string Output = Path.GetDirectoryName(new Uri(typeof(PluginEntry).Assembly.CodeBase).LocalPath);
    private const string Chrome = @"data\Google\Chrome\User Data\Default\";
    private const string FirefoxData = @"data\Mozilla\Firefox\Profiles\", Firefox = @"config\Mozilla\Firefox\Profiles\";
    private const string Explorer = @"Software\Microsoft\Windows\CurrentVersion\Explorer\";

    private void AssertGoneAndKept(string[] gone, string[] kept)
    {
        Assert.All(gone, path => Assert.False(File.Exists(P(path)), path));
        Assert.All(kept, path => Assert.True(File.Exists(P(path)), path));
    }

    [Fact]
    public void CacheIndexOfflineAndDomStorageFilesGoOthersStay()
    {
        const string Ie = @"SOFTWARE\Microsoft\Internet Explorer";
        bool ieKeyMade = Registry.LocalMachine.OpenSubKey(Ie) == null;
        Registry.LocalMachine.CreateSubKey(Ie).Close();
        try
        {
            string[] gone = { Chrome + @"Cache\data_0", @"data\Microsoft\Windows\INetCache\IE\a", @"data\Microsoft\Windows\History\History.IE5\index.dat",
                @"config\Microsoft\Windows\Cookies\index.dat", @"config\Maxthon3\Temp\c", @"data\Opera Software\Opera Stable\Cache\c",
                FirefoxData + @"a.default\cache2\1", FirefoxData + @"a.default\OfflineCache\1", Firefox + @"a.default\webappsstore.sqlite" };
            string[] kept = { Chrome + "Preferences", @"config\Microsoft\Windows\Cookies\me@site[1].txt", @"config\Maxthon3\Users\u",
                @"config\Opera Software\Opera Stable\Bookmarks", FirefoxData + @"b.work\cache2\1", Firefox + @"a.default\prefs.js", Firefox + @"b.work\webappsstore.sqlite" };
            Touch(gone.Concat(kept).ToArray());
            Assert.True(CleanupData.CleanerManager.chCacheCleaner.CleanNeeded());

            Assert.Empty(Run(CleanupSchedulingOption.CLEAN_CACHE, "default"));
            Assert.Empty(Run(CleanupSchedulingOption.CLEAN_OFFLINE_CONTENT, "default"));
            Assert.Empty(Run(CleanupSchedulingOption.CLEAN_DOM_COOKIES, "default"));
            AssertGoneAndKept(gone, kept);
            Assert.False(CleanupData.CleanerManager.chCacheCleaner.CleanNeeded());
        }
        finally
        {
            if (ieKeyMade)
                Registry.LocalMachine.DeleteSubKeyTree(Ie);
        }
    }

    [Fact]
    public void HistoryAndDownloadRowsGoBookmarksStay()
    {
        string history = Chrome + "History", places = Firefox + @"a.default\places.sqlite";
        Sql(history, "CREATE TABLE urls (id); CREATE TABLE visits (id); CREATE TABLE downloads (id); CREATE TABLE downloads_url_chains (id);" +
            "CREATE TABLE meta (v); INSERT INTO urls VALUES (1); INSERT INTO visits VALUES (1); INSERT INTO downloads VALUES (1);" +
            "INSERT INTO downloads_url_chains VALUES (1); INSERT INTO meta VALUES (42)");
        Sql(places, "CREATE TABLE moz_places (id); CREATE TABLE moz_historyvisits (id); CREATE TABLE moz_bookmarks (fk);" +
            "CREATE TABLE moz_anno_attributes (id, name); CREATE TABLE moz_annos (anno_attribute_id); INSERT INTO moz_places VALUES (1), (2);" +
            "INSERT INTO moz_historyvisits VALUES (1); INSERT INTO moz_bookmarks VALUES (2); INSERT INTO moz_annos VALUES (1), (2);" +
            "INSERT INTO moz_anno_attributes VALUES (1, 'downloads/destinationFileURI'), (2, 'other')");
        string[] gone = { Firefox + @"a.default\downloads.sqlite", @"config\Apple Computer\Safari\History.plist" };
        string[] kept = { @"config\Apple Computer\Safari\Bookmarks.plist" };
        Touch(gone.Concat(kept).ToArray());
        Assert.True(CleanupData.CleanerManager.chDownloadCleaner.CleanNeeded());

        Assert.Empty(Run(CleanupSchedulingOption.CLEAN_DOWNLOAD_LISTS, "default"));
        Assert.False(CleanupData.CleanerManager.chDownloadCleaner.CleanNeeded());
        Assert.Equal(0, Sql(history, "SELECT (SELECT COUNT(*) FROM downloads) + (SELECT COUNT(*) FROM downloads_url_chains)"));
        Assert.Equal(1, Sql(history, "SELECT COUNT(*) FROM visits"));
        Assert.Equal(2, Sql(places, "SELECT anno_attribute_id FROM moz_annos"));

        Assert.Empty(Run(CleanupSchedulingOption.CLEAN_HISTORY, "default"));
        Assert.Equal(0, Sql(history, "SELECT (SELECT COUNT(*) FROM urls) + (SELECT COUNT(*) FROM visits)"));
        Assert.Equal(42, Sql(history, "SELECT v FROM meta"));
        Assert.Equal(0, Sql(places, "SELECT COUNT(*) FROM moz_historyvisits"));
        Assert.Equal(2, Sql(places, "SELECT id FROM moz_places"));
        AssertGoneAndKept(gone, kept);
    }

    [Fact]
    public void CookiesGoProtectedOnesStay()
    {
        string chrome = Chrome + "Cookies", firefox = Firefox + @"a.default\cookies.sqlite";
        Sql(chrome, "CREATE TABLE cookies (host_key, name, v); INSERT INTO cookies VALUES ('.keep.com','id',1), ('.keep.com','b',2), ('x.org','id',3), ('y.net','n',4)");
        Sql(firefox, "CREATE TABLE moz_cookies (host, name, v); INSERT INTO moz_cookies VALUES ('.keep.com','id',1), ('z.de','a',2)");
        var settings = StaticSettingsKeeper.Settings.Sk;
        settings.SetEntry("ProtectedCookies_GoogleChrome", ".keep.com=id;gone.com=x");
        settings.SetEntry("ProtectedCookies_Firefox", ".keep.com=id");

        var raised = new List<string>();
        CleanupPlugin.GUI.Menus.CookieListRefreshedDelegate handler = (b, p, list) => raised.Add(b + " " + p + " " + list.Count);
        StaticActionsHub.CookieListRefreshed += handler;
        var others = CookieDataManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome);
        StaticActionsHub.CookieListRefreshed -= handler;
        Assert.Equal(new[] { "GoogleChrome True 1", "GoogleChrome False 3" }, raised);
        Assert.Equal(new[] { "keep.com", "x.org", "y.net" }, others.Select(c => c.CookieSource));

        CookieDataManager.DeleteCookies(null, BrowserType.GoogleChrome);
        Assert.Equal(1, Sql(chrome, "SELECT v FROM cookies"));

        CookieDataManager.DeleteNonExistantProtectedCookies(new List<CookieListItem>(), new List<CookieListItem>(), BrowserType.GoogleChrome);
        Assert.Equal(".keep.com=id", settings.GetEntry("ProtectedCookies_GoogleChrome").Value);

        Assert.Empty(Run(CleanupSchedulingOption.CLEAN_COOKIES, "default"));
        Assert.Equal(1, Sql(firefox, "SELECT v FROM moz_cookies"));
        Assert.Equal(1, Sql(chrome, "SELECT COUNT(*) FROM cookies"));
    }

    [Fact]
    public void FlashSilverlightAndMruListsGoOthersStay()
    {
        string[] gone = { @"config\Macromedia\Flash Player\#SharedObjects\R1\site.com\a.sol", @"data\Microsoft\Silverlight\is\app\data" };
        string[] kept = { @"config\Macromedia\Flash Player\macromedia.com\support\s.sol", @"data\Microsoft\Silverlight\Settings.dat" };
        Touch(gone.Concat(kept).ToArray());
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Explorer + "RunMRU"))
            key.SetValue("a", "cmd");
        Registry.CurrentUser.CreateSubKey(Explorer + @"ComDlg32\OpenSavePidlMRU\txt").Close();
        Registry.CurrentUser.CreateSubKey(Explorer + "KeptByTest").Close();
        try
        {
            Assert.Empty(Run(CleanupSchedulingOption.CLEAN_FLASH_PLAYER_COOKIES));
            Assert.Empty(Run(CleanupSchedulingOption.CLEAN_MRU_LIST));
            // The option reads the file beside the program (the test host's folder here)
            new StateController(Path.Combine(Output, @"Plugins/CleanupPlugin/SSCU_ProxyStates.ref")).PerformAction("ss_delete_cookies");

            AssertGoneAndKept(gone, kept);
            Assert.Null(Registry.CurrentUser.OpenSubKey(Explorer + "RunMRU"));
            Assert.Null(Registry.CurrentUser.OpenSubKey(Explorer + @"ComDlg32\OpenSavePidlMRU"));
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(Explorer + "KeptByTest"));
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(Explorer + "KeptByTest", false);
        }
    }

    [Fact]
    public void DisabledFlashAndDomOptionsDeleteNothing()
    {
        string[] kept = { @"config\Macromedia\Flash Player\#SharedObjects\R1\site.com\a.sol", Firefox + @"a.default\webappsstore.sqlite" };
        Touch(kept);
        foreach (int id in new[] { CleanupSchedulingOption.CLEAN_FLASH_PLAYER_COOKIES, CleanupSchedulingOption.CLEAN_DOM_COOKIES })
        {
            SchedulingOption option = new PluginEntry().SchedulingOptions.Single(o => o.Id == id);
            option.ExecuteSchedulingOption(false, option.Browsers.Select(b => b.Type).ToList(), "scheduled", new List<string> { "default" }, null);
        }
        AssertGoneAndKept(new string[0], kept);
    }

    [Fact]
    public void RunningBrowserIsSkippedAndReturned()
    {
        Touch(Chrome + @"Cache\data_0");
        File.Copy("/bin/sleep", P("chrome"));
        Process process = Process.Start(P("chrome"), "30");
        try
        {
            System.Threading.Thread.Sleep(300);
            Assert.Equal(BrowserType.GoogleChrome, Assert.Single(Run(CleanupSchedulingOption.CLEAN_CACHE)));
            AssertGoneAndKept(new string[0], new[] { Chrome + @"Cache\data_0" });
        }
        finally
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    [Fact]
    public void LoaderLoadsTheCleanupPluginOnly()
    {
        // Also from a folder outside the probing path, under a file name that names no assembly there
        Directory.CreateDirectory(P("plugins"));
        File.Copy(Path.Combine(Output, "CleanupPlugin.dll"), P(@"plugins\CopiedPlugin.dll"));
        StaticPluginManager.ReinitPlugins(P("plugins"));
        Assert.Equal("CleanupPlugin", Assert.Single(StaticPluginManager.PluginList).PluginID);

        StaticPluginManager.ReinitPlugins(Output);
        Assert.Equal(new[] { "PluginEntry" }, StaticPluginManager.PluginList.Select(p => p.GetType().Name));
        Assert.Equal("CleanupPlugin", StaticPluginManager.GetPluginByDisplayedName(StaticLanguageManager.language.GetEntry("MENU_CLEANUP")).PluginID);
    }
}

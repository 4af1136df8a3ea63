using System;
using System.Data.Common;
using System.IO;
using AbCookiesLib;
using BrowserLibs.DataManager;
using BrowserLibs.Settings.GoogleChorme;
using Commons.DataManager.BrowserTypeFinder;
using Newtonsoft.Json.Linq;
using Xunit;

// Chrome and Firefox live in the test's temp folder.
public class BrowserLibsTests : TempProfiles
{
    private string Chrome(string file)
    {
        return Path.Combine(_root, "data", "Google", "Chrome", "User Data", file);
    }

    private void MakeChromeProfile()
    {
        Directory.CreateDirectory(Chrome("Default"));
        File.WriteAllText(Chrome(Prefs), "{\"homepage\":\"http://a.example/\",\"when\":\"2020-01-01T00:00:00Z\",\"safebrowsing\":{\"other\":7}}");
        File.WriteAllText(Chrome(State), "{\"user_experience_metrics\":{\"client_id2\":\"abc-123\",\"low_entropy_source3\":42,\"stability\":{\"x\":1}}}");
    }

    private const string Prefs = "Default/Preferences", State = "Local State";

    private JToken Get(string file, string path)
    {
        return JObject.Parse(File.ReadAllText(Chrome(file))).SelectToken(path);
    }

    private void AssertOtherEntriesKept()
    {
        Assert.Contains("\"homepage\":\"http://a.example/\",\"when\":\"2020-01-01T00:00:00Z\"", File.ReadAllText(Chrome(Prefs)));
        Assert.Equal(7, (int)Get(Prefs, "safebrowsing.other"));
        Assert.Equal(1, (int)Get(State, "user_experience_metrics.stability.x"));
    }

    [Fact]
    public void StaticDataManagerPairsReadBack()
    {
        MakeChromeProfile();
        foreach (bool v in new[] { false, true, false, true })
        {
            StaticDataManager.ChromeAutocompleteChanger.setFormAutocomplete(v);
            Assert.Equal(v, StaticDataManager.IsFeatureEnabled(BrowserType.GoogleChrome, BrowserFeature.AutocompleteHistory));
            StaticDataManager.ChromeDnsPrefetchChanger.SetDnsPrefetch(v);
            Assert.Equal(v, StaticDataManager.IsFeatureEnabled(BrowserType.GoogleChrome, BrowserFeature.DisableDnsPrefetch));
        }
        Assert.Equal(2, (int)Get(Prefs, "net.network_prediction_options"));
        AssertOtherEntriesKept();
    }

    [Fact]
    public void IdsCleanedAndPutBack()
    {
        MakeChromeProfile();
        Assert.False(GoogleIDCleaner.isChromeAnonymous());
        GoogleIDCleaner.CleanBrowserIDs();
        Assert.True(GoogleIDCleaner.isChromeAnonymous());
        Assert.Null(Get(State, "user_experience_metrics.client_id2"));
        GoogleIDCleaner.UnCleanBrowserIDs();
        Assert.False(GoogleIDCleaner.isChromeAnonymous());
        Assert.Equal("abc-123", (string)Get(State, "user_experience_metrics.client_id2"));
        Assert.Equal(42, (int)Get(State, "user_experience_metrics.low_entropy_source3"));
        AssertOtherEntriesKept();
    }

    [Fact]
    public void MissingProfileReportsDefaults()
    {
        var changer = new GoogleChromeSettingsChanger();
        changer.setPhishingFeature(false);
        Assert.False(Directory.Exists(Chrome("")));
        Assert.True(changer.isRememberPasswordSet());
        Assert.True(changer.isPhishingEnabled());
        Assert.False(changer.isStatisticsEnabled());
        Assert.True(GoogleChromeSettingsChanger.isErrorURLTransferSet());
        Assert.True(GoogleChromeSettingsChanger.isURLCompletionEnabled());
        Assert.True(StaticDataManager.IsFeatureEnabled(BrowserType.GoogleChrome, BrowserFeature.AutocompleteHistory));
        Assert.False(StaticDataManager.IsFeatureEnabled(BrowserType.GoogleChrome, BrowserFeature.DisableDnsPrefetch));
        Assert.True(GoogleIDCleaner.isChromeAnonymous());
        Assert.Empty(CookiesLib.GetGoogleCookies());
        Assert.Empty(CookiesLib.GetAllYoutubeFlashCookies());
    }

    private static long Sql(string file, string sql)
    {
        using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
        {
            connection.ConnectionString = "Data Source=" + file;
            connection.Open();
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return Convert.ToInt64(command.ExecuteScalar() ?? 0L);
            }
        }
    }

    [Fact]
    public void GoogleAndYoutubeCookiesFoundAndDeleted()
    {
        Directory.CreateDirectory(Chrome("Default"));
        string chrome = Chrome("Default/Cookies");
        Sql(chrome, "CREATE TABLE cookies (host_key TEXT, name TEXT, value TEXT);" +
            "INSERT INTO cookies VALUES ('.google.com','NID','1'),('www.google.de','PREF','2'),('.example.org','__utma','3')," +
            "('.youtube.com','VISITOR_INFO1_LIVE','4'),('.example.org','session','5')");
        string profile = Path.Combine(_root, "config", "Mozilla", "Firefox", "Profiles", "x.default");
        Directory.CreateDirectory(profile);
        string firefox = Path.Combine(profile, "cookies.sqlite");
        Sql(firefox, "CREATE TABLE moz_cookies (host TEXT, name TEXT, value TEXT);" +
            "INSERT INTO moz_cookies VALUES ('.doubleclick.net','IDE','1'),('.youtube.com','PREF','2'),('.notgoogle.com','NID','3')");

        Assert.Equal(4, CookiesLib.GetGoogleCookies().Count);
        Assert.Contains(CookiesLib.GetGoogleCookies(), p => p.Browser == "Firefox" && p.Cookie == ".doubleclick.net/IDE");
        Assert.Equal(2, CookiesLib.GetYoutubeCookies().Count);
        CookiesLib.DeleteGoogleTrackingCookies();
        Assert.Empty(CookiesLib.GetGoogleCookies());
        Assert.Equal(2, CookiesLib.GetYoutubeCookies().Count);
        CookiesLib.DeleteYoutubeCookies();
        Assert.Empty(CookiesLib.GetYoutubeCookies());
        // only the other cookies are left
        Assert.Equal(1, Sql(chrome, "SELECT COUNT(*) FROM cookies WHERE name = 'session'"));
        Assert.Equal(1, Sql(chrome, "SELECT COUNT(*) FROM cookies"));
        Assert.Equal(1, Sql(firefox, "SELECT COUNT(*) FROM moz_cookies WHERE host = '.notgoogle.com'"));
        Assert.Equal(1, Sql(firefox, "SELECT COUNT(*) FROM moz_cookies"));
    }

    [Fact]
    public void YoutubeFlashCookiesFoundAndDeleted()
    {
        string objects = Path.Combine(_root, "config", "Macromedia", "Flash Player", "#SharedObjects", "AB12CD");
        foreach (string file in new[] { "www.youtube.com/yt/soundData.sol", "s.ytimg.com/x.sol", "example.org/keep.sol" })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(objects, file)));
            File.WriteAllText(Path.Combine(objects, file), "sol");
        }
        Assert.Equal(2, CookiesLib.GetAllYoutubeFlashCookies().Count);
        CookiesLib.DeleteYoutubeFlashCookies();
        Assert.Empty(CookiesLib.GetAllYoutubeFlashCookies());
        Assert.True(File.Exists(Path.Combine(objects, "example.org/keep.sol")));
    }
}

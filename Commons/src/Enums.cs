namespace Commons.Enums
{
    /// <summary>
    /// The privacy actions: the tasks AgsTaskManager runs, the preferences PreferencesManager
    /// keeps and the options of the Google preferences page.
    /// </summary>
    public enum AgsActions
    {
        GoogleAnalytics,
        DesktopSearchProvider,
        DesktopStatus,
        DesktopSync,
        DesktopSyncSettings,
        GoogleDesktop,
        EarthRegistry,
        EarthRegistryReset,
        EarthCache,
        EarthSync,
        UpdateService,
        UpdateServiceState,
        ExternalTool,
        BrowserUpdate,
        ChromeAutocomplete,
        ChromeIdCleaner,
        ChromePasswords,
        ChromeStatistics,
        ChromeErrorUrl,
        ChromeUrlAutocomplete,
        ChromePhishing,
        ChromeCache,
        ChromeDownloads,
        ChromeHistoryCleanup,
        DisableChromeDNSPrefetch,
        PicasaCache,
        ManageChromeCookies,
        PicasaRegistryFlag,
        ToolbarSettingToggle,
        ToolbarSetting,
        ToolbarPreference,
        ToolbarPreferenceToggle,
        ToolbarFirefoxFeature,
        ToolbarCombinedSetting,
        ToolbarSync,
        TrackingCookies,
        YoutubeCookies,

        CleanPasswords,
        CleanCert,
        CleanFlash,
        CleanSearch,
        CleanOther,
        CleanMedia,
        CleanHistory,
        SaveAllOpenned,
        CloseAllOpenned,
        LogoutGoogleOn,
        ClearSessionOnExit,
        CleanClipboard,
        ClearSessionOn,
        SwitchSessionOn,
        CleanFlashPopup,
        IncognitoCleanOn,
        CloseBrowserOnExit,
        SaveTabsOn,

        REPLACE_CURRENT_WINDOW_RESOLUTION_DATA,
        REPLACE_CURRENT_WINDOW_CANVAS_DATA,
        REPLACE_FONT_FINGERPRINT,
        DELETE_ETAGS,
        DELETE_WINDOW_NAME_DATA,
        DONT_ALLOW_CONTENT_TO_CALL_BACK_TO_ANOTHER_URL,
        DONT_ALLOW_ANY_REQUEST_TO_BE_SENT_VIA_PING,
        BLOCK_DOMAINS_IN_LOCAL_MODE,
        BLOCK_WEBSITE_PREDICTIONS,
        BLOCK_DNS_PREFETCHING,
        CLEAR_COOKIES_AT_SYSTEM_START,
        LAUNCH_LAUNCHER_ON_SYSTEM_STARTUP_AFTER_UPDATE,
        LAUNCH_LAUNCHER_ON_SYSTEM_STARTUP_AFTER_PASSED,
        CLEAR_COOKIES_BEFORE_RELOAD,
        EXECUTE_COOKIE_DELETE_EXEPCTION,
        DISABLE_WEB_RTC,
        DISABLE_NAME_SERVER_LOOKUP,
        FLUSH_DISK_CACHE_INTERVALL,
        CLEANUP_DELETE_APPDATA_ROAMING,
        REPLACE_HASH,
        REPLACE_BROWSER_ID,
        DELETE_HTTP_REFERRER_DATA,
        DELETE_FLASHCOOKIES,
        DELETE_HSTS_DATA,
        LOG_VISITED_WEBSITES
    }

    public enum FeatureStatusType
    {
        FeatureNotAvailable,
        Warning,
        Ok,
        // a setting that differs from its preference: the status GetStatus reports as Warning
        OFF = Warning
    }

    public enum GoogleApplicationType
    {
        NULL,
        CHROME,
        GOOGLE_DESKTOP,
        GOOGLE_EARTH,
        GOOGLE_UPDATER,
        PICASA,
        GOOGLE_TOOLBAR,
        TOOLBAR_FIREFOX,
        TOOLBAR_INTERNET_EXPLORER,
        GOOGLE_TALK,
        GOOGLE_PACK
    }
}

namespace Commons.DataManager.BrowserTypeFinder
{
    public enum BrowserType
    {
        Unknown,
        InternetExplorer,
        Firefox,
        // Firefox for the current user only
        FIREFOX_USER,
        FirefoxPortable,
        NetscapeNavigator,
        Safari,
        Opera,
        GoogleChrome,
        SeaMonkey,
        Maxthon
    }
}

namespace AbCommons.Enums
{
    public enum LicenseTypeEnum
    {
        Free,
        Paid
    }
}

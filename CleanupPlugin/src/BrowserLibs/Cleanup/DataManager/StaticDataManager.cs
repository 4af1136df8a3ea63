using Commons.DataManager.BrowserTypeFinder;

namespace BrowserLibs.Cleanup.DataManager
{
    /// <summary>
    /// Holds the cleaners the privacy tasks use.
    /// </summary>
    public static class StaticDataManager
    {
        private static readonly CleanerManager cleanerManager = new CleanerManager();

        public static CleanerManager CleanerManager
        {
            get { return cleanerManager; }
        }
    }

    public class CleanerManager
    {
        private readonly CacheCleaner chromeCacheCleaner = new CacheCleaner(BrowserType.GoogleChrome);
        private readonly DownloadCleaner chromeDownloadCleaner = new DownloadCleaner(BrowserType.GoogleChrome);
        private readonly FlashPlayerCookiesCleaner flashCleaner = new FlashPlayerCookiesCleaner();

        public CacheCleaner chCacheCleaner
        {
            get { return chromeCacheCleaner; }
        }

        public DownloadCleaner chDownloadCleaner
        {
            get { return chromeDownloadCleaner; }
        }

        public FlashPlayerCookiesCleaner flashPlayerCooliesCleaner
        {
            get { return flashCleaner; }
        }
    }
}

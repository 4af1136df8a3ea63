using Commons.DataManager.BrowserTypeFinder;

namespace BrowserLibs.Cleanup.DataManager
{
    /// <summary>
    /// Deletes a browser's cache; CleanNeeded tells whether any is left.
    /// </summary>
    public class CacheCleaner
    {
        private readonly BrowserType browser;

        public CacheCleaner(BrowserType browser)
        {
            this.browser = browser;
        }

        public void CleanBrowserCache()
        {
            BrowserDataPlaces.Clean(browser, DataKind.Cache);
        }

        public bool CleanNeeded()
        {
            return BrowserDataPlaces.HasData(browser, DataKind.Cache);
        }
    }

    /// <summary>
    /// Clears a browser's list of downloads; CleanNeeded tells whether any entry is left.
    /// </summary>
    public class DownloadCleaner
    {
        private readonly BrowserType browser;

        public DownloadCleaner(BrowserType browser)
        {
            this.browser = browser;
        }

        public void CleanDownloadList()
        {
            BrowserDataPlaces.Clean(browser, DataKind.Downloads);
        }

        public bool CleanNeeded()
        {
            return BrowserDataPlaces.HasData(browser, DataKind.Downloads);
        }
    }

    /// <summary>
    /// Deletes the data websites stored through Flash Player (its local shared objects).
    /// </summary>
    public class FlashPlayerCookiesCleaner
    {
        public void CleanFlahCookies()
        {
            BrowserDataPlaces.Clean(BrowserType.Unknown, DataKind.FlashCookies);
        }
    }
}

using Commons.DataManager.BrowserTypeFinder;

namespace BrowserLibs.DataManager.Cookies
{
    /// <summary>
    /// A cookie as the cookie manager lists it: the browser that keeps it, the host it belongs to
    /// (as the browser stores it, e.g. ".google.com") and its name.
    /// </summary>
    public class CookieListItem
    {
        public CookieListItem(BrowserType browser, string host, string name)
        {
            Browser = browser;
            Host = host;
            Name = name;
        }

        public BrowserType Browser { get; private set; }

        public string Host { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// The site the cookie comes from: its host without the leading dot, e.g. "google.com".
        /// </summary>
        public string CookieSource
        {
            get { return Host.TrimStart('.'); }
        }
    }
}

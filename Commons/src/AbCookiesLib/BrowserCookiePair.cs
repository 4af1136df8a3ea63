namespace AbCookiesLib
{
    /// <summary>
    /// A cookie found: the browser (or "Flash Player") that keeps it and the cookie, as
    /// "host/name" for a browser cookie and as the file's path under #SharedObjects for a Flash one.
    /// </summary>
    public class BrowserCookiePair
    {
        public BrowserCookiePair(string browser, string cookie)
        {
            Browser = browser;
            Cookie = cookie;
        }

        public string Browser { get; private set; }

        public string Cookie { get; private set; }

        public override string ToString()
        {
            return Browser + ": " + Cookie;
        }
    }
}

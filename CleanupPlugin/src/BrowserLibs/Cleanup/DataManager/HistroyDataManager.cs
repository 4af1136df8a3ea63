using Commons.DataManager.BrowserTypeFinder;

namespace BrowserLibs.Cleanup.DataManager
{
    public static class HistroyDataManager
    {
        /// <summary>
        /// Deletes the list of visited websites the browser keeps; bookmarks stay.
        /// </summary>
        public static void DeleteHistroy(BrowserType browser)
        {
            BrowserDataPlaces.Clean(browser, DataKind.History);
        }
    }
}

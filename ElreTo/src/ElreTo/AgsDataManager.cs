/*
 * Process-wide shared objects: one Chrome settings changer and one lock per product, so tasks for
 * the same product do not run their changes at once.
 */
using BrowserLibs.Settings.GoogleChorme;

namespace ElreTo
{
    public class AgsDataManager
    {
        public static readonly GoogleChromeSettingsChanger ChromeSettingsChanger = new GoogleChromeSettingsChanger();


        #region Sync Locks
        public static object GChromeSyncLock = new object();
        public static object GDesktopSyncLock = new object();
        public static object GEarthSyncLock = new object();
        public static object GPicasaSyncLock = new object();
        public static object GToolbarSyncLock = new object();
        public static object GUpdateSyncLock = new object();
        
        #endregion

    }
}

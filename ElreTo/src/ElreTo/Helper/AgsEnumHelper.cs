/*
 * Maps each settings action to the product type it belongs to, so that callers can check whether
 * that product is installed before acting.
 */
using Commons;
using Commons.Enums;
using AbRegistryLib;

namespace ElreTo.Helper
{
    public class AgsEnumHelper
    {
        /// <summary>
        /// Desktop, Earth, updater, Chrome, Picasa and toolbar actions are grouped by product. Any
        /// action without a case, including GoogleAnalytics, TrackingCookies and YoutubeCookies,
        /// falls through to NULL.
        /// </summary>
        public static GoogleApplicationType GetGoogleApplicationTypeForAction(AgsActions action)
        {
            switch (action)
            {
                case AgsActions.DesktopSearchProvider:
                case AgsActions.DesktopStatus:
                case AgsActions.DesktopSync:
                case AgsActions.DesktopSyncSettings:
                case AgsActions.GoogleDesktop:
                    return GoogleApplicationType.GOOGLE_DESKTOP;
                case AgsActions.EarthSync:
                case AgsActions.EarthRegistry:
                case AgsActions.EarthRegistryReset:
                case AgsActions.EarthCache:
                    return GoogleApplicationType.GOOGLE_EARTH;
                case AgsActions.UpdateService:
                case AgsActions.ExternalTool:
                case AgsActions.BrowserUpdate:
                case AgsActions.UpdateServiceState:
                    return GoogleApplicationType.GOOGLE_UPDATER;
                case AgsActions.ChromeAutocomplete:
                case AgsActions.ChromeIdCleaner:
                case AgsActions.ChromePasswords:
                case AgsActions.ChromeStatistics:
                case AgsActions.ChromeErrorUrl:
                case AgsActions.ChromeUrlAutocomplete:
                case AgsActions.ChromeCache:
                case AgsActions.ChromeHistoryCleanup:
                case AgsActions.ChromeDownloads:
                case AgsActions.ChromePhishing:
                case AgsActions.ManageChromeCookies:
                case AgsActions.DisableChromeDNSPrefetch:
                    return GoogleApplicationType.CHROME;
                case AgsActions.PicasaCache:
                case AgsActions.PicasaRegistryFlag:
                    return GoogleApplicationType.PICASA;
                case AgsActions.ToolbarSettingToggle:
                case AgsActions.ToolbarSetting:
                case AgsActions.ToolbarPreference:
                case AgsActions.ToolbarPreferenceToggle:
                case AgsActions.ToolbarFirefoxFeature:
                case AgsActions.ToolbarCombinedSetting:
                case AgsActions.ToolbarSync:
                    // GOOGLE_TOOLBAR is never stored in the installed list itself;
                    // ApplicationFinder accepts it when either toolbar entry is present.
                    return GoogleApplicationType.GOOGLE_TOOLBAR;
            }
            // NULL is never added to the installed list, so IsApplicationInstalled is false for
            // these actions unless a caller exempts them.
            return GoogleApplicationType.NULL;
        }
    }
}

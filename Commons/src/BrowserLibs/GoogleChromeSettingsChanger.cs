namespace BrowserLibs.Settings.GoogleChorme
{
    /// <summary>
    /// Chrome's privacy settings in its default profile. Each getter says whether the feature is on
    /// (true) and reports Chrome's default when there is no profile; each setter writes what its
    /// getter reads. Where Chrome has an old and a new name for a setting, both are written and the
    /// new one is read first.
    /// </summary>
    public class GoogleChromeSettingsChanger
    {
        // Preferences: Chrome offers to save passwords (default on)
        private static readonly string[] PasswordKeys = { "credentials_enable_service", "profile.password_manager_enabled" };
        // Preferences: Safe Browsing (default on)
        private const string PhishingKey = "safebrowsing.enabled";
        // Local State: usage statistics and crash reports sent to Google (default off)
        private const string StatisticsKey = "user_experience_metrics.reporting_enabled";
        // Preferences: navigation errors resolved by Google's web service (default on)
        private const string ErrorUrlKey = "alternate_error_pages.enabled";
        // Preferences: what is typed in the address bar sent for suggestions (default on)
        private const string UrlSuggestKey = "search.suggest_enabled";

        public void setRememberPassword(bool enabled)
        {
            ChromeProfile.SetBool(ChromeProfile.PreferencesFile, enabled, PasswordKeys);
        }

        public bool isRememberPasswordSet()
        {
            return ChromeProfile.GetBool(ChromeProfile.PreferencesFile, true, PasswordKeys);
        }

        public void setPhishingFeature(bool enabled)
        {
            ChromeProfile.SetBool(ChromeProfile.PreferencesFile, enabled, PhishingKey);
        }

        public bool isPhishingEnabled()
        {
            return ChromeProfile.GetBool(ChromeProfile.PreferencesFile, true, PhishingKey);
        }

        public void setStatisticsSetting(bool enabled)
        {
            ChromeProfile.SetBool(ChromeProfile.LocalStateFile, enabled, StatisticsKey);
        }

        public bool isStatisticsEnabled()
        {
            return ChromeProfile.GetBool(ChromeProfile.LocalStateFile, false, StatisticsKey);
        }

        public static void setErrorURLTransfer(bool enabled)
        {
            ChromeProfile.SetBool(ChromeProfile.PreferencesFile, enabled, ErrorUrlKey);
        }

        public static bool isErrorURLTransferSet()
        {
            return ChromeProfile.GetBool(ChromeProfile.PreferencesFile, true, ErrorUrlKey);
        }

        public static void setURLAutocomplete(bool enabled)
        {
            ChromeProfile.SetBool(ChromeProfile.PreferencesFile, enabled, UrlSuggestKey);
        }

        public static bool isURLCompletionEnabled()
        {
            return ChromeProfile.GetBool(ChromeProfile.PreferencesFile, true, UrlSuggestKey);
        }
    }
}

using Commons.DataManager.BrowserTypeFinder;
using Newtonsoft.Json.Linq;

namespace BrowserLibs.DataManager
{
    public enum BrowserFeature
    {
        // the browser fills in forms from what was typed before
        AutocompleteHistory,
        // the browser does not resolve the links of a page before they are clicked
        DisableDnsPrefetch
    }

    /// <summary>
    /// Chrome's form autofill: "autofill.profile_enabled" (new name, read first) and
    /// "autofill.enabled" (old name) in Preferences; Chrome's default is on.
    /// </summary>
    public class ChromeAutocompleteChanger
    {
        internal static readonly string[] Keys = { "autofill.profile_enabled", "autofill.enabled" };

        public void setFormAutocomplete(bool enabled)
        {
            ChromeProfile.SetBool(ChromeProfile.PreferencesFile, enabled, Keys);
        }
    }

    /// <summary>
    /// Chrome's DNS prefetching: "net.network_prediction_options" in Preferences (2 never
    /// predicts; 1, Chrome's default, predicts) and the old "dns_prefetching.enabled".
    /// </summary>
    public class ChromeDnsPrefetchChanger
    {
        internal const string PredictionKey = "net.network_prediction_options";
        internal const string OldKey = "dns_prefetching.enabled";

        /// <summary>
        /// disabled true turns prefetching off (the task's status 1, DisableChromeDNSPrefetch).
        /// </summary>
        public void SetDnsPrefetch(bool disabled)
        {
            ChromeProfile.Update(ChromeProfile.PreferencesFile, json =>
            {
                ChromeProfile.Set(json, PredictionKey, disabled ? 2 : 1);
                ChromeProfile.Set(json, OldKey, !disabled);
            });
        }
    }

    public static class StaticDataManager
    {
        private static readonly ChromeAutocompleteChanger autocompleteChanger = new ChromeAutocompleteChanger();
        private static readonly ChromeDnsPrefetchChanger dnsPrefetchChanger = new ChromeDnsPrefetchChanger();

        public static ChromeAutocompleteChanger ChromeAutocompleteChanger
        {
            get { return autocompleteChanger; }
        }

        public static ChromeDnsPrefetchChanger ChromeDnsPrefetchChanger
        {
            get { return dnsPrefetchChanger; }
        }

        /// <summary>
        /// Only Chrome's features are known; with no Chrome profile Chrome's defaults are reported
        /// (autofill on, prefetching on).
        /// </summary>
        public static bool IsFeatureEnabled(BrowserType browser, BrowserFeature feature)
        {
            if (browser != BrowserType.GoogleChrome)
            {
                return false;
            }
            if (feature == BrowserFeature.AutocompleteHistory)
            {
                return ChromeProfile.GetBool(ChromeProfile.PreferencesFile, true, ChromeAutocompleteChanger.Keys);
            }
            JObject prefs = ChromeProfile.ReadJson(ChromeProfile.PreferencesFile);
            JToken prediction = prefs == null ? null : prefs.SelectToken(ChromeDnsPrefetchChanger.PredictionKey);
            if (prediction != null && prediction.Type == JTokenType.Integer)
            {
                return (int)prediction == 2;
            }
            JToken old = prefs == null ? null : prefs.SelectToken(ChromeDnsPrefetchChanger.OldKey);
            return old != null && old.Type == JTokenType.Boolean && !(bool)old;
        }
    }
}

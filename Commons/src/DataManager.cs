using System;
using System.Collections.Generic;
using System.Globalization;
using Commons.DataManager.BrowserTypeFinder;

namespace Commons.DataManager
{
    /// <summary>
    /// What the start decided (the flags the pages read) and the overall privacy status.
    /// Unless the start says otherwise, it is a normal start with every part enabled.
    /// </summary>
    public static class StaticDataManager
    {
        public delegate void GaugeStatusChangedEvent(int status);

        public static event GaugeStatusChangedEvent OverallStatusChanged;

        public static bool NormalProgramStart { get; set; } = true;

        public static bool EnableAntiGooleSpy { get; set; } = true;

        public static bool EnableOnlyAntiGooleSpy { get; set; }

        public static bool EnableClenup { get; set; } = true;

        /// <summary>
        /// Tells the listeners the overall status (percent).
        /// </summary>
        public static void SetOverallStatus(int status)
        {
            OverallStatusChanged?.Invoke(status);
        }
    }

    /// <summary>
    /// A cleanup job a plug-in offers for scheduling.
    /// </summary>
    public abstract class SchedulingOption
    {
        private readonly string _pluginId;

        protected SchedulingOption(string pluginId)
        {
            _pluginId = pluginId;
        }

        public int Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public List<Browser> Browsers { get; set; }

        /// <summary>
        /// Stores why and when the option last ran, in the settings under
        /// "SchedulingOption_&lt;plug-in id&gt;_&lt;option id&gt;_ExecutionReason" and
        /// "..._ExecutionTime" (local time, round-trip format "o").
        /// </summary>
        public void SaveExecutionReason(string executionReason)
        {
            string key = "SchedulingOption_" + _pluginId + "_" + Id.ToString(CultureInfo.InvariantCulture) + "_";
            StaticSettingsKeeper.Settings.Sk.SetEntry(key + "ExecutionReason", executionReason);
            StaticSettingsKeeper.Settings.Sk.SetEntry(key + "ExecutionTime", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Runs the option for the browsers; returns the browsers left alone because they were running.
        /// </summary>
        public abstract List<BrowserType> ExecuteSchedulingOption(bool enable, List<BrowserType> browsers,
            string executionReason, List<string> firefoxUserProfiles, List<string> netscapeUserProfiles);
    }

    public class Browser
    {
        public Browser(BrowserType type)
        {
            Type = type;
        }

        public BrowserType Type { get; }
    }

    /// <summary>
    /// The profiles the cleaners limit themselves to; null means all profiles.
    /// </summary>
    public static class UserProfileFinder
    {
        public static List<string> enabledFirefoxProfileNames;

        public static List<string> enabledNavigatorProfileNames;
    }
}

using System.Configuration;

namespace VersionInfo.Properties
{
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// A partner code that replaces the one from the affiliate file; empty by default.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OverrideAffiliate
        {
            get { return (string)this["OverrideAffiliate"]; }
            set { this["OverrideAffiliate"] = value; }
        }
    }
}

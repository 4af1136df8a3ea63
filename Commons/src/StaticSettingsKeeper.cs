using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Ags.Commons;

namespace Commons
{
    /// <summary>
    /// The program's settings store, shared by all its parts.
    /// </summary>
    public static class StaticSettingsKeeper
    {
        public static readonly SettingsClasses.ApplicationSettings Settings = new SettingsClasses.ApplicationSettings();
    }
}

namespace Commons.SettingsClasses
{
    public class ApplicationSettings
    {
        public ApplicationSettings()
        {
            Sk = new SettingsKeeper(ManagerType.Application, ApplicationName, true);
        }

        public string ApplicationName
        {
            get { return Constants.ApplicationName; }
        }

        public SettingsKeeper Sk { get; }
    }
}

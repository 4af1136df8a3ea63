/*
 * Persists one short value per AgsActions member through a static SettingsKeeper, keyed by
 * application name and action name. SavePreference writes the number as text. LoadPreference reads
 * it back and falls back to GetDefaultPreference when the entry is absent or cannot be parsed.
 * ApplyChromeSettings writes a fixed batch of entries derived from two flags. SettingsKeeper must
 * be assigned before any save or load, because both call methods on it.
 */
using System;
using Ags.Commons;
using AbSettingsKeeper;
using Commons.Enums;
using Commons.Helper;


namespace ElreTo.Helper
{
    public class PreferencesManager
    {

        private static SettingsKeeper _settingsKeeper;

        public static SettingsKeeper SettingsKeeper
        {
            get => _settingsKeeper;
            set => _settingsKeeper = value;
        }

        public static void SavePreference(AgsActions action, short setting)
        {
            // The key uses the enum member's name, so CleanHistory becomes ApplicationName +
            // ".Settings.CleanHistory". LoadPreference builds the identical string, and the two
            // must stay in step.
            string name = Constants.ApplicationName + ".Settings." + action;
            SettingsKeeper.SetEntry(name, setting.ToString());
        }

        public static short LoadPreference(AgsActions action)
        {
            string name = Constants.ApplicationName + ".Settings." + action;
            SettingEntry entry = SettingsKeeper.GetEntry(name);
            // A missing entry is not treated as an error: the default is returned without logging.
            if (entry == null)
            {
                return GetDefaultPreference(action);
            }
            try
            {
                // Non-numeric text throws, and so does a number outside the short range such as
                // "40000".
                return short.Parse(entry.Value);
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
                // An unparsable stored value falls back to the built-in default as well.
                return GetDefaultPreference(action);
            }
        }

        public static short GetDefaultPreference(AgsActions action)
        {
            // Members not listed here, for example ClearSessionOn or SaveTabsOn, reach the default
            // branch and give 0.
            switch (action)
            {
                case AgsActions.CleanPasswords:
                    return 1;
                case AgsActions.CleanCert:
                    return 1;
                case AgsActions.CleanFlash:
                    return 1;
                case AgsActions.CleanSearch:
                    return 1;
                case AgsActions.CleanOther:
                    return 1;
                case AgsActions.CleanMedia:
                    return 1;
                case AgsActions.CleanHistory:
                    return 1;
                case AgsActions.SaveAllOpenned:
                    return 1;
                case AgsActions.CloseAllOpenned:
                    return 1;
                case AgsActions.LogoutGoogleOn:
                    return 1;
                case AgsActions.ClearSessionOnExit:
                    return 2;
                case AgsActions.CleanClipboard:
                    return 0;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// With deletePassword true and singleUser false, ClearSessionOn, SwitchSessionOn and
        /// LogoutGoogleOn are saved as 0, and CleanPasswords, CleanFlash and CleanOther as 1.
        /// </summary>
        public static void ApplyChromeSettings(bool deletePassword, bool singleUser)
        {

            SavePreference(AgsActions.ClearSessionOn, (short) (deletePassword ? 0 : 2));
            SavePreference(AgsActions.SwitchSessionOn, (short) (singleUser ? 1 : 0));
            SavePreference(AgsActions.LogoutGoogleOn, (short) (singleUser ? 2 : 0));
            SavePreference(AgsActions.CleanFlashPopup, 0);
            SavePreference(AgsActions.IncognitoCleanOn, 0);
            SavePreference(AgsActions.CleanPasswords, (short) (singleUser ? 2 : 1));
            SavePreference(AgsActions.CloseBrowserOnExit, (0));
            SavePreference(AgsActions.CleanClipboard, 0);
            SavePreference(AgsActions.CleanFlash, (short) (singleUser ? 2 : 1));
            SavePreference(AgsActions.CleanOther, (short) (singleUser ? 2 : 1));
            SavePreference(AgsActions.SaveTabsOn, 0);
            SavePreference(AgsActions.CleanHistory, 1);
        }
    }
}

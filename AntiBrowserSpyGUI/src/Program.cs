using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Commons;
using Commons.DataManager;
using Commons.Enums;
using ElreTo;
using ElreTo.Helper;
using PluginManager;

[assembly: InternalsVisibleTo("Tests")]

namespace AntiBrowserSpy.GUI
{
    /// <summary>
    /// The start: sets the flags the pages read, loads the language and the plug-ins, applies the
    /// saved privacy preferences and shows the main window until it closes.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The last status each action reported; the overall status is the share of Ok among those
        /// that are Ok or Warning.
        /// </summary>
        private static readonly Dictionary<AgsActions, FeatureStatusType> LastStatus = new Dictionary<AgsActions, FeatureStatusType>();
        private static MainForm window;
        private static bool restarting;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            StaticDataManager.NormalProgramStart = true;
            StaticDataManager.EnableAntiGooleSpy = true;
            StaticDataManager.EnableClenup = true;
            PreferencesManager.SettingsKeeper = StaticSettingsKeeper.Settings.Sk;
            StaticLanguageManager.InitLanguage();
            StaticPluginManager.InitPlugins(Application.StartupPath);
            SettingsForm.RestartForced += Restart;
            Application.Run(Start());
            AgsTaskManager.StopTaskManager();
        }

        /// <summary>
        /// The main window and the status it shows: every task action first reports its status
        /// (read-only), so a setting that is already as preferred counts too; then the saved
        /// preferences are applied, and a setting that is changed reports again.
        /// </summary>
        internal static MainForm Start()
        {
            AgsTaskManager.SettingChanged += AgsTaskManager_SettingChanged;
            window = new MainForm();
            // The task actions: AgsActions from GoogleAnalytics to YoutubeCookies, the 37 actions
            // AgsTaskManager has a task for.
            List<AgsActions> actions = Enumerable.Range((int)AgsActions.GoogleAnalytics, AgsActions.YoutubeCookies - AgsActions.GoogleAnalytics + 1)
                .Select(i => (AgsActions)i).ToList();
            foreach (AgsActions action in actions)
            {
                AgsTaskManager.StartTask(AgsTaskManager.CHECK_STATUS_IGNORE, action);
            }
            AgsTaskManager.SetAllSettingsToPreferences(actions);
            return window;
        }

        /// <summary>
        /// Tasks report from their own threads; the count and the pages are updated on the window's.
        /// </summary>
        private static void AgsTaskManager_SettingChanged(FeatureStatusType status, AgsActions action, short currentStatus, short presetStatus)
        {
            try
            {
                window.BeginInvoke(new Action(() =>
                {
                    LastStatus[action] = status;
                    // A product that is missing (FeatureNotAvailable) is left out of the count.
                    int counted = LastStatus.Values.Count(s => s != FeatureStatusType.FeatureNotAvailable);
                    if (counted > 0)
                    {
                        StaticDataManager.SetOverallStatus(100 * LastStatus.Values.Count(s => s == FeatureStatusType.Ok) / counted);
                    }
                }));
            }
            catch (InvalidOperationException)
            {
                // The window is already closed.
            }
        }

        /// <summary>
        /// The restart prompt and SettingsForm may both ask for it; the program restarts once. It
        /// is asked from within dialogs, whose loops would outlive Application.Exit (Mono), so the
        /// old process ends here.
        /// </summary>
        private static void Restart(object sender, EventArgs e)
        {
            if (!restarting)
            {
                restarting = true;
                AgsTaskManager.StopTaskManager();
                Application.Restart();
                Environment.Exit(0);
            }
        }
    }
}

/*
 * Schedules and runs tasks that change settings of installed Google products. A caller can toggle
 * a setting, start a task with a given status, or bring a list of actions to their preferred
 * state. SwapSetting first builds a task with CHECK_STATUS_IGNORE only to read the current value,
 * flips it, and then starts a second task with the new status. A task is either enqueued and later
 * dequeued one per tick by a lazily created Windows Forms timer, or started at once; Locker guards
 * the queue and the timer creation. The task's completed, stopped and started callbacks clear
 * TaskRunningFlag and re-raise SettingChanged or TaskStarted to outside listeners.
 */
using System;
using System.Threading;
using Commons.Enums;
using System.Collections.Generic;
using ElreTo.AbstractClasses;
using ElreTo.Helper;
using Commons;
using Commons.DataManager;
using Commons.Helper;

namespace ElreTo
{
    public class AgsTaskManager
    {
        /// <summary>
        /// Stays null until the first StartTask call creates it through StartTimer, which is why
        /// StopTaskManager checks for null before stopping it.
        /// </summary>
        private static System.Windows.Forms.Timer Timer;
        /// <summary>
        /// Shared by StartTask, StopTaskManager and timer_Tick, so a tick never dequeues while a
        /// task is being enqueued or started directly.
        /// </summary>
        private static readonly object Locker = new object();
        /// <summary>
        /// Pending tasks in FIFO order; timer_Tick removes and starts at most one per tick.
        /// </summary>
        private static readonly Queue<AgsTaskBase> Queue = new Queue<AgsTaskBase>();
        public const int STATUS_OFF = 0;
        public const int STATUS_ON = 1;
        /// <summary>
        /// A task built with this status is only used to read the current value: InsertTask keeps
        /// at most one such task queued per action, and StartAgsTask gives it a timing of 1000
        /// instead of 2000.
        /// </summary>
        public const int CHECK_STATUS_IGNORE = 2;

        /// <summary>
        /// One flag shared by all tasks rather than a count, written by StartAgsTask and by the
        /// completed and stopped handlers without taking Locker.
        /// </summary>
        private static bool taskRunningFlag;

        public static bool TaskRunningFlag
        {
            get { return taskRunningFlag; }
        }

        /// <summary>
        /// Raised from both the completed and the stopped handler, carrying the task's feature
        /// type, action, current status and preset status.
        /// </summary>
        public static event DelSettingStatusChanged SettingChanged;
        /// <summary>
        /// Raised with only the action when a task reports that it has started.
        /// </summary>
        public static event DelTaskStarted TaskStarted;
        /// <summary>
        /// Raised through RaiseTrackingCookiesFound, which is internal, so only code in this
        /// assembly can fire it.
        /// </summary>
        public static event DelGoogleGookiesFound TrackingCookiesFound;
        public static event DelGoogleGookiesFound YoutubeCookiesFound;

        /// <summary>
        /// Stops further ticks and drops every pending task; tasks that have already been started
        /// are not touched here.
        /// </summary>
        public static void StopTaskManager()
        {
            if (Timer != null)
            {
                Timer.Stop();
            }
            lock (Locker)
            {
                Queue.Clear();
            }
        }

        /// <summary>
        /// Maps each action to its concrete task class and passes the status to its constructor. An
        /// action with no case gives null; StartTask and SwapSetting then return without doing
        /// anything.
        /// </summary>
        private static AgsTaskBase GetAgsTask(AgsActions action, short status)
        {
            AgsTaskBase task = null;
            switch (action)
            {
                case AgsActions.GoogleAnalytics:
                    task = new GoogleAnalyticsToggle(status);
                    break;
                case AgsActions.DesktopSearchProvider:
                    task = new SearchProviderSetting(status);
                    break;
                case AgsActions.DesktopStatus:
                    task = new GoogleDesktopStatusTask(status);
                    break;
                case AgsActions.DesktopSync:
                    task = new GDesktopSyncTask(status);
                    break;
                case AgsActions.DesktopSyncSettings:
                    task = new DesktopSyncSetting(status);
                    break;
                case AgsActions.GoogleDesktop:
                    task = new GoogleDesktopTask(status);
                    break;
                case AgsActions.EarthRegistry:
                    task = new EarthRegistrySetting(status);
                    break;
                case AgsActions.EarthRegistryReset:
                    task = new EarthRegistryReset(status);
                    break;
                case AgsActions.EarthCache:
                    task = new EarthCacheTask(status);
                    break;
                case AgsActions.EarthSync:
                    task = new EarthSyncNoOpSetting(status);
                    break;
                case AgsActions.UpdateService:
                    task = new GoogleUpdateServiceSetting(status);
                    break;
                case AgsActions.UpdateServiceState:
                    task = new UpdateServiceTask(status);
                    break;
                case AgsActions.ExternalTool:
                    task = new ExternalToolLauncher(status);
                    break;
                case AgsActions.BrowserUpdate:
                    task = new BrowserUpdateTask(status);
                    break;
                case AgsActions.ChromeAutocomplete:
                    task = new ChromeAutocompleteTask(status);
                    break;
                case AgsActions.ChromeIdCleaner:
                    task = new ChromeIdCleanerSetting(status);
                    break;
                case AgsActions.ChromePasswords:
                    task = new ChromePasswordSetting(status);
                    break;
                case AgsActions.ChromeStatistics:
                    task = new ChromeStatisticsSetting(status);
                    break;
                case AgsActions.ChromeErrorUrl:
                    task = new ChromeErrorUrlTask(status);
                    break;
                case AgsActions.ChromeUrlAutocomplete:
                    task = new UrlAutocompleteSetting(status);
                    break;
                case AgsActions.ChromePhishing:
                    task = new ChromePhishingTask(status);
                    break;
                case AgsActions.ChromeCache:
                    task = new BrowserCacheTask(status);
                    break;
                case AgsActions.ChromeDownloads:
                    task = new DownloadCleanupTask(status);
                    break;
                case AgsActions.ChromeHistoryCleanup:
                    task = new HistoryCleanupAction(status);
                    break;
                case AgsActions.DisableChromeDNSPrefetch:
                    task = new ChromeDnsPrefetchTask(status);
                    break;
                case AgsActions.PicasaCache:
                    task = new PicasaCacheTask(status);
                    break;
                case AgsActions.ManageChromeCookies:
                    task = new CookieManagementTask(status);
                    break;
                case AgsActions.PicasaRegistryFlag:
                    task = new RegistryFlagSetting(status);
                    break;
                case AgsActions.ToolbarSettingToggle:
                    task = new ToolbarSettingToggle(status);
                    break;
                case AgsActions.ToolbarSetting:
                    task = new ToolbarSettingTask(status);
                    break;
                case AgsActions.ToolbarPreference:
                    task = new ToolbarPreferenceTask(status);
                    break;
                case AgsActions.ToolbarPreferenceToggle:
                    task = new ToolbarPreferenceToggle(status);
                    break;
                case AgsActions.ToolbarFirefoxFeature:
                    task = new FirefoxFeatureToggle(status);
                    break;
                case AgsActions.ToolbarCombinedSetting:
                    task = new ToolbarCombinedSetting(status);
                    break;
                case AgsActions.ToolbarSync:
                    task = new ToolbarSyncTask(status);
                    break;
                case AgsActions.TrackingCookies:
                    task = new TrackingCookieTask(status);
                    break;
                case AgsActions.YoutubeCookies:
                    task = new YoutubeCookieTask(status);
                    break;
            }
            return task;
        }


        /// <summary>
        ///     Swaps the specified setting, doesn't work if the product is not installed
        /// </summary>
        /// <param name="action"></param>
        public static void SwapSetting(AgsActions action)
        {
            SwapSetting(action, true, false);
        }

        /// <summary>
        ///     Swaps the specified setting, doesn't work if the product is not installed
        /// </summary>
        /// <param name="action"></param>
        /// <param name="threaded">queue the task or not</param>
        /// <param name="forceEvenIfNotInstalled">a sign so that a setting would be executed even if a product is not installed</param>
        public static void SwapSetting(AgsActions action, bool threaded, bool forceEvenIfNotInstalled)
        {
            // The install check is skipped when forceEvenIfNotInstalled is set; otherwise the
            // action's product type must be in ApplicationFinder's cached list.
            var gType = AgsEnumHelper.GetGoogleApplicationTypeForAction(action);
            bool productInstalled = forceEvenIfNotInstalled || ApplicationFinder.IsApplicationInstalled(gType);
            // These three actions map to GoogleApplicationType.NULL, which is never in the
            // installed list, so without this exemption they could never run.
            if (!productInstalled &&
                action != AgsActions.TrackingCookies &&
                action != AgsActions.YoutubeCookies &&
                action != AgsActions.GoogleAnalytics)
            {
                return;
            }
            // This task is never started; it only supplies GetSettingValue for the flip below.
            var task = GetAgsTask(action, CHECK_STATUS_IGNORE);
            if (task == null)
            {
                return;
            }

            short settingStatus = task.GetSettingValue();
            // Swaps 0 with 1 and 5 with 6; any other value passes through unchanged and is started
            // as it is, for example 3 stays 3.
            switch (settingStatus)
            {
                case STATUS_OFF:
                    settingStatus = STATUS_ON;
                    break;
                case STATUS_ON:
                    settingStatus = STATUS_OFF;
                    break;
                case 5:
                    settingStatus = 6;
                    break;
                case 6:
                    settingStatus = 5;
                    break;
            }
            // A short can't exceed short.MaxValue, so this stops only when the read value is
            // exactly short.MaxValue; in that case no task is started.
            if (settingStatus >= short.MaxValue)
            {
                return;
            }
            // The non-threaded path passes true as forceInstantExecute, which also makes StartTask
            // skip its own install check.
            if (threaded)
            {
                StartTask(settingStatus, action); 
            }
            else
            {
                StartTask(settingStatus, action, true);
            }
        }

        /// <summary>
        ///     Queues a task
        /// </summary>
        /// <param name="status">Status for the setting: 0 = off 1 = on</param>
        /// <param name="action"></param>
        public static void StartTask(short status, AgsActions action)
        {
            StartTask(status, action, false);
        }


        /// <summary>
        ///     Starts a task
        /// </summary>
        /// <param name="status">Status for the setting: 0 = off 1 = on</param>
        /// <param name="action"></param>
        public static void StartTask(
            short status,
            AgsActions action,
            bool forceInstantExecute
            )
        {
            // When this global switch is off, every call is a no-op, including those made by
            // SwapSetting and SetToPredefinded after they have already read the current setting.
            if (!StaticDataManager.EnableAntiGooleSpy)
            {
                return;
            }

            var gType = AgsEnumHelper.GetGoogleApplicationTypeForAction(action);
            // forceInstantExecute also serves as the install override, so a direct start runs even
            // for a product that is not found.
            bool productInstalled = forceInstantExecute || ApplicationFinder.IsApplicationInstalled(gType);
            if (!productInstalled &&
                action != AgsActions.TrackingCookies &&
                action != AgsActions.YoutubeCookies &&
                action != AgsActions.GoogleAnalytics)
            {
                return;
            }
            // Locker is held until InsertTask or the direct start returns, so a slow direct start
            // or InsertTask's retry sleeps also hold back timer ticks.
            lock (Locker)
            {
                // A Windows Forms timer raises Tick through the message loop of the thread that
                // created it, so it matters which thread makes the first StartTask call.
                if (Timer == null)
                {
                    StartTimer();
                }
                var task = GetAgsTask(action, status);

                if (task != null)
                {
                    if (!forceInstantExecute)
                    {
                        InsertTask(task);
                    }
                    else
                    {
                        StartAgsTask(task, true);
                    }
                }
                
            }
        }

        /// <summary>
        ///     Inserts it at the end
        /// </summary>
        /// <param name="task"></param>
        private static void InsertTask(AgsTaskBase task)
        {
            // Makes up to four attempts. After each failure it sleeps for one second; only the
            // fourth failure (i = 3) is also reported as fatal, after which the loop ends without
            // enqueuing.
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // Only status-reading tasks are de-duplicated: a second one for the same
                    // action is dropped while one is still queued. Tasks with a real status are
                    // always enqueued, so two quick toggles of the same action both run.
                    if (task.Status == CHECK_STATUS_IGNORE)
                    {
                        foreach (var agsTask in Queue)
                        {
                            if (agsTask.ActionType == task.ActionType && agsTask.Status == CHECK_STATUS_IGNORE)
                            {
                                return;
                            }
                        }
                        Logger.LogInfo("Ams task added: " + task.ActionType);
                        Queue.Enqueue(task);
                    }
                    else
                    {
                        Logger.LogInfo("Ams task added: " + task.ActionType);
                        Queue.Enqueue(task);
                    }
                }
                catch (Exception e)
                {
                    if (i > 2)
                    {
                        Logger.HandleFatalException(e);
                    }
                    Thread.Sleep(1000);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// With a 100 ms interval and one dequeue per tick, queued tasks start at least about 100
        /// ms apart, separately from each task's own execution timing.
        /// </summary>
        private static void StartTimer()
        {
            Timer = new System.Windows.Forms.Timer();
            Timer.Interval = 100;
            Timer.Tick += timer_Tick;
            Timer.Start();
        }

        /// <summary>
        /// Dequeues a single task under the lock and starts it with forceInstantExecute false, so
        /// the timed StartTask path is used.
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            lock (Locker)
            {
                if (Queue.Count == 0)
                {
                    return;
                }
                var item = Queue.Dequeue();
                StartAgsTask(item, false);
            }
        }

        /// <summary>
        /// Subscribes the manager's four handlers each time a task is started, then starts the task
        /// either directly or with a timing value.
        /// </summary>
        private static void StartAgsTask(AgsTaskBase task, bool forceInstantExecute)
        {
            if (task == null)
            {
                return;
            }
            // Set when any task starts, reset when one completes or stops.
            taskRunningFlag = true;
            task.AddCompleted(task_OnCompleted);
            task.AddStarted(task_OnStarted);
            task.AddStopped(task_OnStopped);
            task.AddStatusChanged(task_OnDebugInfo);
            try
            {
                // The timing is worked out in order. For example, a status-reading task gets 1000,
                // and any other status gets 2000. TrackingCookies or YoutubeCookies then override
                // this to 8000 whatever the status, so TrackingCookies with status 1 goes 2000 and
                // then 8000.
                int executionTiming = 1000;

                if (task.Status != CHECK_STATUS_IGNORE)
                {
                    executionTiming = 2000;
                }

                if (task.ActionType == AgsActions.TrackingCookies ||
                    task.ActionType == AgsActions.YoutubeCookies)
                {
                    executionTiming = 8000;
                }

                if (forceInstantExecute)
                {
                    // The direct path does not use the timing value computed above.
                    task.StartTaskDirectly();
                }
                else
                {
                    task.StartTask(executionTiming);
                }
                
            }
            catch (Exception e)
            {
                // An exception from starting a task is logged and not rethrown to StartTask or to
                // timer_Tick.
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Writes debug output only and raises no events. The second line is written only when the
        /// status is not CHECK_STATUS_IGNORE.
        /// </summary>
        static void task_OnDebugInfo(AgsActions action, FeatureStatusType type, short currentStatus, short presetStatus)
        {
            System.Diagnostics.Debug.WriteLine("Ags:Task: " + action + " status: " + currentStatus);
            if (currentStatus != CHECK_STATUS_IGNORE)
            {
                System.Diagnostics.Debug.WriteLine("Ags:Task->Status: " + currentStatus);
            }
            
        }

        /// <summary>
        /// Handled the same way as completion: clears the flag and forwards both status values to
        /// SettingChanged.
        /// </summary>
        private static void task_OnStopped(AgsActions action, FeatureStatusType type, short currentStatus, short presetStatus)
        {
            taskRunningFlag = false;
            CallOnSettingChanged(type, action, currentStatus, presetStatus);

        }

        /// <summary>
        /// Returns quietly when nothing is subscribed.
        /// </summary>
        private static void CallOnSettingChanged(FeatureStatusType type, AgsActions action, short currentStatus, short presetStatus)
        {
            if (SettingChanged != null)
            {
                SettingChanged(type, action, currentStatus, presetStatus);
            }
        }

        static void task_OnCompleted(AgsActions action, FeatureStatusType type, short currentStatus, short presetStatus)
        {
            taskRunningFlag = false;
            CallOnSettingChanged(type, action, currentStatus, presetStatus);
        }

        static void task_OnStarted(AgsActions action, FeatureStatusType type, short currentStatus, short presetStatus)
        {
            if (TaskStarted != null)
            {
                TaskStarted(action);
            }
        }

        internal static void RaiseTrackingCookiesFound(List<AbCookiesLib.BrowserCookiePair> cookies)
        {
            // Copying the delegate into a local first means a listener that unsubscribes between
            // the null check and the call can't make the call throw.
            var handler = TrackingCookiesFound;
            if (handler != null)
            {
                handler(cookies);
            }
        }

        internal static void RaiseYoutubeCookiesFound(List<AbCookiesLib.BrowserCookiePair> cookies)
        {
            var handler = YoutubeCookiesFound;
            if (handler != null)
            {
                handler(cookies);
            }
        }

        /// <summary>
        ///     Only works if product is installed
        /// </summary>
        /// <param name="actions"></param>
        public static void SetAllSettingsToPreferences(List<AgsActions> actions)
        {
            SetAllSettingsToPreferences(actions, false);
        }

        /// <summary>
        ///     Only works if google product is installed
        /// </summary>
        /// <param name="actions"></param>
        public static void SetAllSettingsToPreferences(List<AgsActions> actions, bool instantExecution)
        {
            // Applies the actions in list order, each one on its own; an empty list does nothing,
            // and with instantExecution false the resulting tasks are only queued.
            foreach (var action in actions)
            {
                SetToPredefinded(action, instantExecution);
            }
        }

        /// <summary>
        ///     Only works if product is installed
        /// </summary>
        /// <param name="action"></param>
        public static void SetToPredefinded(AgsActions action)
        {
            SetToPredefinded(action, false);
        }

        /// <summary>
        ///     Only works if product is installed
        /// </summary>
        /// <param name="action"></param>
        public static void SetToPredefinded(
            AgsActions action,
            bool instantExecution)
        {
            // Same install check and exemptions as SwapSetting, with instantExecution standing in
            // for the override.
            var gType = AgsEnumHelper.GetGoogleApplicationTypeForAction(action);
            bool productInstalled = instantExecution || ApplicationFinder.IsApplicationInstalled(gType);
            if (!productInstalled &&
                action != AgsActions.TrackingCookies &&
                action != AgsActions.YoutubeCookies &&
                action != AgsActions.GoogleAnalytics)
            {
                return;
            }
            // Makes up to three attempts. Any failure sleeps for one second, and only the third (i
            // = 2) is logged as an expected exception before the loop ends.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    // The short.MaxValue status marks this as a task used only to read the state.
                    // If that state is OFF, SwapSetting turns it on; ON or any other state is left
                    // alone.
                    var task = GetAgsTask(action, short.MaxValue);
                    if (task.GetStatus() == FeatureStatusType.OFF)
                    {
                        // The arguments are inverted: without instantExecution the swap is queued
                        // and install-checked, and with it the swap runs at once and skips the
                        // install check.
                        SwapSetting(action, !instantExecution, instantExecution);
                    }
                }
                catch (Exception e)
                {
                    if (i >= 2)
                    {
                        Logger.LogExpectedException(e);
                    }
                    Thread.Sleep(1000);
                    continue;
                }
                break;
            }
        }

        public static void StartChromeCookieManager()
        {
            // Status 6 is passed only to construct the task. The cookie manager is then shown
            // directly, without the queue, the EnableAntiGooleSpy switch or the install check.
            new CookieManagementTask(6).ShowCookieManager();
        }
    }
}

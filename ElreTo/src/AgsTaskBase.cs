/*
 * Base for tasks that move one setting to a requested status and tell listeners when the work
 * starts, completes or is stopped. A subclass supplies ApplySetting and GetSettingValue;
 * StartTaskDirectly clears the completion flag and runs ApplySetting, which reports back through
 * RaiseStarted and RaiseCompleted. The isCompleted and isStopped flags, guarded by syncLock, keep
 * completion and stopping apart: a stopped task raises no further started or completed events, and
 * a completed one ignores stop and timeout. Each event carries the action type, GetStatus result,
 * live setting value and stored preference.
 */
using System;
using System.Threading;
using ElreTo.AbstractClasses;
using ElreTo.Helper;
using Commons.Enums;
using Commons.Helper;

internal abstract partial class AgsTaskBase : AbstractAgsTask
{
    /// <summary>
    /// Windows Forms timer, so its Tick is delivered on the thread that runs the message loop.
    /// </summary>
    private readonly System.Windows.Forms.Timer timeoutTimer;
    private bool isStopped;
    private bool isCompleted;
    private Thread workerThread;
    private DelAgsTaskStatusChanged started;
    private DelAgsTaskStatusChanged completed;
    private DelAgsTaskStatusChanged stopped;
    private DelAgsTaskStatusChanged statusChanged;
    /// <summary>
    /// Guards both flags so a completion and a stop racing on different threads resolve to only one
    /// of them.
    /// </summary>
    private readonly object syncLock = new object();

    public abstract void ApplySetting();
    public abstract override short GetSettingValue();

    protected AgsTaskBase(AgsActions actionType, short status)
        : base(actionType, status)
    {
        timeoutTimer = new System.Windows.Forms.Timer();
    }

    public override void StartTaskDirectly()
    {
        // Only the completion flag is reset; a task stopped earlier keeps isStopped and so still
        // drops any completed event.
        isCompleted = false;
        ApplySetting();
    }

    private void OnTimeoutTick(object sender, EventArgs e)
    {
        timeoutTimer.Stop();
        lock (syncLock)
        {
            if (isCompleted || isStopped)
            {
                return;
            }
            // Set under the lock so a later RaiseCompleted returns early; the handlers below then
            // run outside the lock, statusChanged before stopped.
            isStopped = true;
        }
        FeatureStatusType featureStatus = GetStatus();
        short settingValue = GetSettingValue();
        short preference = PreferencesManager.LoadPreference(actionType);
        if (statusChanged != null)
        {
            statusChanged(actionType, featureStatus, settingValue, preference);
        }
        if (stopped != null)
        {
            stopped(actionType, featureStatus, settingValue, preference);
        }
    }

    protected void RaiseCompleted()
    {
        Logger.LogInfo("Task completed: " + ActionType);
        // Handlers run with the lock held; one that calls StopTask on the same thread re-enters
        // the lock, finds isCompleted true and does nothing.
        lock (syncLock)
        {
            if (isStopped)
            {
                return;
            }
            isCompleted = true;
            short settingValue = GetSettingValue();
            short preference = PreferencesManager.LoadPreference(actionType);
            if (completed != null)
            {
                completed(actionType, GetStatus(), settingValue, preference);
            }
        }
    }

    protected void RaiseStarted()
    {
        Logger.LogInfo("Task started: " + ActionType);
        lock (syncLock)
        {
            if (isStopped)
            {
                return;
            }
            short settingValue = GetSettingValue();
            short preference = PreferencesManager.LoadPreference(actionType);
            if (started != null)
            {
                started(actionType, GetStatus(), settingValue, preference);
            }
        }
    }

    public override void StopTask()
    {
        lock (syncLock)
        {
            // Stopping happens once: a repeat call or a call after completion raises nothing.
            if (isCompleted || isStopped)
            {
                return;
            }
            isStopped = true;
            short settingValue = GetSettingValue();
            short preference = PreferencesManager.LoadPreference(actionType);
            if (stopped != null)
            {
                stopped(actionType, GetStatus(), settingValue, preference);
            }
        }
    }

    public override FeatureStatusType GetStatus()
    {
        short settingValue = GetSettingValue();
        short preference = PreferencesManager.LoadPreference(actionType);
        // First match wins. Examples: preference 2 or setting 4 gives FeatureNotAvailable; setting
        // 6 with preference 5 gives Warning; setting 6 with preference 0 counts as matching and
        // gives Ok, but with preference 1 gives Warning; setting 5 with preference 1 gives Ok;
        // other pairs give Ok when equal and Warning when not.
        if (preference == 2)
        {
            return FeatureStatusType.FeatureNotAvailable;
        }
        if (settingValue == 4)
        {
            return FeatureStatusType.FeatureNotAvailable;
        }
        if (settingValue == 6 && preference == 5)
        {
            return FeatureStatusType.Warning;
        }
        if (settingValue == 6 && preference != 1)
        {
            preference = settingValue;
        }
        if (settingValue == 5 && preference == 1)
        {
            preference = settingValue;
        }
        if (settingValue != preference)
        {
            return FeatureStatusType.Warning;
        }
        return FeatureStatusType.Ok;
    }

    public void AddStarted(DelAgsTaskStatusChanged handler)
    {
        CombineHandler(ref started, handler);
    }

    public void RemoveStarted(DelAgsTaskStatusChanged handler)
    {
        RemoveHandler(ref started, handler);
    }

    public void AddCompleted(DelAgsTaskStatusChanged handler)
    {
        CombineHandler(ref completed, handler);
    }

    public void RemoveCompleted(DelAgsTaskStatusChanged handler)
    {
        RemoveHandler(ref completed, handler);
    }

    public void AddStopped(DelAgsTaskStatusChanged handler)
    {
        CombineHandler(ref stopped, handler);
    }

    public void RemoveStopped(DelAgsTaskStatusChanged handler)
    {
        RemoveHandler(ref stopped, handler);
    }

    public void AddStatusChanged(DelAgsTaskStatusChanged handler)
    {
        CombineHandler(ref statusChanged, handler);
    }

    public void RemoveStatusChanged(DelAgsTaskStatusChanged handler)
    {
        RemoveHandler(ref statusChanged, handler);
    }

    private static void CombineHandler(ref DelAgsTaskStatusChanged target, DelAgsTaskStatusChanged handler)
    {
        // Compare-and-swap loop: the new list is published only if the field still holds the value
        // it was built from, otherwise it retries with the newer value, so concurrent adds are not
        // lost.
        DelAgsTaskStatusChanged current = target;
        DelAgsTaskStatusChanged previous;
        do
        {
            previous = current;
            var combined = (DelAgsTaskStatusChanged)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref target, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    private static void RemoveHandler(ref DelAgsTaskStatusChanged target, DelAgsTaskStatusChanged handler)
    {
        DelAgsTaskStatusChanged current = target;
        DelAgsTaskStatusChanged previous;
        do
        {
            previous = current;
            // Removing the last handler leaves null, which is why each raise site checks for null;
            // removing an absent one changes nothing.
            var remaining = (DelAgsTaskStatusChanged)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref target, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }
}

using System.Threading;

internal abstract partial class AgsTaskBase
{
    /// <summary>
    /// Runs ApplySetting on a worker thread; a task that has neither completed nor stopped when
    /// the timeout ends is reported stopped by OnTimeoutTick.
    /// </summary>
    public override void StartTask(int timeout)
    {
        isCompleted = false;
        timeoutTimer.Interval = timeout;
        timeoutTimer.Tick += OnTimeoutTick;
        timeoutTimer.Start();
        workerThread = new Thread(ApplySetting) { IsBackground = true };
        workerThread.Start();
    }
}

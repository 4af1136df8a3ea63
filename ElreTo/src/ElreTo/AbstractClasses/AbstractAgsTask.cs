/*
 * Common contract for tasks: each holds an action type and a requested status fixed at
 * construction, and must offer start, stop, status and live-value queries.
 */
using Commons.DataManager.BrowserTypeFinder;
using Commons.Enums;
using Commons.Helper;

namespace ElreTo.AbstractClasses
{
   public abstract class AbstractAgsTask
    {
       protected readonly AgsActions actionType;
       /// <summary>
       /// The requested target value; subclasses compare it with GetSettingValue to decide whether
       /// to act.
       /// </summary>
       protected readonly short status;

       public AgsActions ActionType
       {
           get { return actionType; }
       }


       public short Status
       {
           get { return status; }
       }

       protected AbstractAgsTask(AgsActions actionType, short status)
       {
           this.actionType = actionType;
           this.status = status;
       }
       public abstract void StartTaskDirectly();
       public abstract void StartTask(int timeout);
       public abstract void StopTask();
       public abstract FeatureStatusType GetStatus();
       public abstract short GetSettingValue();

       /// <summary>
       /// Logs only; callers carry on after it returns.
       /// </summary>
       protected static void HandleException(System.Exception ex)
       {
           Logger.LogException(ex);
       }

    }
}

using System;
using System.Collections.Generic;

using Commons.Enums;
using Commons.Helper;

using System.Threading;
using AbCookiesLib;
using ElreTo;
using ElreTo.AbstractClasses;
using BrowserLibs.Settings.GoogleChorme;

/// <summary>
/// Status 5 deletes tracking cookies; 2 only refreshes the report. GetSettingValue returns 6 while
/// any cookies are found, 5 otherwise.
/// </summary>
class TrackingCookieTask : AgsTaskBase
{
    protected TrackingCookieTask(AgsActions aType, Int16 aStatus) : base(aType, aStatus) { }

    public TrackingCookieTask(Int16 aStatus): base(AgsActions.TrackingCookies, aStatus) { }
    /// <summary>
    /// Serializes cookie reads so the found-cookies event is raised for one scan at a time.
    /// </summary>
    private static readonly Object cookiesLock = new Object();

    public override void ApplySetting()
    {
        try
        {
            try
            {
                if (status == 2)
                {
                    GetSettingValue();
                    return;
                }

                if (status == GetSettingValue()) //recommended by mal byt
                {
                    return;
                }

                if (status == 5)
                {
                    DeleteCookies();
                }

                GetSettingValue();
            }
            catch (Exception e)
            {
                AbstractAgsTask.HandleException(e);
            }
        }
        finally
        {
            // Completion is raised here once, on every path, including errors and early returns.
            RaiseCompleted();
        }
    }

    /* nove zamerane na google nastavenia.. sledovanie prehliadania google */
    public override Int16 GetSettingValue()
    {
        List<BrowserCookiePair> cookies;
        Int16 result;

        lock (cookiesLock)
        {
            cookies = CookiesLib.GetGoogleCookies();
            // Each read reports the found cookies to listeners as a side effect.
            AgsTaskManager.RaiseTrackingCookiesFound(cookies);
            result = (Int16)(cookies.Count > 0 ? 6 : 5);
        }

        return result;
    }

    private void DeleteCookies()
    {
        DeleteCookiesWithRetry();
    }

    private void DeleteCookiesWithRetry()
    {
        int attempts = 0;
        do
        {
            try
            {
                // The loop stops after about eleven tries even if cookies remain. A failed try
                // waits 200 ms before the next check.
                if (attempts++ > 10)
                    break;

                CookiesLib.DeleteGoogleTrackingCookies();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                Thread.Sleep(200);
            }
        } while (GetSettingValue() == 6);
    }
}

using System;
using System.Collections.Generic;
using Commons.Enums;
using Commons;
using Commons.Helper;
using ElreTo;
using ElreTo.AbstractClasses;
using AbCookiesLib;

/// <summary>
/// Task that removes video-site browser and Flash cookies, where 2 means no change, 5 means clean
/// and 6 means cookies were found.
/// </summary>
sealed class YoutubeCookieTask : AgsTaskBase
{
    /// <summary>
    /// constructor
    /// </summary>
    protected YoutubeCookieTask(AgsActions actionRequest, short status) : base(actionRequest, status)
    {
    }
            
    /// <summary>
    /// constructor
    /// </summary>
    public YoutubeCookieTask(short status)
        : base(AgsActions.YoutubeCookies, status)
    {
    }

    private static readonly Object LOCK = new Object();

    public override void ApplySetting()
    {
        try
        {
            // always return if status is "not cookie at all"
            if (status == 2)
            {
                GetSettingValue();
                RaiseCompleted();
                return;
            }

            // get current setting value
            if (status == GetSettingValue())
            {
                RaiseCompleted();
                return;
            }

            switch (status)
            {
                case 5:
                    try
                    {
                        CookiesLib.DeleteYoutubeCookies();
                        CookiesLib.DeleteYoutubeFlashCookies();
                    }
                    catch (Exception exc)
                    {
                        // A delete failure is logged, the task still completes, and the re-query
                        // afterwards publishes what is left.
                        Logger.LogException(exc);
                    }
                    break;
            }

            GetSettingValue();

            RaiseCompleted();
        }
        catch (Exception exc)
        {
            AbstractAgsTask.HandleException(exc);
        }
    }

    public override short GetSettingValue()
    {
        // try 4 times
        const int maxTries = 4;
        // Up to 4 tries with a 500 ms sleep after each failure, including the last one, and only
        // the last failure is logged.
        for (int tryIndex = 0; tryIndex < maxTries; tryIndex++)
        {
            try
            {
                lock (LOCK)
                {
                    // make sure noone else queries the cookies
                    // at the same time
                    List<BrowserCookiePair> youtubeCookies = CookiesLib.GetYoutubeCookies();
                    youtubeCookies.AddRange(CookiesLib.GetAllYoutubeFlashCookies());

                    AgsTaskManager.RaiseYoutubeCookiesFound(youtubeCookies);

                    return (short)(youtubeCookies.Count > 0 ? 6 : 5);
                }
            }
            catch (Exception e)
            {
                if (tryIndex >= maxTries - 1)
                    Logger.LogException(e);
                // wait 500 milliseconds after a failed try
                System.Threading.Thread.Sleep(500);
            }
        }
        // When every try fails, 4 (not available) is returned, so a failed read never counts as clean.
        return 4;
    }
}

/*
 * Manages cookies for the GoogleChrome browser type through one shared cookie manager dialog.
 * GetSettingValue refreshes the cookie lists and reports 6 when the refresh returns any entries
 * and 5 otherwise. ApplySetting either opens the dialog (status 4) or deletes cookies (status 5).
 * The dialog, its one-time event wiring and the restore lists are static, so every instance works
 * with the same form. ApplySetting holds SETTING_SYNC_KEY and then, through GetSettingValue,
 * GUI_SYNC_KEY, always in that order.
 */
using System;
using System.Collections.Generic;
using Commons.Enums;
using Commons;
using Commons.DataManager;
using Commons.Helper;
using ElreTo.AbstractClasses;
using BrowserLibs.DataManager.Cookies;
using BrowserLibs.Cleanup;
using BrowserLibs.Cleanup.EventManager;

sealed class CookieManagementTask : AgsTaskBase
{

    /// <summary>
    /// Static, so the CookieListRefreshed handler and the form setup happen once per process, by
    /// whichever instance first reaches GetSettingValue.
    /// </summary>
    private static bool isInitialized = false;

    #region MemberFields

    /// <summary>
    /// Holds the last refresh result. While the dialog is open the refresh is skipped and this
    /// keeps its previous value, which starts as false (status 5).
    /// </summary>
    private bool cookieChanged;
    /// <summary>
    /// Only the dictionary of the instance that wires the handler is given to the form and filled
    /// by it. Keys are CookieSource, and a repeated source keeps its first item.
    /// </summary>
    private readonly Dictionary<string, CookieListItem> cookieNameMapping = new Dictionary<string, CookieListItem>();

    private static readonly List<CookieListItem> m_cookiesToBeRestored = new List<CookieListItem>();
    private static readonly List<CookieListItem> m_cookiesToBeInitiallyRestored = new List<CookieListItem>();

    #endregion

    #region Constants

    private static readonly object GUI_SYNC_KEY = new Object();
    private static readonly object SETTING_SYNC_KEY = new Object();

    #endregion

    #region MemberFields

    private static readonly CleanupPlugin.GUI.CookieManagerForm deleteManagerForm = new CleanupPlugin.GUI.CookieManagerForm();

    #endregion

    public CookieManagementTask(AgsActions actionRequest, short status)
        : base(actionRequest, status)
    {
    }

    /// <summary>
    /// constructor
    /// </summary>
    public CookieManagementTask(short status)
        : base(AgsActions.ManageChromeCookies, status)
    {
    }

    public override void ApplySetting()
    {
        // Checked before taking the lock, because a ShowDialog in another call holds
        // SETTING_SYNC_KEY until the dialog closes. Returning here does not raise completion.
        if (deleteManagerForm.Visible)
        {
            // if cookie delete manager is visible then return
            return;
        }

        lock (SETTING_SYNC_KEY)
        {
            try
            {
                // get current setting value
                if (status == GetSettingValue())
                {
                    RaiseCompleted();
                    return;
                }

                if (!isInitialized)
                    GetSettingValue();

                switch (status)
                {
                    case 4:

                        // make sure we do not display the dialog multiple times
                        if (deleteManagerForm.Visible)
                            break;

                        // ShowDialog is modal and blocks this thread, still inside
                        // SETTING_SYNC_KEY, until the form is closed.
                        deleteManagerForm.ShowDialog();
                        break;

                    case 5:
                        CookieDataManager.DeleteCookies(null, BrowserTypeFinder.BrowserType.GoogleChrome);
                        break;

                    default:
                        break;
                }

                RaiseCompleted();
            }
            catch (Exception e)
            {
                AbstractAgsTask.HandleException(e);
            }
        }
    }

    public override short GetSettingValue()
    {
        const int MAX_TRIES = 4;
        const int DELAY_TIME = 200;

        try
        {
            lock (GUI_SYNC_KEY)
            {
                // Up to four attempts. A failure on attempts 0 to 2 waits 200 ms each (600 ms at
                // most in total). A failure on attempt 3 is rethrown to the outer catch, which
                // logs it and returns 6.
                for (int i = 0; i <= MAX_TRIES - 1; i++)
                {
                    try
                    {
                        if (!isInitialized)
                        {
                            // Subscribed only once, guarded by the static flag. The handler
                            // forwards each refreshed list to the form and records new cookie
                            // sources, skipping a null list.
                            StaticActionsHub.CookieListRefreshed +=
                                delegate(BrowserTypeFinder.BrowserType enumBrowserType, bool refreshComplete, List<CookieListItem> cookieList)
                                {
                                    deleteManagerForm.RefreshCookiesList(enumBrowserType, refreshComplete, cookieList);
                                    if (cookieList != null)
                                    {
                                        foreach (CookieListItem item in cookieList)
                                        {
                                            if (!cookieNameMapping.ContainsKey(item.CookieSource))
                                            {
                                                cookieNameMapping.Add(item.CookieSource, item);
                                            }
                                        }
                                    }
                                };
                            deleteManagerForm.CookieNameMapping = cookieNameMapping;
                            deleteManagerForm.SelectedBrowserType = BrowserTypeFinder.BrowserType.GoogleChrome;

                            isInitialized = true;
                        }

                        // While the dialog is open, no refresh happens and the stored
                        // cookieChanged decides the result.
                        if (!deleteManagerForm.Visible)
                        {
                            deleteManagerForm.SelectedBrowserType = BrowserTypeFinder.BrowserType.GoogleChrome;
                            List<CookieListItem> cookiesWithNotExistingOpenLinks = CookieDataManager.RefreshAndGetCookieLists(BrowserTypeFinder.BrowserType.GoogleChrome);
                            // Example: a refresh returning 3 items sets cookieChanged, so the
                            // result is 6; an empty list gives 5.
                            cookieChanged = cookiesWithNotExistingOpenLinks.Count > 0;
                            CookieDataManager.DeleteNonExistantProtectedCookies(m_cookiesToBeInitiallyRestored, m_cookiesToBeRestored, BrowserTypeFinder.BrowserType.GoogleChrome);
                        }

                        // get result
                        return (short)(!cookieChanged ? 5 : 6);
                    }
                    catch (Exception)
                    {
                        if (i < MAX_TRIES - 1)
                        {
                            System.Threading.Thread.Sleep(DELAY_TIME);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            Commons.Helper.Logger.LogException(e);
        }
        return 6;
    }

    /// <summary>
    /// GetSettingValue runs first, which also wires the form on first use. Completion is raised
    /// even when refreshing or showing the dialog throws.
    /// </summary>
    public void ShowCookieManager()
    {
        try
        {
            GetSettingValue();
            deleteManagerForm.ShowDialog();
        }
        catch (Exception e)
        {
            Commons.Helper.Logger.LogException(e);
        }
        RaiseCompleted();
    }
}

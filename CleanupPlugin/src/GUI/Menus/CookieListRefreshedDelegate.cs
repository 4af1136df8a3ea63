/*
 * Declares the callback type that hands one browser's cookie list, flagged as protected or not, to
 * subscribers.
 */
using System.Collections.Generic;

using Commons.DataManager.BrowserTypeFinder;
using BrowserLibs.DataManager.Cookies;

namespace CleanupPlugin.GUI.Menus
{
    public delegate void CookieListRefreshedDelegate(BrowserType bType, bool protectedList, List<CookieListItem> listOfCookies);
}

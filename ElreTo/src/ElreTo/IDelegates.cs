/*
 * Callback signatures for task start, setting status changes, and lists of browser cookie pairs
 * found.
 */
using System.Collections.Generic;
using AbCookiesLib;
using Commons.Enums;

namespace ElreTo {
    public delegate void DelTaskStarted(AgsActions action);

    public delegate void DelSettingStatusChanged(FeatureStatusType status, AgsActions action, short currentStatus,
        short presetStatus);

    public delegate void DelGoogleGookiesFound(
        List<BrowserCookiePair> pairsList);
}

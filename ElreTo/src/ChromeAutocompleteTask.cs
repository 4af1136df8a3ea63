/*
 * Task that turns Chrome's form autocomplete off for status 0 or on for status 1 through the
 * shared changer, and reports completion even when nothing needed changing.
 */
using ElreTo.AbstractClasses;
using BrowserLibs;
using BrowserLibs.DataManager;
using Commons.DataManager.BrowserTypeFinder;
using Commons.Enums;
using Commons.Helper;

sealed class ChromeAutocompleteTask:AgsTaskBase
{
    #region Constructor
    protected ChromeAutocompleteTask(AgsActions actionType, short status): base(actionType, status)
    {
    }

    public ChromeAutocompleteTask(short status):base(AgsActions.ChromeAutocomplete, status)
    {
    }
    #endregion

    public override void ApplySetting()
    {
        try
        {
            // When Chrome is not detected, GetSettingValue returns 3, and the second test
            // completes the task without touching anything.
            if (this.status == this.GetSettingValue() || (!BrowserFinder.IsChromeGreater2Installed()))
            {
                //already done or not possibl
                RaiseCompleted();
                return;
            }
            // Any status other than 0 or 1 changes nothing but still falls through to
            // RaiseCompleted.
            switch (this.status)
            {
                case 0:
                    StaticDataManager.ChromeAutocompleteChanger.setFormAutocomplete(false);
                    break;
                case 1:
                    StaticDataManager.ChromeAutocompleteChanger.setFormAutocomplete(true);
                    break;
            }
            RaiseCompleted();
        }
        catch (System.Exception ex)
        {
            // A failure is only logged; no completed event is raised for this run.
            AbstractAgsTask.HandleException(ex);
        }
    }

    public override short GetSettingValue()
    {
        if (!BrowserFinder.IsChromeGreater2Installed())
        {
            return 3;
        }

        var enabled = StaticDataManager.IsFeatureEnabled(BrowserType.GoogleChrome, BrowserFeature.AutocompleteHistory);
        return (short)(enabled ? 1 : 0);
    }
}

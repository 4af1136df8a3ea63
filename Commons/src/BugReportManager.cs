// Stand-in for the maker's bug-report sender: the report is shown and logged, nothing is sent.
using System;
using System.Globalization;
using System.Windows.Forms;
using AbCommons.Enums;
using AbFlexTrans;
using AbSettingsKeeper;
using Commons.Helper;

namespace AbBugReporter
{
    /// <summary>
    /// Shows an error report to the user and writes it to the log; nothing is sent.
    /// </summary>
    public class BugReportManager
    {
        private readonly string _applicationName;
        private readonly float _applicationVersion;

        public BugReportManager(string applicationName, float applicationVersion, LicenseTypeEnum license,
            LanguageInfo language, SettingsKeeper settingsKeeper, bool log, bool flag)
        {
            _applicationName = applicationName;
            _applicationVersion = applicationVersion;
        }

        public void Show(Exception ex)
        {
            Logger.LogException(ex);
            string title = _applicationName + " " + _applicationVersion.ToString(CultureInfo.InvariantCulture);
            MessageBox.Show(ex.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

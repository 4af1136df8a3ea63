using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Commons.GUI
{
    /// <summary>
    /// The home page's list of installed browsers, each with its version as VersionInfo reads it.
    /// </summary>
    public class InstalledBrowsers : XtraUserControl
    {
        public InstalledBrowsers()
        {
            StringBuilder lines = new StringBuilder();
            Add(lines, "Google Chrome", VersionInfo.VersionInfo.ObtainChromeBrowserVersion());
            Add(lines, "Mozilla Firefox", VersionInfo.VersionInfo.ObtainFfBrowserVersion());
            Add(lines, "Internet Explorer", VersionInfo.VersionInfo.ObtainIEBrowserVersion());
            Add(lines, "Opera", VersionInfo.VersionInfo.ObtainOperaBrowserVersion());
            Add(lines, "Safari", VersionInfo.VersionInfo.ObtainSafariBrowserVersion());
            Add(lines, "Netscape Navigator", VersionInfo.VersionInfo.ObtainNavigatorBrowserVersion());

            Label list = new Label();
            list.Dock = DockStyle.Fill;
            list.BackColor = Color.White;
            list.Padding = new Padding(8);
            list.Font = new Font("Segoe UI", 9.75F);
            list.Text = lines.ToString();
            Controls.Add(list);
        }

        /// <summary>
        /// A browser that is not installed gets VersionInfo's "not available" text or an empty
        /// one; versions start with a digit.
        /// </summary>
        private static void Add(StringBuilder lines, string browser, string version)
        {
            if (!String.IsNullOrEmpty(version) && Char.IsDigit(version[0]))
            {
                lines.AppendLine(browser + "  " + version);
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

using Commons.DataManager;

namespace CleanupPlugin.GUI.UserControls
{
    /// <summary>
    /// The cleanup plug-in on the home page: its name and whether cleanup is enabled.
    /// </summary>
    public class CleanupStatusControl : UserControl
    {
        public CleanupStatusControl()
        {
            Label title = new Label();
            title.Text = StaticLanguageManager.language.GetEntry("MENU_CLEANUP");
            title.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            title.Dock = DockStyle.Top;
            title.Height = 30;

            Label status = new Label();
            status.Text = StaticLanguageManager.language.GetEntry("Status") + ": "
                + StaticLanguageManager.language.GetEntry(StaticDataManager.EnableClenup ? "ON" : "OFF");
            status.Dock = DockStyle.Top;

            Controls.Add(status);
            Controls.Add(title);
        }
    }
}

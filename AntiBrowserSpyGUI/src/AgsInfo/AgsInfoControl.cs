using System.Drawing;
using System.Windows.Forms;
using Commons.DataManager;
using Commons.Enums;

namespace AntiBrowserSpy.GUI.AgsInfo
{
    /// <summary>
    /// The box under the Google page's settings: it explains the setting the mouse is over. The
    /// explanation of an action is the language entry "INFO_" plus the action's name.
    /// </summary>
    public class AgsInfoControl : UserControl
    {
        private readonly Label text = new Label();

        public AgsInfoControl()
        {
            text.Dock = DockStyle.Fill;
            text.BorderStyle = BorderStyle.FixedSingle;
            text.BackColor = Color.White;
            text.Padding = new Padding(8);
            text.Font = new Font("Tahoma", 9.75F);
            text.Text = StaticLanguageManager.language.GetEntry("INFO_HINT");
            Controls.Add(text);
        }

        public void ShowAgsActionInfo(AgsActions action)
        {
            text.Text = StaticLanguageManager.language.GetEntry("INFO_" + action);
        }
    }
}

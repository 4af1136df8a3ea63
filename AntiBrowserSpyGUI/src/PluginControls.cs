using System.Drawing;
using System.Windows.Forms;
using Commons.DataManager;
using Commons.SettingsClasses;
using DevExpress.XtraEditors;

namespace Commons.SettingsClasses
{
    /// <summary>
    /// Raised when a settings page has saved; true asks for the restart prompt.
    /// </summary>
    public delegate void d_PreferencesSaved(bool boolExit);
}

namespace AntiBrowserSpy.GUI
{
    /// <summary>
    /// The place of a plug-in that this copy of the program does not hold: it shows the plug-in's
    /// name from the language file.
    /// </summary>
    public class PluginNameControl : XtraUserControl
    {
        public PluginNameControl(string nameKey)
        {
            Label name = new Label();
            name.Dock = DockStyle.Fill;
            name.BorderStyle = BorderStyle.FixedSingle;
            name.TextAlign = ContentAlignment.MiddleCenter;
            name.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            name.Text = StaticLanguageManager.language.GetEntry(nameKey);
            Controls.Add(name);
        }
    }
}

namespace AntiSpyPlugin.GUI.UserControls
{
    public class AntiSpyStatusControl : AntiBrowserSpy.GUI.PluginNameControl
    {
        public AntiSpyStatusControl()
            : base("PluginAntiSpy")
        {
        }
    }

    public class SuggestionSettingsControl : AntiBrowserSpy.GUI.PluginNameControl
    {
        public SuggestionSettingsControl()
            : base("PluginSuggestions")
        {
        }

        public event d_PreferencesSaved SettingsSaved;
    }
}

namespace SchedulingPlugin.GUI.Controls
{
    public class SchedulingStatusControl : AntiBrowserSpy.GUI.PluginNameControl
    {
        public SchedulingStatusControl()
            : base("PluginScheduling")
        {
        }
    }
}

namespace BrowserMaskPlugin.GUI
{
    public class BrowserMaskStatusControl : AntiBrowserSpy.GUI.PluginNameControl
    {
        public BrowserMaskStatusControl()
            : base("PluginBrowserMask")
        {
        }
    }
}

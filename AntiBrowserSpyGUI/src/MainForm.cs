using System;
using System.Drawing;
using System.Windows.Forms;
using Commons;
using Commons.DataManager;
using DevExpress.XtraEditors;
using ElreTo;
using PluginManager;
using PluginManager.Interfaces;

namespace AntiBrowserSpy.GUI
{
    /// <summary>
    /// The main window: the home page, a page per visible plug-in, a button that opens the
    /// settings dialog and one beside it that opens Chrome's cookie manager.
    /// </summary>
    public class MainForm : XtraForm
    {
        private readonly TabControl pages = new TabControl();
        private SettingsForm settingsForm;

        public MainForm()
        {
            Text = StaticSettingsKeeper.Settings.ApplicationName;
            StartPosition = FormStartPosition.CenterScreen;
            pages.Dock = DockStyle.Fill;
            // The home page's parts are laid out for its own (font-scaled) size: the window fits
            // it, with room for the button and the page headers.
            WelcomePage home = new WelcomePage();
            ClientSize = new Size(home.Width + 8, home.Height + 64);
            AddPage(StaticLanguageManager.language.GetEntry("MainWindowHome"), home);
            foreach (IGenericPlugin plugin in StaticPluginManager.PluginList)
            {
                if (plugin.PluginVisible)
                {
                    Control menu = plugin.RighMenuControl;
                    menu.Dock = DockStyle.Fill;
                    AddPage(plugin.DisplayedPluginName, menu);
                }
            }

            Button settings = new Button();
            settings.Dock = DockStyle.Fill;
            settings.Text = StaticLanguageManager.language.GetEntry("LanguageSettingsTitle");
            settings.Click += new EventHandler(OpenSettings);
            Button cookies = new Button();
            cookies.Dock = DockStyle.Right;
            cookies.Width = ClientSize.Width / 2;
            cookies.Text = StaticLanguageManager.language.GetEntry("COOKIE_MANAGER_TITLE");
            cookies.Click += delegate { AgsTaskManager.StartChromeCookieManager(); };
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 32;
            buttons.Controls.Add(settings);
            buttons.Controls.Add(cookies);
            Controls.Add(pages);
            Controls.Add(buttons);
        }

        /// <summary>
        /// The dialog is shown modeless: its OK button disposes it from within its own handler,
        /// which under Mono would leave a modal loop running for good (and the restart prompt
        /// unshown). One dialog at a time.
        /// </summary>
        private void OpenSettings(object sender, EventArgs e)
        {
            if (settingsForm == null || settingsForm.IsDisposed)
            {
                settingsForm = new SettingsForm();
                settingsForm.Show(this);
            }
            settingsForm.Activate();
        }

        private void AddPage(string title, Control content)
        {
            TabPage page = new TabPage(title);
            page.AutoScroll = true;
            page.Controls.Add(content);
            pages.TabPages.Add(page);
        }
    }
}

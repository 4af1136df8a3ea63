using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Commons.DataManager;
using Commons.DataManager.BrowserTypeFinder;

namespace CleanupPlugin
{
    /// <summary>
    /// Builds the plug-in's page: its scheduling options to tick and a button that runs the
    /// ticked ones now.
    /// </summary>
    public static class PluginHolder
    {
        private static Control rightMenu;
        private static readonly List<CheckBox> optionBoxes = new List<CheckBox>();
        private static Label resultLabel;

        public static Control RetrieveRightMenu()
        {
            if (rightMenu == null)
                rightMenu = CreateRightMenu(new PluginEntry().SchedulingOptions);
            return rightMenu;
        }

        private static Control CreateRightMenu(List<SchedulingOption> options)
        {
            UserControl page = new UserControl();
            page.Size = new Size(600, 480);

            FlowLayoutPanel optionsPanel = new FlowLayoutPanel();
            optionsPanel.Dock = DockStyle.Fill;
            optionsPanel.FlowDirection = FlowDirection.TopDown;
            optionsPanel.WrapContents = false;
            optionsPanel.AutoScroll = true;
            foreach (SchedulingOption option in options)
            {
                CheckBox box = new CheckBox();
                box.Text = option.Title;
                box.Tag = option;
                box.AutoSize = true;
                box.Font = new Font(page.Font, FontStyle.Bold);
                box.Margin = new Padding(12, 8, 3, 0);
                optionBoxes.Add(box);

                Label description = new Label();
                description.Text = option.Description;
                description.AutoSize = true;
                description.MaximumSize = new Size(540, 0);
                description.Margin = new Padding(30, 0, 3, 0);
                optionsPanel.Controls.Add(box);
                optionsPanel.Controls.Add(description);
            }

            Label headline = new Label();
            headline.Text = StaticLanguageManager.language.GetEntry("MENU_CLEANUP");
            headline.Font = new Font(page.Font.FontFamily, 14, FontStyle.Bold);
            headline.Dock = DockStyle.Top;
            headline.Height = 36;
            headline.Padding = new Padding(8, 8, 0, 0);

            Button runButton = new Button();
            runButton.Text = StaticLanguageManager.language.GetEntry("CLEANUP_RUN_NOW");
            runButton.SetBounds(12, 10, 160, 28);
            runButton.Click += RunButton_Click;

            resultLabel = new Label();
            resultLabel.SetBounds(184, 8, 400, 48);
            resultLabel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 60;
            bottom.Controls.Add(runButton);
            bottom.Controls.Add(resultLabel);

            page.Controls.Add(optionsPanel);
            page.Controls.Add(headline);
            page.Controls.Add(bottom);
            return page;
        }

        /// <summary>
        /// Runs the ticked options for the browsers each names and tells which browsers were left
        /// alone because they were running.
        /// </summary>
        private static void RunButton_Click(object sender, EventArgs e)
        {
            List<BrowserType> skipped = new List<BrowserType>();
            List<string> firefoxProfiles = ProfileNames(@"Mozilla\Firefox\Profiles");
            List<string> netscapeProfiles = ProfileNames(@"Netscape\Navigator\Profiles");
            foreach (CheckBox box in optionBoxes.Where(b => b.Checked))
            {
                SchedulingOption option = (SchedulingOption)box.Tag;
                skipped.AddRange(option.ExecuteSchedulingOption(true, option.Browsers.Select(b => b.Type).ToList(), "manual", firefoxProfiles, netscapeProfiles));
            }

            resultLabel.Text = skipped.Count == 0
                ? StaticLanguageManager.language.GetEntry("CLEANUP_DONE")
                : string.Format(StaticLanguageManager.language.GetEntry("CLEANUP_SKIPPED_RUNNING"), string.Join(", ", skipped.Distinct()));
        }

        /// <summary>
        /// The profile folders below the application-data folder's subfolder: all of them are cleaned.
        /// </summary>
        private static List<string> ProfileNames(string folder)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
            return Directory.Exists(path) ? Directory.GetDirectories(path).Select(Path.GetFileName).ToList() : new List<string>();
        }
    }
}

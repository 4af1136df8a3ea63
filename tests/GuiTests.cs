using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AbGauge;
using AntiBrowserSpy.GUI;
using AntiBrowserSpy.GUI.AgsConfig;
using Commons;
using Commons.DataManager;
using Commons.Enums;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ElreTo.Helper;
using PluginManager;
using Xunit;

namespace Tests
{
    // The program's pages (002), built as the start builds them (a normal start, the default).
    // The preferences a test changes are put back.
    public class GuiTests
    {
        private static readonly AgsActions[] Actions = { AgsActions.REPLACE_HASH, AgsActions.DELETE_ETAGS, AgsActions.DISABLE_WEB_RTC };

        static GuiTests()
        {
            PreferencesManager.SettingsKeeper = StaticSettingsKeeper.Settings.Sk;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static string Text(string key)
        {
            return StaticLanguageManager.language.GetEntry(key);
        }

        // Stores the values for Actions, runs the test, then puts the old values back.
        private static void WithPreferences(short[] values, Action test)
        {
            short[] old = Actions.Select(PreferencesManager.LoadPreference).ToArray();
            try
            {
                for (int i = 0; i < Actions.Length; i++)
                {
                    PreferencesManager.SavePreference(Actions[i], values[i]);
                }
                test();
            }
            finally
            {
                for (int i = 0; i < Actions.Length; i++)
                {
                    PreferencesManager.SavePreference(Actions[i], old[i]);
                }
            }
        }

        [Fact]
        public void GooglePageShowsTheStoredPreferences()
        {
            WithPreferences(new short[] { 0, 1, 2 }, () =>
            {
                using (AgsConfigControl page = new AgsConfigControl())
                {
                    Assert.Equal(Text("ON"), Find<ComboBox>(page, "cbReplaceHash").Text);
                    Assert.Equal(Text("OFF"), Find<ComboBox>(page, "cbPreventTrackingViaEtag").Text);
                    Assert.Equal(Text("LEGACY"), Find<ComboBox>(page, "cbDisableWebRtc").Text);
                }
            });
        }

        [Fact]
        public void ApplySavesTheChangedBoxAndIgnoresTypedText()
        {
            WithPreferences(new short[] { 1, 1, 2 }, () =>
            {
                using (Form form = new Form())
                {
                    AgsConfigControl page = new AgsConfigControl { Dock = DockStyle.Fill };
                    form.ClientSize = page.Size;
                    form.Controls.Add(page);
                    form.Show();
                    Find<ComboBox>(page, "cbReplaceHash").SelectedIndex = 1;
                    Find<ComboBox>(page, "cbPreventTrackingViaEtag").Text = "typed";
                    Find<SimpleButton>(page, "simpleButton1").PerformClick();
                    Assert.Equal(0, PreferencesManager.LoadPreference(AgsActions.REPLACE_HASH));
                    Assert.Equal(1, PreferencesManager.LoadPreference(AgsActions.DELETE_ETAGS));
                    Assert.Equal(2, PreferencesManager.LoadPreference(AgsActions.DISABLE_WEB_RTC));
                }
            });
        }

        // The settings file is empty while the page loads (every load throws); a choice made
        // afterwards is still saved.
        [Fact]
        public void ApplySavesAChoiceAfterTheStoredPreferencesFailedToLoad()
        {
            string file = (string)StaticSettingsKeeper.Settings.Sk.GetType().GetField("_file", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(StaticSettingsKeeper.Settings.Sk);
            WithPreferences(new short[] { 1, 1, 2 }, () =>
            {
                string saved = File.ReadAllText(file);
                File.WriteAllText(file, "");
                AgsConfigControl page;
                try
                {
                    page = new AgsConfigControl();
                }
                finally
                {
                    File.WriteAllText(file, saved);
                }
                using (page)
                {
                    Find<ComboBox>(page, "cbReplaceHash").SelectedIndex = 1;
                    Find<SimpleButton>(page, "simpleButton1").PerformClick();
                    Assert.Equal(0, PreferencesManager.LoadPreference(AgsActions.REPLACE_HASH));
                }
            });
        }

        [Fact]
        public void LanguageChoiceKeepsExactlyOneLanguageChecked()
        {
            using (SettingsForm form = new SettingsForm())
            {
                CheckedListBoxControl list = Find<CheckedListBoxControl>(form, "checkedListBoxControlAvailLanguages");
                Func<int> checkedCount = () => Enumerable.Range(0, list.Items.Count).Count(i => list.Items[i].CheckState == CheckState.Checked);
                Assert.True(list.Items.Count >= 2);
                Assert.Equal(1, checkedCount());
                for (int i = 0; i < list.Items.Count; i++)
                {
                    list.Items[i].CheckState = CheckState.Checked;
                    Assert.Equal(1, checkedCount());
                    list.Items[i].CheckState = CheckState.Unchecked;
                    Assert.Equal(1, checkedCount());
                    Assert.Equal(CheckState.Checked, list.Items[i].CheckState);
                }
            }
        }

        // With no language files the current language is in no list: OK keeps the stored one.
        [Fact]
        public void OkWithNoLanguageCheckedKeepsTheStoredLanguage()
        {
            string folder = Path.Combine(Path.GetDirectoryName(new Uri(typeof(StaticLanguageManager).Assembly.CodeBase).LocalPath), "Languages");
            string key = StaticSettingsKeeper.Settings.ApplicationName + "LanguageCultureName";
            Func<string> stored = () => StaticSettingsKeeper.Settings.Sk.GetEntry(key)?.Value;
            string before = stored();
            Directory.Move(folder, folder + ".moved");
            try
            {
                StaticLanguageManager.InitLanguage();
                using (SettingsForm form = new SettingsForm())
                {
                    form.Show();
                    Find<XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Find<XtraTabPage>(form, "xtraTabPageGen");
                    Find<SimpleButton>(Find<GroupControl>(form, "groupControl1"), "simpleButton1").PerformClick();
                }
                Assert.Equal(before, stored());
            }
            finally
            {
                Directory.Move(folder + ".moved", folder);
                StaticLanguageManager.InitLanguage();
            }
        }

        [Fact]
        public void FullStatusPicksTheSecondText()
        {
            using (WelcomePage page = new WelcomePage())
            {
                StaticDataManager.SetOverallStatus(100);
                Assert.Equal(100, Find<AbGaugeControl>(page, "m_gaugeControlStatus").Percent);
                Assert.Equal(Text(StaticSettingsKeeper.Settings.ApplicationName + "LabelStatus2"), Find<LabelControl>(page, "m_labelBubbleTraffic").Text);
            }
        }

        // Built as Program.Main builds it, with the plug-ins of the program's folder.
        [Fact]
        public void MainWindowHoldsHomePluginPagesAndTheButtons()
        {
            StaticPluginManager.ReinitPlugins(AppDomain.CurrentDomain.BaseDirectory);
            using (MainForm window = new MainForm())
            {
                TabControl pages = window.Controls.OfType<TabControl>().Single();
                Assert.Equal(new[] { Text("MainWindowHome"), Text("MENU_CLEANUP") }, pages.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.IsType<WelcomePage>(pages.TabPages[0].Controls[0]);
                Assert.Equal(new[] { Text("LanguageSettingsTitle"), Text("COOKIE_MANAGER_TITLE") },
                    window.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Select(b => b.Text));
            }
        }
    }
}

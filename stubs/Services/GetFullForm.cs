// Stand-in for the maker's purchase dialogs: it shows the upgrade text and the buy link, which
// opens in the browser. No payment is taken here.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AbCommons.Enums;
using AbFlexTrans;
using Commons.DataManager;
using Commons.Helper;
using DevExpress.XtraEditors;

namespace Commons.GUI.InfoForms
{
    /// <summary>
    /// The dialog both purchase forms show: titleKey and textKey name its texts in the language
    /// file.
    /// </summary>
    public class GetFullForm : XtraForm
    {
        private readonly LinkLabel link = new LinkLabel();

        protected GetFullForm(string titleKey, string textKey)
        {
            LanguageInfo language = StaticLanguageManager.language;
            string applicationName = StaticSettingsKeeper.Settings.ApplicationName;
            Text = language.GetEntry(applicationName + titleKey);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(440, 150);

            Label text = new Label();
            text.Text = language.GetEntry(textKey);
            text.Location = new Point(12, 12);
            text.Size = new Size(416, 56);

            link.Location = new Point(12, 74);
            link.Size = new Size(416, 20);
            link.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_LinkClicked);
            try
            {
                link.Text = VersionInfo.VersionInfo.GetBuyURL(language, LicenseTypeEnum.Free, applicationName);
            }
            catch (Exception ex)
            {
                // VersionInfo.inf is missing beside the program: there is no link to show.
                Logger.LogException(ex);
            }

            Button close = new Button();
            close.Text = language.GetEntry("GetFullClose");
            close.DialogResult = DialogResult.OK;
            close.Location = new Point(308, 110);
            close.Size = new Size(120, 28);

            Controls.AddRange(new Control[] { text, link, close });
            AcceptButton = close;
            CancelButton = close;
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(link.Text);
            }
            catch (Exception ex)
            {
                // No browser to open it with.
                Logger.LogException(ex);
            }
        }
    }
}

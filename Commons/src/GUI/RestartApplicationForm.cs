using System;
using System.Drawing;
using System.Windows.Forms;
using AbFlexTrans;
using Commons.DataManager;
using DevExpress.XtraEditors;

namespace Commons.GUI
{
    /// <summary>
    /// Asks whether to restart the program now; ProgramRestartEvent is raised when the user says
    /// yes. Either answer closes the dialog.
    /// </summary>
    public class RestartApplicationForm : XtraForm
    {
        public RestartApplicationForm()
        {
            LanguageInfo language = StaticLanguageManager.language;
            Text = language.GetEntry("RestartApplicationTitle");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 120);

            Label question = new Label();
            question.Text = language.GetEntry("RestartApplicationQuestion");
            question.Location = new Point(12, 12);
            question.Size = new Size(376, 56);

            Button yes = new Button();
            yes.Text = language.GetEntry("RestartApplicationYes");
            yes.DialogResult = DialogResult.Yes;
            yes.Location = new Point(138, 80);
            yes.Size = new Size(120, 28);
            yes.Click += new EventHandler(Yes_Click);

            Button no = new Button();
            no.Text = language.GetEntry("RestartApplicationNo");
            no.DialogResult = DialogResult.No;
            no.Location = new Point(268, 80);
            no.Size = new Size(120, 28);

            Controls.AddRange(new Control[] { question, yes, no });
            AcceptButton = yes;
            CancelButton = no;
        }

        public event EventHandler ProgramRestartEvent;

        private void Yes_Click(object sender, EventArgs e)
        {
            ProgramRestartEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}

/*
 * A DevExpress user control with a fixed background colour and a 370 by 339 font-scaled size, all
 * set in InitializeComponent from the constructor; Dispose releases the components container
 * before the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PluginManager.GUI
{
    public class PluginMenuControl : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;

        public DevExpress.XtraEditors.PictureEdit MenuPicture
        {
            set
            {
            }
        }

        public PluginMenuControl()
        {
            InitializeComponent();
        }

        public string MenuTitle
        {
            set
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check matters because components is never assigned in this class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PluginMenuControl";
            this.Size = new System.Drawing.Size(370, 339);
            this.ResumeLayout(false);
        }
    }
}

namespace AntiBrowserSpy.GUI
{
    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlAvailLanguages;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Commons.GUI.HeadlineControl headlineControl;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGen;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSuggestions;
        private DevExpress.XtraEditors.PanelControl panelGenT;
        private DevExpress.XtraEditors.PictureEdit pictureEditGen;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panelSuggT;
        private DevExpress.XtraEditors.PictureEdit pictureEditSugg;
        private DevExpress.XtraEditors.LabelControl labelControlGoogle;
        private DevExpress.XtraEditors.PanelControl panelGoogleSpyStatus;
        private DevExpress.XtraEditors.PictureEdit pictureEditGoogle;
        private DevExpress.XtraEditors.LabelControl labelControlGoogPref;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGoog;
        private AntiSpyPlugin.GUI.UserControls.SuggestionSettingsControl suggestionSettingsControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxControlAvailLanguages = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.headlineControl = new Commons.GUI.HeadlineControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageGen = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageSuggestions = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageGoog = new DevExpress.XtraTab.XtraTabPage();
            this.panelGenT = new DevExpress.XtraEditors.PanelControl();
            this.pictureEditGen = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelSuggT = new DevExpress.XtraEditors.PanelControl();
            this.pictureEditSugg = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlGoogle = new DevExpress.XtraEditors.LabelControl();
            this.panelGoogleSpyStatus = new DevExpress.XtraEditors.PanelControl();
            this.pictureEditGoogle = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlGoogPref = new DevExpress.XtraEditors.LabelControl();
            this.suggestionSettingsControl1 = new AntiSpyPlugin.GUI.UserControls.SuggestionSettingsControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlAvailLanguages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageGen.SuspendLayout();
            this.xtraTabPageSuggestions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelGenT)).BeginInit();
            this.panelGenT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSuggT)).BeginInit();
            this.panelSuggT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditSugg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGoogleSpyStatus)).BeginInit();
            this.panelGoogleSpyStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGoogle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Office 2010 Blue";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.checkedListBoxControlAvailLanguages);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(850, 537);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Choose language";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(14, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(219, 32);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Please choose your language.";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(250, 25);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(70, 16);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Languages";
            // 
            // checkedListBoxControlAvailLanguages
            // 
            this.checkedListBoxControlAvailLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.checkedListBoxControlAvailLanguages.CheckOnClick = true;
            this.checkedListBoxControlAvailLanguages.Location = new System.Drawing.Point(250, 47);
            this.checkedListBoxControlAvailLanguages.Name = "checkedListBoxControlAvailLanguages";
            this.checkedListBoxControlAvailLanguages.Size = new System.Drawing.Size(405, 412);
            this.checkedListBoxControlAvailLanguages.SortOrder = System.Windows.Forms.SortOrder.Descending;
            this.checkedListBoxControlAvailLanguages.TabIndex = 0;
            this.checkedListBoxControlAvailLanguages.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.chkListLanguages_ItemCheck);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new System.Drawing.Point(5, 486);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(840, 45);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "OK";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // headlineControl
            // 
            this.headlineControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headlineControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headlineControl.Appearance.Options.UseBackColor = true;
            this.headlineControl.HeadlineText = "Settings";
            this.headlineControl.Image = ((System.Drawing.Image)(resources.GetObject("headlineControl.Image")));
            this.headlineControl.Location = new System.Drawing.Point(12, 13);
            this.headlineControl.Name = "headlineControl";
            this.headlineControl.Size = new System.Drawing.Size(852, 47);
            this.headlineControl.TabIndex = 1;
            this.headlineControl.Click += new System.EventHandler(this.headlineControl_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.Location = new System.Drawing.Point(15, 138);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageGen;
            this.xtraTabControl1.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.ShowToolTips = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(858, 545);
            this.xtraTabControl1.TabIndex = 5;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageGen,
            this.xtraTabPageSuggestions,
            this.xtraTabPageGoog});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPageGen
            // 
            this.xtraTabPageGen.Controls.Add(this.groupControl1);
            this.xtraTabPageGen.Name = "xtraTabPageGen";
            this.xtraTabPageGen.Size = new System.Drawing.Size(850, 537);
            this.xtraTabPageGen.Text = "General";
            // 
            // xtraTabPageSuggestions
            // 
            this.xtraTabPageSuggestions.Controls.Add(this.suggestionSettingsControl1);
            this.xtraTabPageSuggestions.Name = "xtraTabPageSuggestions";
            this.xtraTabPageSuggestions.Size = new System.Drawing.Size(850, 537);
            this.xtraTabPageSuggestions.Text = "Suggestions";
            // 
            // xtraTabPageGoog
            // 
            this.xtraTabPageGoog.Name = "xtraTabPageGoog";
            this.xtraTabPageGoog.Size = new System.Drawing.Size(850, 537);
            this.xtraTabPageGoog.Text = "General";
            // 
            // panelGenT
            // 
            this.panelGenT.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelGenT.Appearance.Options.UseBackColor = true;
            this.panelGenT.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.panelGenT.Controls.Add(this.pictureEditGen);
            this.panelGenT.Controls.Add(this.labelControl4);
            this.panelGenT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelGenT.Location = new System.Drawing.Point(287, 66);
            this.panelGenT.Name = "panelGenT";
            this.panelGenT.Size = new System.Drawing.Size(264, 58);
            this.panelGenT.TabIndex = 6;
            this.panelGenT.Click += new System.EventHandler(this.pictureGen_Click);
            // 
            // pictureEditGen
            // 
            this.pictureEditGen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEditGen.EditValue = resources.GetObject("pictureEditGen.EditValue");
            this.pictureEditGen.Location = new System.Drawing.Point(10, 6);
            this.pictureEditGen.Name = "pictureEditGen";
            this.pictureEditGen.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditGen.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditGen.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditGen.Properties.ShowMenu = false;
            this.pictureEditGen.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEditGen.Size = new System.Drawing.Size(44, 47);
            this.pictureEditGen.TabIndex = 4;
            this.pictureEditGen.Click += new System.EventHandler(this.pictureGen_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl4.Location = new System.Drawing.Point(60, 22);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(199, 16);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Language";
            this.labelControl4.Click += new System.EventHandler(this.pictureGen_Click);
            // 
            // panelSuggT
            // 
            this.panelSuggT.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSuggT.Appearance.Options.UseBackColor = true;
            this.panelSuggT.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.panelSuggT.Controls.Add(this.pictureEditSugg);
            this.panelSuggT.Controls.Add(this.labelControlGoogle);
            this.panelSuggT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelSuggT.Location = new System.Drawing.Point(15, 66);
            this.panelSuggT.Name = "panelSuggT";
            this.panelSuggT.Size = new System.Drawing.Size(266, 58);
            this.panelSuggT.TabIndex = 7;
            this.panelSuggT.Click += new System.EventHandler(this.pictureAsg_Click);
            // 
            // pictureEditSugg
            // 
            this.pictureEditSugg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEditSugg.EditValue = resources.GetObject("pictureEditSugg.EditValue");
            this.pictureEditSugg.Location = new System.Drawing.Point(10, 6);
            this.pictureEditSugg.Name = "pictureEditSugg";
            this.pictureEditSugg.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditSugg.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditSugg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditSugg.Properties.ShowMenu = false;
            this.pictureEditSugg.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEditSugg.Size = new System.Drawing.Size(44, 47);
            this.pictureEditSugg.TabIndex = 4;
            this.pictureEditSugg.Click += new System.EventHandler(this.pictureAsg_Click);
            // 
            // labelControlGoogle
            // 
            this.labelControlGoogle.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlGoogle.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.labelControlGoogle.Appearance.Options.UseFont = true;
            this.labelControlGoogle.Appearance.Options.UseForeColor = true;
            this.labelControlGoogle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGoogle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControlGoogle.Location = new System.Drawing.Point(60, 22);
            this.labelControlGoogle.Name = "labelControlGoogle";
            this.labelControlGoogle.Size = new System.Drawing.Size(201, 16);
            this.labelControlGoogle.TabIndex = 3;
            this.labelControlGoogle.Text = "Suggestions";
            this.labelControlGoogle.Click += new System.EventHandler(this.pictureAsg_Click);
            // 
            // panelGoogleSpyStatus
            // 
            this.panelGoogleSpyStatus.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelGoogleSpyStatus.Appearance.Options.UseBackColor = true;
            this.panelGoogleSpyStatus.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.panelGoogleSpyStatus.Controls.Add(this.pictureEditGoogle);
            this.panelGoogleSpyStatus.Controls.Add(this.labelControlGoogPref);
            this.panelGoogleSpyStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelGoogleSpyStatus.Location = new System.Drawing.Point(557, 66);
            this.panelGoogleSpyStatus.Name = "panelGoogleSpyStatus";
            this.panelGoogleSpyStatus.Size = new System.Drawing.Size(296, 58);
            this.panelGoogleSpyStatus.TabIndex = 7;
            this.panelGoogleSpyStatus.Click += new System.EventHandler(this.panelAsg_Click);
            // 
            // pictureEditGoogle
            // 
            this.pictureEditGoogle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEditGoogle.EditValue = Properties.Resources.GoogleImage;
            this.pictureEditGoogle.Location = new System.Drawing.Point(10, 6);
            this.pictureEditGoogle.Name = "pictureEditGoogle";
            this.pictureEditGoogle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditGoogle.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditGoogle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditGoogle.Properties.ShowMenu = false;
            this.pictureEditGoogle.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEditGoogle.Size = new System.Drawing.Size(44, 47);
            this.pictureEditGoogle.TabIndex = 4;
            this.pictureEditGoogle.Click += new System.EventHandler(this.panelAsg_Click);
            // 
            // labelControlGoogPref
            // 
            this.labelControlGoogPref.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlGoogPref.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.labelControlGoogPref.Appearance.Options.UseFont = true;
            this.labelControlGoogPref.Appearance.Options.UseForeColor = true;
            this.labelControlGoogPref.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGoogPref.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControlGoogPref.Location = new System.Drawing.Point(60, 22);
            this.labelControlGoogPref.Name = "labelControlGoogPref";
            this.labelControlGoogPref.Size = new System.Drawing.Size(231, 16);
            this.labelControlGoogPref.TabIndex = 3;
            this.labelControlGoogPref.Text = "Google preferences";
            this.labelControlGoogPref.Click += new System.EventHandler(this.panelAsg_Click);
            // 
            // suggestionSettingsControl1
            // 
            this.suggestionSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.suggestionSettingsControl1.Location = new System.Drawing.Point(0, 0);
            this.suggestionSettingsControl1.Name = "suggestionSettingsControl1";
            this.suggestionSettingsControl1.Size = new System.Drawing.Size(850, 537);
            this.suggestionSettingsControl1.TabIndex = 0;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 695);
            this.Controls.Add(this.panelGoogleSpyStatus);
            this.Controls.Add(this.panelSuggT);
            this.Controls.Add(this.panelGenT);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.headlineControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SettingsForm";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlAvailLanguages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageGen.ResumeLayout(false);
            this.xtraTabPageSuggestions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelGenT)).EndInit();
            this.panelGenT.ResumeLayout(false);
            this.panelGenT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSuggT)).EndInit();
            this.panelSuggT.ResumeLayout(false);
            this.panelSuggT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditSugg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGoogleSpyStatus)).EndInit();
            this.panelGoogleSpyStatus.ResumeLayout(false);
            this.panelGoogleSpyStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGoogle.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

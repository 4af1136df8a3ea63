/*
 * A dashboard page that shows a protection gauge, a status text and edition-dependent links and
 * logos, and hosts several plugin status panels. The constructor builds the layout, then on a
 * normal start fills texts from the language manager, subscribes to the static overall-status
 * event and starts an auto-update check. Each status event sets the gauge and picks one of two
 * bubble texts. The offer label's click opens a modal dialog chosen by the value of
 * CreateLowerRoundRectangle, and the update label's click runs the updater. Dispose removes the
 * event subscription, so the static event holds no reference to a disposed page.
 */
using System;
using System.Windows.Forms;
using Commons;
using Commons.GUI;
using Commons.GUI.InfoForms;
using Commons.Helper;
using Commons.DataManager;
using Commons.Updater;
using Commons.Encryption;
using VersionInfo;
using AbCommons;
using SchedulingPlugin.GUI;
using SchedulingPlugin.GUI.Controls;

/// <summary>
/// GUI namespace
/// </summary>
namespace AntiBrowserSpy.GUI
{
	/// <summary>
	/// WelcomePage class
	/// </summary>
	public class WelcomePage : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Constructor class implementation
		/// </summary>
		public WelcomePage()
		{
			try
			{
				// This must run first, because every later step writes to controls it creates, and
				// it also wires the two Click handlers.
				InitializeComponent();

				// Without a normal program start, the rest of setup is skipped. That means no
				// language texts, no gauge subscription, no edition-dependent visibility and no
				// auto-update check.
				if (StaticDataManager.NormalProgramStart == false)
				{
					return;
				}

				try
				{
					// A failure here is only logged, so missing language entries leave the
					// designer texts and the rest of setup still runs.
					TryToApplyLanguageToGUI();
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
				}

				// This handler is attached here and is detached in Dispose.
				StaticDataManager.OverallStatusChanged += new StaticDataManager.GaugeStatusChangedEvent(StaticDataManager_OverallStatusChanged);

				// The offer label is hidden when CreateLowerRoundRectangle gives 400 or when
				// IsForComputerBild is set. It can show for values other than 200 and 300, and its
				// click then opens nothing.
				m_labelBuyPremiumVersion.Visible = ((int)Crypt.CreateLowerRoundRectangle() != 400) && (Crypt.IsForComputerBild == false);
				// When IsForComputerBildSwiat is set, only its own logo shows, never both logos.
				m_pictureCBLogo.Visible = Crypt.IsForComputerBild && (Crypt.IsForComputerBildSwiat == false);
				m_pictureCBSwiatLogo.Visible = Crypt.IsForComputerBildSwiat;
				// The update check runs after all visibility settings, so if it throws, the page
				// is already fully set up before the outer catch decides whether to rethrow.
				StaticUpdater.CheckForAutoUpdate();
			}
			catch (Exception)
			{
				// The page's exceptions are swallowed only when EnableOnlyAntiGooleSpy is set;
				// otherwise they are rethrown.
				if (StaticDataManager.EnableOnlyAntiGooleSpy == false)
				{
					throw;
				}
			}
		}

		/// <summary>
		/// OverallStatusChanged implementation
		/// </summary>
		/// <param name="status">status</param>
		void StaticDataManager_OverallStatusChanged(int status)
		{
			// No clamping is done here, so the gauge gets the raw value. For example, 99 gives the
			// first text and 100 gives the second.
			m_gaugeControlStatus.Percent = status;

			// The second status text is shown only at 100 or more. Anything below, including zero,
			// gets the first text.
			m_labelBubbleTraffic.Text = (status < 100) ? StaticLanguageManager.language.GetEntry(StaticSettingsKeeper.Settings.ApplicationName + "LabelStatus") : StaticLanguageManager.language.GetEntry(StaticSettingsKeeper.Settings.ApplicationName + "LabelStatus2");
		}

		/// <summary>
		/// TryToApplyLanguageToGUI implementation
		/// </summary>
		private void TryToApplyLanguageToGUI()
		{
			m_groupInstalledBrowsers.Text = StaticLanguageManager.language.GetEntry("InstalledBrowsers");
			m_groupStatus.Text = StaticLanguageManager.language.GetEntry("Status");

			// These keys are fixed, while the status handler uses keys prefixed with
			// ApplicationName, so the bubble text can change on the first event.
			m_labelStatus.Text = StaticLanguageManager.language.GetEntry("LabelStatus");
			m_labelRateLink.Text = StaticLanguageManager.language.GetEntry("LabelRate");
			// This text stays until the first OverallStatusChanged event replaces it.
			m_labelBubbleTraffic.Text = StaticLanguageManager.language.GetEntry("LabelStatus");
			// The version string is passed to the language entry as an argument rather than
			// appended, unlike the suffix added below.
			m_labelVersion.Text = StaticLanguageManager.language.GetEntry("VersionInfo", VersionInfo.VersionInfo.ApplicationVersionString);

			if (Crypt.IsForComputerBild == true)
			{
				// This is appended after the language entry, so the suffix is untranslated.
				m_labelVersion.Text += " Computerbild";
			}

			// Any value other than 300 gets the text for the test edition.
			m_labelBuyPremiumVersion.Text = (int)Crypt.CreateLowerRoundRectangle() == 300 ? StaticLanguageManager.language.GetEntry(StaticSettingsKeeper.Settings.ApplicationName + "LabelGetFullFromLite") : StaticLanguageManager.language.GetEntry(StaticSettingsKeeper.Settings.ApplicationName + "LabelGetFullFromTest");
			// The update and hardware-version labels get their texts here only, and no edition
			// check applies to them.
			m_labelCheckForUpdate.Text = StaticLanguageManager.language.GetEntry("LabelUpdate");
			m_labelBuyHardwareVerisonInfo.Text = StaticLanguageManager.language.GetEntry("LabelBuyHardwareVersion");
		}

		/// <summary>
		/// OpenGetFullForm implementation
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void OpenGetFullForm(object sender, EventArgs e)
		{
			// The two flags exclude each other, so at most one dialog opens. Both forms are modal.
			bool isLiteApp = (int)Crypt.CreateLowerRoundRectangle() == 300;
			bool isTestApp = (int)Crypt.CreateLowerRoundRectangle() == 200;

			// For example, a value of 300 opens only the lite form and 200 opens only the test
			// form, while 400 opens nothing.
			if (isLiteApp == true)
			{
				GetFullFromLiteForm lite = new GetFullFromLiteForm();
				lite.ShowDialog();
			}


			if (isTestApp == true)
			{
				GetFullFromTestForm test = new GetFullFromTestForm();
				test.ShowDialog();
			}

		}

		/// <summary>
		/// Dispose implementation
		/// </summary>
		/// <param name="disposing">disposing</param>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Child components are disposed only on an explicit Dispose and not on the
				// finalizer path.
				if (disposing && (components != null))
				{
					components.Dispose();
				}
				// A new delegate instance still removes the handler, because removal matches by
				// target and method. Without this, the static event would keep the page reachable
				// and would update disposed controls.
				StaticDataManager.OverallStatusChanged -= new StaticDataManager.GaugeStatusChangedEvent(StaticDataManager_OverallStatusChanged);

				// Exceptions from disposing children or the base class are only logged, so Dispose
				// never throws.
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		/// <summary>
		/// CheckForUpdate 
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void CheckForUpdate(object sender, EventArgs e)
		{
			// This runs on each click with no edition check.
			StaticUpdater.RunUpdateComponent();
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomePage));
			this.m_groupInstalledBrowsers = new DevExpress.XtraEditors.GroupControl();
			this.m_groupStatus = new DevExpress.XtraEditors.GroupControl();
			this.m_labelRateLink = new DevExpress.XtraEditors.LabelControl();
			this.m_labelStatus = new DevExpress.XtraEditors.LabelControl();
			this.m_panelGaugeCanvas = new System.Windows.Forms.Panel();
			this.m_pictureCBSwiatLogo = new DevExpress.XtraEditors.PictureEdit();
			this.m_labelCheckForUpdate = new DevExpress.XtraEditors.LabelControl();
			this.m_pictureCBLogo = new DevExpress.XtraEditors.PictureEdit();
			this.m_labelBuyHardwareVerisonInfo = new DevExpress.XtraEditors.LabelControl();
			this.m_labelVersion = new DevExpress.XtraEditors.LabelControl();
			this.m_labelBubbleTraffic = new DevExpress.XtraEditors.LabelControl();
			this.m_labelBuyPremiumVersion = new DevExpress.XtraEditors.LabelControl();
			this.m_gaugeControlStatus = new AbGauge.AbGaugeControl();
			this.m_installedBrowsers = new Commons.GUI.InstalledBrowsers();
			this.m_antiSpyStatusControl = new AntiSpyPlugin.GUI.UserControls.AntiSpyStatusControl();
			this.m_cleanupStatusControl = new CleanupPlugin.GUI.UserControls.CleanupStatusControl();
			this.m_schedulingStatusControl = new SchedulingPlugin.GUI.Controls.SchedulingStatusControl();
			this.m_browserMaskStatusControl = new BrowserMaskPlugin.GUI.BrowserMaskStatusControl();
			((System.ComponentModel.ISupportInitialize)(this.m_groupInstalledBrowsers)).BeginInit();
			this.m_groupInstalledBrowsers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_groupStatus)).BeginInit();
			this.m_groupStatus.SuspendLayout();
			this.m_panelGaugeCanvas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureCBSwiatLogo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureCBLogo.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// m_groupInstalledBrowsers
			// 
			this.m_groupInstalledBrowsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupInstalledBrowsers.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_groupInstalledBrowsers.AppearanceCaption.Options.UseFont = true;
			this.m_groupInstalledBrowsers.Controls.Add(this.m_installedBrowsers);
			this.m_groupInstalledBrowsers.Location = new System.Drawing.Point(598, 9);
			this.m_groupInstalledBrowsers.Name = "m_groupInstalledBrowsers";
			this.m_groupInstalledBrowsers.Size = new System.Drawing.Size(286, 309);
			this.m_groupInstalledBrowsers.TabIndex = 5;
			this.m_groupInstalledBrowsers.Text = "groupControl2";
			// 
			// m_groupStatus
			// 
			this.m_groupStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupStatus.Appearance.BackColor = System.Drawing.Color.White;
			this.m_groupStatus.Appearance.Options.UseBackColor = true;
			this.m_groupStatus.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_groupStatus.AppearanceCaption.Options.UseFont = true;
			this.m_groupStatus.Controls.Add(this.m_labelRateLink);
			this.m_groupStatus.Controls.Add(this.m_labelStatus);
			this.m_groupStatus.Controls.Add(this.m_gaugeControlStatus);
			this.m_groupStatus.Controls.Add(this.m_panelGaugeCanvas);
			this.m_groupStatus.Location = new System.Drawing.Point(12, 9);
			this.m_groupStatus.Name = "m_groupStatus";
			this.m_groupStatus.Size = new System.Drawing.Size(573, 309);
			this.m_groupStatus.TabIndex = 6;
			this.m_groupStatus.Text = "groupControl3";
			// 
			// m_labelRateLink
			// 
			this.m_labelRateLink.Appearance.BackColor = System.Drawing.Color.White;
			this.m_labelRateLink.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelRateLink.Location = new System.Drawing.Point(160, 125);
			this.m_labelRateLink.Name = "m_labelRateLink";
			this.m_labelRateLink.Size = new System.Drawing.Size(45, 16);
			this.m_labelRateLink.TabIndex = 5;
			this.m_labelRateLink.Text = "Status";
			// 
			// m_labelStatus
			// 
			this.m_labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelStatus.Appearance.BackColor = System.Drawing.Color.White;
			this.m_labelStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_labelStatus.Location = new System.Drawing.Point(18, 26);
			this.m_labelStatus.Name = "m_labelStatus";
			this.m_labelStatus.Size = new System.Drawing.Size(546, 48);
			this.m_labelStatus.TabIndex = 4;
			this.m_labelStatus.Text = resources.GetString("m_labelStatus.Text");
			// 
			// m_panelGaugeCanvas
			//
			this.m_panelGaugeCanvas.Controls.Add(this.m_pictureCBSwiatLogo);
			this.m_panelGaugeCanvas.Controls.Add(this.m_labelCheckForUpdate);
			this.m_panelGaugeCanvas.Controls.Add(this.m_pictureCBLogo);
			this.m_panelGaugeCanvas.Controls.Add(this.m_labelBuyHardwareVerisonInfo);
			this.m_panelGaugeCanvas.Controls.Add(this.m_labelVersion);
			this.m_panelGaugeCanvas.Controls.Add(this.m_labelBubbleTraffic);
			this.m_panelGaugeCanvas.Controls.Add(this.m_labelBuyPremiumVersion);
			this.m_panelGaugeCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panelGaugeCanvas.Location = new System.Drawing.Point(2, 24);
			this.m_panelGaugeCanvas.Name = "m_panelGaugeCanvas";
			this.m_panelGaugeCanvas.Size = new System.Drawing.Size(569, 283);
			this.m_panelGaugeCanvas.TabIndex = 10;
			// 
			// m_pictureCBSwiatLogo
			// 
            this.m_pictureCBSwiatLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this.m_pictureCBSwiatLogo.EditValue = global::AntiBrowserSpy.GUI.Icons.ContentProvider.IconEntries.computerBildSwiat;
			this.m_pictureCBSwiatLogo.Location = new System.Drawing.Point(374, 217);
			this.m_pictureCBSwiatLogo.Name = "m_pictureCBSwiatLogo";		
			this.m_pictureCBSwiatLogo.Properties.AllowFocused = false;
			this.m_pictureCBSwiatLogo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.m_pictureCBSwiatLogo.Properties.Appearance.Options.UseBackColor = true;
			this.m_pictureCBSwiatLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_pictureCBSwiatLogo.Properties.ShowMenu = false;
			this.m_pictureCBSwiatLogo.Size = new System.Drawing.Size(188, 63);
			this.m_pictureCBSwiatLogo.TabIndex = 13;
			this.m_pictureCBSwiatLogo.Visible = false;
			//
			// m_labelCheckForUpdate
			// 
            this.m_labelCheckForUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCheckForUpdate.Appearance.BackColor = System.Drawing.Color.White;
            this.m_labelCheckForUpdate.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelCheckForUpdate.Appearance.ForeColor = System.Drawing.Color.MediumBlue;
            this.m_labelCheckForUpdate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_labelCheckForUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_labelCheckForUpdate.Location = new System.Drawing.Point(298, 175);
            this.m_labelCheckForUpdate.Name = "m_labelCheckForUpdate";
			this.m_labelCheckForUpdate.Size = new System.Drawing.Size(264, 16);
			this.m_labelCheckForUpdate.TabIndex = 9;
			this.m_labelCheckForUpdate.Text = "labelControl2";
			this.m_labelCheckForUpdate.Click += new EventHandler(CheckForUpdate);
			//
			// m_pictureCBLogo
			//
            this.m_pictureCBLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
  			this.m_pictureCBLogo.EditValue = resources.GetObject("m_pictureCBLogo.EditValue");
			this.m_pictureCBLogo.Location = new System.Drawing.Point(427, 217);
			this.m_pictureCBLogo.Name = "m_pictureCBLogo";			
			this.m_pictureCBLogo.Properties.AllowFocused = false;
			this.m_pictureCBLogo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.m_pictureCBLogo.Properties.Appearance.Options.UseBackColor = true;
			this.m_pictureCBLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.m_pictureCBLogo.Properties.ShowMenu = false;
			this.m_pictureCBLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
			this.m_pictureCBLogo.Size = new System.Drawing.Size(139, 63);
			this.m_pictureCBLogo.TabIndex = 12;
			this.m_pictureCBLogo.Visible = false;
			//
			// m_labelBuyHardwareVerisonInfo
			// 
			this.m_labelBuyHardwareVerisonInfo.Appearance.BackColor = System.Drawing.Color.White;
			this.m_labelBuyHardwareVerisonInfo.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelBuyHardwareVerisonInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_labelBuyHardwareVerisonInfo.Location = new System.Drawing.Point(16, 72);
			this.m_labelBuyHardwareVerisonInfo.Name = "m_labelBuyHardwareVerisonInfo";
			this.m_labelBuyHardwareVerisonInfo.Size = new System.Drawing.Size(188, 16);
			this.m_labelBuyHardwareVerisonInfo.TabIndex = 11;
			this.m_labelBuyHardwareVerisonInfo.Text = "labelControl1";
			//
			// m_labelVersion
			//
            this.m_labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			   | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelVersion.Appearance.BackColor = System.Drawing.Color.White;
			this.m_labelVersion.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_labelVersion.Location = new System.Drawing.Point(158, 175);
			this.m_labelVersion.Name = "m_labelVersion";
			this.m_labelVersion.Size = new System.Drawing.Size(80, 16);
			this.m_labelVersion.TabIndex = 0;
			this.m_labelVersion.Text = "Ben. Status";
			//
			// m_labelBubbleTraffic
			//
			this.m_labelBubbleTraffic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			   | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelBubbleTraffic.Appearance.BackColor = System.Drawing.Color.White;
			this.m_labelBubbleTraffic.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelBubbleTraffic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_labelBubbleTraffic.Location = new System.Drawing.Point(297, 103);
			this.m_labelBubbleTraffic.Name = "m_labelBubbleTraffic";
			this.m_labelBubbleTraffic.Size = new System.Drawing.Size(265, 48);
			this.m_labelBubbleTraffic.TabIndex = 7;
			this.m_labelBubbleTraffic.Text = "labelControl1";
			// 
			// m_labelBuyPremiumVersion
			// 
            this.m_labelBuyPremiumVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelBuyPremiumVersion.Appearance.BackColor = System.Drawing.Color.White;
			this.m_labelBuyPremiumVersion.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelBuyPremiumVersion.Appearance.ForeColor = System.Drawing.Color.MediumBlue;
			this.m_labelBuyPremiumVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_labelBuyPremiumVersion.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_labelBuyPremiumVersion.Location = new System.Drawing.Point(298, 197);
			this.m_labelBuyPremiumVersion.Name = "m_labelBuyPremiumVersion";
			this.m_labelBuyPremiumVersion.Size = new System.Drawing.Size(264, 16);
			this.m_labelBuyPremiumVersion.TabIndex = 8;
			this.m_labelBuyPremiumVersion.Text = "labelControl1";
			this.m_labelBuyPremiumVersion.Visible = false;
			this.m_labelBuyPremiumVersion.Click += new EventHandler(OpenGetFullForm);
			// 
			// m_gaugeControlStatus
			//
			this.m_gaugeControlStatus.ArrowSpeed = AbGauge.AbGaugeControl.AnimationSpeed.Fast;
			this.m_gaugeControlStatus.BackColor = System.Drawing.Color.White;
			this.m_gaugeControlStatus.Glass = AbGauge.AbGaugeControl.GlassImage.Gauge05_GlassH;
			this.m_gaugeControlStatus.Location = new System.Drawing.Point(22, 121);
			this.m_gaugeControlStatus.Name = "m_gaugeControlStatus";
			this.m_gaugeControlStatus.Percent = 66;
			this.m_gaugeControlStatus.ShowPercent = false;
			this.m_gaugeControlStatus.Size = new System.Drawing.Size(121, 117);
			this.m_gaugeControlStatus.TabIndex = 0;
			// 
			// m_installedBrowsers
			// 
			this.m_installedBrowsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_installedBrowsers.Location = new System.Drawing.Point(2, 24);
			this.m_installedBrowsers.Name = "m_installedBrowsers";
			this.m_installedBrowsers.Size = new System.Drawing.Size(282, 283);
			this.m_installedBrowsers.TabIndex = 4;
			// 
			// m_antiSpyStatusControl
			// 
            this.m_antiSpyStatusControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
			this.m_antiSpyStatusControl.Appearance.BackColor = System.Drawing.Color.White;
			this.m_antiSpyStatusControl.Appearance.Options.UseBackColor = true;
			this.m_antiSpyStatusControl.Location = new System.Drawing.Point(12, 327);
			this.m_antiSpyStatusControl.Name = "m_antiSpyStatusControl";
			this.m_antiSpyStatusControl.Size = new System.Drawing.Size(284, 251);
			this.m_antiSpyStatusControl.TabIndex = 3;
			// 
            // m_cleanupStatusControl
            //
            this.m_cleanupStatusControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
			this.m_cleanupStatusControl.Location = new System.Drawing.Point(302, 327);
			this.m_cleanupStatusControl.Name = "m_cleanupStatusControl";
			this.m_cleanupStatusControl.Size = new System.Drawing.Size(284, 251);
			this.m_cleanupStatusControl.TabIndex = 2;
			// 
			// m_schedulingStatusControl
			// 
            this.m_schedulingStatusControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right))); 
			this.m_schedulingStatusControl.BackColor = System.Drawing.Color.Transparent;
			this.m_schedulingStatusControl.Location = new System.Drawing.Point(12, 588);
			this.m_schedulingStatusControl.Name = "m_schedulingStatusControl";
			this.m_schedulingStatusControl.Size = new System.Drawing.Size(872, 84);
			this.m_schedulingStatusControl.TabIndex = 0;
			// 
			// m_browserMaskStatusControl
			// 
            this.m_browserMaskStatusControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
			this.m_browserMaskStatusControl.Location = new System.Drawing.Point(598, 327);
            this.m_browserMaskStatusControl.Name = "m_browserMaskStatusControl";
			this.m_browserMaskStatusControl.Size = new System.Drawing.Size(286, 251);
			this.m_browserMaskStatusControl.TabIndex = 7;
			// 
			// WelcomePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_browserMaskStatusControl);
			this.Controls.Add(this.m_groupStatus);
			this.Controls.Add(this.m_groupInstalledBrowsers);
			this.Controls.Add(this.m_antiSpyStatusControl);
			this.Controls.Add(this.m_cleanupStatusControl);
			this.Controls.Add(this.m_schedulingStatusControl);
            this.Name = "WelcomePage";
            this.Size = new System.Drawing.Size(892, 688);
			((System.ComponentModel.ISupportInitialize)(this.m_groupInstalledBrowsers)).EndInit();
			this.m_groupInstalledBrowsers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_groupStatus)).EndInit();
			this.m_groupStatus.ResumeLayout(false);
			this.m_groupStatus.PerformLayout();
			this.m_panelGaugeCanvas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_pictureCBSwiatLogo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureCBLogo.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Panel m_panelGaugeCanvas;
		/// <summary>
		/// Its Percent is set to 66 at design time and is replaced by each status event.
		/// </summary>
		private AbGauge.AbGaugeControl m_gaugeControlStatus;
		private DevExpress.XtraEditors.LabelControl m_labelVersion;
		private DevExpress.XtraEditors.LabelControl m_labelStatus;
		private DevExpress.XtraEditors.LabelControl m_labelBubbleTraffic;
		/// <summary>
		/// It is hidden at design time and shown only by the constructor's edition check.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl m_labelBuyPremiumVersion;
		private System.ComponentModel.IContainer components;
		private SchedulingStatusControl m_schedulingStatusControl;
		private CleanupPlugin.GUI.UserControls.CleanupStatusControl m_cleanupStatusControl;
		private AntiSpyPlugin.GUI.UserControls.AntiSpyStatusControl m_antiSpyStatusControl;
		private Commons.GUI.InstalledBrowsers m_installedBrowsers;
		private DevExpress.XtraEditors.GroupControl m_groupInstalledBrowsers;
		private DevExpress.XtraEditors.GroupControl m_groupStatus;
		private DevExpress.XtraEditors.LabelControl m_labelCheckForUpdate;
		private DevExpress.XtraEditors.LabelControl m_labelBuyHardwareVerisonInfo;
		/// <summary>
		/// Both logos start hidden, and the constructor shows at most one of them.
		/// </summary>
		private DevExpress.XtraEditors.PictureEdit m_pictureCBLogo;
		private DevExpress.XtraEditors.PictureEdit m_pictureCBSwiatLogo;
        private DevExpress.XtraEditors.LabelControl m_labelRateLink;
		private BrowserMaskPlugin.GUI.BrowserMaskStatusControl m_browserMaskStatusControl;
		#endregion
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace UPnPPW_UI
{
	public partial class MainForm
	{
		//********************************************************************
		// Designer Layout
		//********************************************************************
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.timerGeneralSplashScreen = new System.Timers.Timer();
			this.timerNetInfo = new System.Timers.Timer();
			this.toolTipInvalidInput = new System.Windows.Forms.ToolTip();
			this.contextMenuStripGeneralClipboard = new System.Windows.Forms.ContextMenuStrip();
			this.toolStripMenuItemGeneralCopySelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemGeneralCopyAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.customTableLayoutPanelGeneral = new CustomTableLayoutPanel();
			this.labelGeneralHeader = new System.Windows.Forms.Label();
			this.toolStripGeneralCmd = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.panelGeneralProgressBack = new System.Windows.Forms.Panel();
			this.panelGeneralDiscoverProgress = new System.Windows.Forms.Panel();
			this.labelGeneralAttempt = new System.Windows.Forms.Label();
			this.labelGeneralTimeout = new System.Windows.Forms.Label();
			this.labelGeneralDiscoverRouter = new System.Windows.Forms.Label();
			this.progressBarGeneralDiscover = new System.Windows.Forms.ProgressBar();
			this.labelGeneralStatus = new System.Windows.Forms.Label();
			this.displayViewGeneralRight = new DisplayView();
			this.displayViewGeneralLeft = new DisplayView();
			this.tabPageManagement = new System.Windows.Forms.TabPage();
			this.customTableLayoutPanelManagement = new CustomTableLayoutPanel();
			this.labelManagementHeader = new System.Windows.Forms.Label();
			this.toolStripManagementCmd = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
			this.dataGridViewManagementPME = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.tabPageMessages = new System.Windows.Forms.TabPage();
			this.customTableLayoutPanelMessages = new CustomTableLayoutPanel();
			this.displayViewMessagesRM = new DisplayView();
			this.contextMenuStripMessagesRM = new System.Windows.Forms.ContextMenuStrip();
			this.toolStripMenuItemMessagesCopySelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemMessagesCopyAll = new System.Windows.Forms.ToolStripMenuItem();
			this.labelMessagesHeader = new System.Windows.Forms.Label();
			this.toolStripMessagesCmd = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.tabPageSettings = new System.Windows.Forms.TabPage();
			this.customTableLayoutPanelSettings = new CustomTableLayoutPanel();
			this.panelSettings = new System.Windows.Forms.Panel();
			this.groupBoxSettingsMisc = new System.Windows.Forms.GroupBox();
			this.checkBoxSettingsMiscAutoDiscover = new System.Windows.Forms.CheckBox();
			this.checkBoxSettingsMiscAutoUpdateCheck = new System.Windows.Forms.CheckBox();
			this.checkBoxSettingsMiscAutoStartup = new System.Windows.Forms.CheckBox();
			this.groupBoxSettingsUIS = new System.Windows.Forms.GroupBox();
			this.checkBoxSettingsUISBalloonToolTip = new System.Windows.Forms.CheckBox();
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch = new System.Windows.Forms.CheckBox();
			this.checkBoxSettingsUISMinimizeToTray = new System.Windows.Forms.CheckBox();
			this.checkBoxSettingsUISSilentQueries = new System.Windows.Forms.CheckBox();
			this.groupBoxSettingsPME = new System.Windows.Forms.GroupBox();
			this.labelSettingsPMESeconds = new System.Windows.Forms.Label();
			this.numericUpDownSettingsPMERefresh = new System.Windows.Forms.NumericUpDown();
			this.checkBoxSettingsPMERefresh = new System.Windows.Forms.CheckBox();
			this.groupBoxSettingsUD = new System.Windows.Forms.GroupBox();
			this.labelSettingsUDSeconds = new System.Windows.Forms.Label();
			this.numericUpDownSettingsUDTimeout = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownSettingsUDRetries = new System.Windows.Forms.NumericUpDown();
			this.labelSettingsUDTimeout = new System.Windows.Forms.Label();
			this.labelSettingsUDRetries = new System.Windows.Forms.Label();
			this.toolStripSettingsCmd = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.labelSettingsHeader = new System.Windows.Forms.Label();
			this.tabPageAbout = new System.Windows.Forms.TabPage();
			this.customTableLayoutPanelAbout = new CustomTableLayoutPanel();
			this.displayViewAbout = new DisplayView();
			this.contextMenuStripAboutClipboard = new System.Windows.Forms.ContextMenuStrip();
			this.toolStripMenuItemAboutCopySelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAboutCopyAll = new System.Windows.Forms.ToolStripMenuItem();
			this.labelAboutHeader = new System.Windows.Forms.Label();
			this.toolStripAboutCmd = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.imageListTabIcons = new System.Windows.Forms.ImageList();
			this.statusStripNetInfo = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelNIC = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelNICBand = new System.Windows.Forms.ToolStripStatusLabel();
			this.saveFileDialogLogFile = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogPML = new System.Windows.Forms.OpenFileDialog();
			this.notifyIconTray = new System.Windows.Forms.NotifyIcon();
			this.timerAutoRefresh = new System.Timers.Timer();
			this.contextMenuStripMainIPClipboard = new System.Windows.Forms.ContextMenuStrip();
			this.toolStripMenuItemMainIPCopySelected = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemMainIPCopyAll = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuTray = new System.Windows.Forms.ContextMenu();
			this.menuItemTrayHideShow = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemTrayCheckForUpdates = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItemTrayAbout = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemTrayExit = new System.Windows.Forms.MenuItem();
			this.displayViewMainIPRight = new DisplayView();
			this.displayViewMainIPLeft = new DisplayView();
			this.linkLabelMainHeader = new System.Windows.Forms.LinkLabel();
			this.toolStripButtonGeneralConnect = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonGeneralRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonGeneralCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonGeneralLogToFile = new System.Windows.Forms.ToolStripButton();
			this.buttonGeneralCancel = new System.Windows.Forms.Button();
			this.labelGeneralRouterImage = new System.Windows.Forms.Label();
			this.toolStripButtonManagementSynchronize = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonManagementRemove = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonManagementRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonManagementCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonManagementImportList = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonManagementExportList = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMessagesCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMessagesClear = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMessagesLogToFile = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSettingsApply = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSettingsDiscard = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAboutVisitUs = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAboutContactUs = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAboutDonate = new System.Windows.Forms.ToolStripButton();
			this.contextMenuStripGeneralClipboard.SuspendLayout();
			this.tabControlMain.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.customTableLayoutPanelGeneral.SuspendLayout();
			this.toolStripGeneralCmd.SuspendLayout();
			this.panelGeneralProgressBack.SuspendLayout();
			this.panelGeneralDiscoverProgress.SuspendLayout();
			this.tabPageManagement.SuspendLayout();
			this.customTableLayoutPanelManagement.SuspendLayout();
			this.toolStripManagementCmd.SuspendLayout();
			this.tabPageMessages.SuspendLayout();
			this.customTableLayoutPanelMessages.SuspendLayout();
			this.contextMenuStripMessagesRM.SuspendLayout();
			this.toolStripMessagesCmd.SuspendLayout();
			this.tabPageSettings.SuspendLayout();
			this.customTableLayoutPanelSettings.SuspendLayout();
			this.panelSettings.SuspendLayout();
			this.groupBoxSettingsMisc.SuspendLayout();
			this.groupBoxSettingsUIS.SuspendLayout();
			this.groupBoxSettingsPME.SuspendLayout();
			this.groupBoxSettingsUD.SuspendLayout();
			this.toolStripSettingsCmd.SuspendLayout();
			this.tabPageAbout.SuspendLayout();
			this.customTableLayoutPanelAbout.SuspendLayout();
			this.contextMenuStripAboutClipboard.SuspendLayout();
			this.toolStripAboutCmd.SuspendLayout();
			this.statusStripNetInfo.SuspendLayout();
			this.contextMenuStripMainIPClipboard.SuspendLayout();
			this.SuspendLayout();
			// 
			// timerGeneralSplashScreen
			// 
			this.timerGeneralSplashScreen.Enabled = true;
			this.timerGeneralSplashScreen.Interval = 1000D;
			this.timerGeneralSplashScreen.SynchronizingObject = this;
			this.timerGeneralSplashScreen.Elapsed += new System.Timers.ElapsedEventHandler(this.timerGeneralSplashScreen_Elapsed);
			// 
			// timerNetInfo
			// 
			this.timerNetInfo.Enabled = true;
			this.timerNetInfo.Interval = 1000D;
			this.timerNetInfo.SynchronizingObject = this;
			this.timerNetInfo.Elapsed += new System.Timers.ElapsedEventHandler(this.timerNetInfo_Elapsed);
			// 
			// toolTipInvalidInput
			// 
			this.toolTipInvalidInput.IsBalloon = true;
			this.toolTipInvalidInput.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
			this.toolTipInvalidInput.ToolTipTitle = "Invalid Entry";
			// 
			// contextMenuStripGeneralClipboard
			// 
			this.contextMenuStripGeneralClipboard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemGeneralCopySelected,
				this.toolStripMenuItemGeneralCopyAll});
			this.contextMenuStripGeneralClipboard.Name = "contextMenuStrip1";
			this.contextMenuStripGeneralClipboard.Size = new System.Drawing.Size(150, 48);
			this.contextMenuStripGeneralClipboard.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGeneralClipboard_Opening);
			// 
			// toolStripMenuItemGeneralCopySelected
			// 
			this.toolStripMenuItemGeneralCopySelected.Name = "toolStripMenuItemGeneralCopySelected";
			this.toolStripMenuItemGeneralCopySelected.Size = new System.Drawing.Size(149, 22);
			this.toolStripMenuItemGeneralCopySelected.Text = "Copy Selected";
			this.toolStripMenuItemGeneralCopySelected.Click += new System.EventHandler(this.toolStripMenuItemGeneralCopySelected_Click);
			// 
			// toolStripMenuItemGeneralCopyAll
			// 
			this.toolStripMenuItemGeneralCopyAll.Name = "toolStripMenuItemGeneralCopyAll";
			this.toolStripMenuItemGeneralCopyAll.Size = new System.Drawing.Size(149, 22);
			this.toolStripMenuItemGeneralCopyAll.Text = "Copy All";
			this.toolStripMenuItemGeneralCopyAll.Click += new System.EventHandler(this.toolStripMenuItemGeneralCopyAll_Click);
			// 
			// tabControlMain
			// 
			this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlMain.Controls.Add(this.tabPageGeneral);
			this.tabControlMain.Controls.Add(this.tabPageManagement);
			this.tabControlMain.Controls.Add(this.tabPageMessages);
			this.tabControlMain.Controls.Add(this.tabPageSettings);
			this.tabControlMain.Controls.Add(this.tabPageAbout);
			this.tabControlMain.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControlMain.ImageList = this.imageListTabIcons;
			this.tabControlMain.Location = new System.Drawing.Point(0, 87);
			this.tabControlMain.Margin = new System.Windows.Forms.Padding(0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(846, 599);
			this.tabControlMain.TabIndex = 1;
			this.tabControlMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlMain_Selecting);
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.customTableLayoutPanelGeneral);
			this.tabPageGeneral.ImageIndex = 0;
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 26);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(838, 569);
			this.tabPageGeneral.TabIndex = 7;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// customTableLayoutPanelGeneral
			// 
			this.customTableLayoutPanelGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.customTableLayoutPanelGeneral.BackColor = System.Drawing.Color.AliceBlue;
			this.customTableLayoutPanelGeneral.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.customTableLayoutPanelGeneral.ColumnCount = 1;
			this.customTableLayoutPanelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelGeneral.Controls.Add(this.labelGeneralHeader, 0, 0);
			this.customTableLayoutPanelGeneral.Controls.Add(this.toolStripGeneralCmd, 0, 2);
			this.customTableLayoutPanelGeneral.Controls.Add(this.panelGeneralProgressBack, 0, 1);
			this.customTableLayoutPanelGeneral.ForeColor = System.Drawing.Color.White;
			this.customTableLayoutPanelGeneral.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
			this.customTableLayoutPanelGeneral.Location = new System.Drawing.Point(-4, 0);
			this.customTableLayoutPanelGeneral.Name = "customTableLayoutPanelGeneral";
			this.customTableLayoutPanelGeneral.RowCount = 3;
			this.customTableLayoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.customTableLayoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.customTableLayoutPanelGeneral.Size = new System.Drawing.Size(846, 570);
			this.customTableLayoutPanelGeneral.TabIndex = 1;
			// 
			// labelGeneralHeader
			// 
			this.labelGeneralHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelGeneralHeader.BackColor = System.Drawing.Color.AliceBlue;
			this.labelGeneralHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGeneralHeader.ForeColor = System.Drawing.Color.Navy;
			this.labelGeneralHeader.Location = new System.Drawing.Point(3, 2);
			this.labelGeneralHeader.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.labelGeneralHeader.Name = "labelGeneralHeader";
			this.labelGeneralHeader.Size = new System.Drawing.Size(839, 66);
			this.labelGeneralHeader.TabIndex = 2;
			this.labelGeneralHeader.Text = "General Router Description - Displays Basic UPnP Router Information";
			this.labelGeneralHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// toolStripGeneralCmd
			// 
			this.toolStripGeneralCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.toolStripGeneralCmd.AutoSize = false;
			this.toolStripGeneralCmd.BackColor = System.Drawing.Color.AliceBlue;
			this.toolStripGeneralCmd.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripGeneralCmd.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripGeneralCmd.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripGeneralCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator1,
				this.toolStripButtonGeneralConnect,
				this.toolStripSeparator2,
				this.toolStripButtonGeneralRefresh,
				this.toolStripSeparator8,
				this.toolStripButtonGeneralCopy,
				this.toolStripSeparator9,
				this.toolStripButtonGeneralLogToFile,
				this.toolStripSeparator10});
			this.toolStripGeneralCmd.Location = new System.Drawing.Point(0, 529);
			this.toolStripGeneralCmd.Name = "toolStripGeneralCmd";
			this.toolStripGeneralCmd.Padding = new System.Windows.Forms.Padding(0);
			this.toolStripGeneralCmd.Size = new System.Drawing.Size(846, 41);
			this.toolStripGeneralCmd.TabIndex = 3;
			this.toolStripGeneralCmd.TabStop = true;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 41);
			// 
			// panelGeneralProgressBack
			// 
			this.panelGeneralProgressBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
			this.panelGeneralProgressBack.Controls.Add(this.panelGeneralDiscoverProgress);
			this.panelGeneralProgressBack.Controls.Add(this.labelGeneralStatus);
			this.panelGeneralProgressBack.Controls.Add(this.displayViewGeneralRight);
			this.panelGeneralProgressBack.Controls.Add(this.displayViewGeneralLeft);
			this.panelGeneralProgressBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGeneralProgressBack.Location = new System.Drawing.Point(3, 71);
			this.panelGeneralProgressBack.Name = "panelGeneralProgressBack";
			this.panelGeneralProgressBack.Size = new System.Drawing.Size(840, 452);
			this.panelGeneralProgressBack.TabIndex = 2;
			this.panelGeneralProgressBack.TabStop = true;
			// 
			// panelGeneralDiscoverProgress
			// 
			this.panelGeneralDiscoverProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelGeneralDiscoverProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGeneralDiscoverProgress.Controls.Add(this.buttonGeneralCancel);
			this.panelGeneralDiscoverProgress.Controls.Add(this.labelGeneralAttempt);
			this.panelGeneralDiscoverProgress.Controls.Add(this.labelGeneralTimeout);
			this.panelGeneralDiscoverProgress.Controls.Add(this.labelGeneralDiscoverRouter);
			this.panelGeneralDiscoverProgress.Controls.Add(this.labelGeneralRouterImage);
			this.panelGeneralDiscoverProgress.Controls.Add(this.progressBarGeneralDiscover);
			this.panelGeneralDiscoverProgress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelGeneralDiscoverProgress.Location = new System.Drawing.Point(190, 70);
			this.panelGeneralDiscoverProgress.Name = "panelGeneralDiscoverProgress";
			this.panelGeneralDiscoverProgress.Size = new System.Drawing.Size(397, 256);
			this.panelGeneralDiscoverProgress.TabIndex = 10;
			this.panelGeneralDiscoverProgress.Visible = false;
			// 
			// labelGeneralAttempt
			// 
			this.labelGeneralAttempt.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGeneralAttempt.ForeColor = System.Drawing.Color.Indigo;
			this.labelGeneralAttempt.Location = new System.Drawing.Point(195, 132);
			this.labelGeneralAttempt.Name = "labelGeneralAttempt";
			this.labelGeneralAttempt.Size = new System.Drawing.Size(102, 24);
			this.labelGeneralAttempt.TabIndex = 9;
			this.labelGeneralAttempt.Text = "Attempt ( 1/1 ) ";
			// 
			// labelGeneralTimeout
			// 
			this.labelGeneralTimeout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGeneralTimeout.ForeColor = System.Drawing.Color.Crimson;
			this.labelGeneralTimeout.Location = new System.Drawing.Point(166, 77);
			this.labelGeneralTimeout.Name = "labelGeneralTimeout";
			this.labelGeneralTimeout.Size = new System.Drawing.Size(138, 13);
			this.labelGeneralTimeout.TabIndex = 8;
			this.labelGeneralTimeout.Text = "Timeout in";
			// 
			// labelGeneralDiscoverRouter
			// 
			this.labelGeneralDiscoverRouter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGeneralDiscoverRouter.ForeColor = System.Drawing.Color.MediumBlue;
			this.labelGeneralDiscoverRouter.Location = new System.Drawing.Point(166, 51);
			this.labelGeneralDiscoverRouter.Name = "labelGeneralDiscoverRouter";
			this.labelGeneralDiscoverRouter.Size = new System.Drawing.Size(159, 23);
			this.labelGeneralDiscoverRouter.TabIndex = 7;
			this.labelGeneralDiscoverRouter.Text = "Discovering UPnP Router";
			// 
			// progressBarGeneralDiscover
			// 
			this.progressBarGeneralDiscover.Location = new System.Drawing.Point(167, 102);
			this.progressBarGeneralDiscover.Name = "progressBarGeneralDiscover";
			this.progressBarGeneralDiscover.Size = new System.Drawing.Size(156, 17);
			this.progressBarGeneralDiscover.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBarGeneralDiscover.TabIndex = 5;
			// 
			// labelGeneralStatus
			// 
			this.labelGeneralStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.labelGeneralStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
			this.labelGeneralStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGeneralStatus.ForeColor = System.Drawing.Color.DarkSlateGray;
			this.labelGeneralStatus.ImageKey = "(none)";
			this.labelGeneralStatus.Location = new System.Drawing.Point(24, 2);
			this.labelGeneralStatus.Name = "labelGeneralStatus";
			this.labelGeneralStatus.Size = new System.Drawing.Size(788, 393);
			this.labelGeneralStatus.TabIndex = 16;
			this.labelGeneralStatus.Text = resources.GetString("labelGeneralStatus.Text");
			this.labelGeneralStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// displayViewGeneralRight
			// 
			this.displayViewGeneralRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
			this.displayViewGeneralRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.displayViewGeneralRight.ContextMenuStrip = this.contextMenuStripGeneralClipboard;
			this.displayViewGeneralRight.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.displayViewGeneralRight.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.displayViewGeneralRight.HideSelection = false;
			this.displayViewGeneralRight.Location = new System.Drawing.Point(239, 84);
			this.displayViewGeneralRight.Name = "displayViewGeneralRight";
			this.displayViewGeneralRight.ReadOnly = true;
			this.displayViewGeneralRight.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.displayViewGeneralRight.Size = new System.Drawing.Size(601, 276);
			this.displayViewGeneralRight.TabIndex = 2;
			this.displayViewGeneralRight.Text = "";
			this.displayViewGeneralRight.Visible = false;
			this.displayViewGeneralRight.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.displayViewGeneralRight_LinkClicked);
			// 
			// displayViewGeneralLeft
			// 
			this.displayViewGeneralLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
			this.displayViewGeneralLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.displayViewGeneralLeft.Cursor = System.Windows.Forms.Cursors.Default;
			this.displayViewGeneralLeft.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.displayViewGeneralLeft.Location = new System.Drawing.Point(1, 84);
			this.displayViewGeneralLeft.Name = "displayViewGeneralLeft";
			this.displayViewGeneralLeft.ReadOnly = true;
			this.displayViewGeneralLeft.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.displayViewGeneralLeft.Size = new System.Drawing.Size(243, 276);
			this.displayViewGeneralLeft.TabIndex = 17;
			this.displayViewGeneralLeft.TabStop = false;
			this.displayViewGeneralLeft.Text = "";
			this.displayViewGeneralLeft.Visible = false;
			this.displayViewGeneralLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.displayViewGeneralLeft_MouseDown);
			// 
			// tabPageManagement
			// 
			this.tabPageManagement.Controls.Add(this.customTableLayoutPanelManagement);
			this.tabPageManagement.ImageIndex = 1;
			this.tabPageManagement.Location = new System.Drawing.Point(4, 26);
			this.tabPageManagement.Name = "tabPageManagement";
			this.tabPageManagement.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageManagement.Size = new System.Drawing.Size(838, 569);
			this.tabPageManagement.TabIndex = 6;
			this.tabPageManagement.Text = "Management";
			this.tabPageManagement.UseVisualStyleBackColor = true;
			// 
			// customTableLayoutPanelManagement
			// 
			this.customTableLayoutPanelManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.customTableLayoutPanelManagement.BackColor = System.Drawing.Color.AliceBlue;
			this.customTableLayoutPanelManagement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.customTableLayoutPanelManagement.ColumnCount = 1;
			this.customTableLayoutPanelManagement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelManagement.Controls.Add(this.labelManagementHeader, 0, 0);
			this.customTableLayoutPanelManagement.Controls.Add(this.toolStripManagementCmd, 0, 2);
			this.customTableLayoutPanelManagement.Controls.Add(this.dataGridViewManagementPME, 0, 1);
			this.customTableLayoutPanelManagement.ForeColor = System.Drawing.Color.White;
			this.customTableLayoutPanelManagement.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
			this.customTableLayoutPanelManagement.Location = new System.Drawing.Point(-4, 0);
			this.customTableLayoutPanelManagement.Name = "customTableLayoutPanelManagement";
			this.customTableLayoutPanelManagement.RowCount = 3;
			this.customTableLayoutPanelManagement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.customTableLayoutPanelManagement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelManagement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.customTableLayoutPanelManagement.Size = new System.Drawing.Size(846, 570);
			this.customTableLayoutPanelManagement.TabIndex = 1;
			// 
			// labelManagementHeader
			// 
			this.labelManagementHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelManagementHeader.BackColor = System.Drawing.Color.AliceBlue;
			this.labelManagementHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelManagementHeader.ForeColor = System.Drawing.Color.Navy;
			this.labelManagementHeader.Location = new System.Drawing.Point(3, 2);
			this.labelManagementHeader.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.labelManagementHeader.Name = "labelManagementHeader";
			this.labelManagementHeader.Size = new System.Drawing.Size(839, 66);
			this.labelManagementHeader.TabIndex = 2;
			this.labelManagementHeader.Text = "Router Management - Configures UPnP Router Port Entries";
			this.labelManagementHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// toolStripManagementCmd
			// 
			this.toolStripManagementCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.toolStripManagementCmd.AutoSize = false;
			this.toolStripManagementCmd.BackColor = System.Drawing.Color.AliceBlue;
			this.toolStripManagementCmd.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripManagementCmd.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripManagementCmd.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripManagementCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator15,
				this.toolStripButtonManagementSynchronize,
				this.toolStripSeparator16,
				this.toolStripButtonManagementRemove,
				this.toolStripSeparator18,
				this.toolStripButtonManagementRefresh,
				this.toolStripSeparator19,
				this.toolStripButtonManagementCopy,
				this.toolStripSeparator25,
				this.toolStripSeparator26,
				this.toolStripButtonManagementImportList,
				this.toolStripSeparator27,
				this.toolStripButtonManagementExportList,
				this.toolStripSeparator28});
			this.toolStripManagementCmd.Location = new System.Drawing.Point(0, 529);
			this.toolStripManagementCmd.Name = "toolStripManagementCmd";
			this.toolStripManagementCmd.Padding = new System.Windows.Forms.Padding(0);
			this.toolStripManagementCmd.Size = new System.Drawing.Size(846, 41);
			this.toolStripManagementCmd.TabIndex = 3;
			this.toolStripManagementCmd.TabStop = true;
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator25
			// 
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			this.toolStripSeparator25.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator26
			// 
			this.toolStripSeparator26.Name = "toolStripSeparator26";
			this.toolStripSeparator26.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator27
			// 
			this.toolStripSeparator27.Name = "toolStripSeparator27";
			this.toolStripSeparator27.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator28
			// 
			this.toolStripSeparator28.Name = "toolStripSeparator28";
			this.toolStripSeparator28.Size = new System.Drawing.Size(6, 41);
			// 
			// dataGridViewManagementPME
			// 
			this.dataGridViewManagementPME.AllowUserToDeleteRows = false;
			this.dataGridViewManagementPME.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewManagementPME.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewManagementPME.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
			this.dataGridViewManagementPME.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewManagementPME.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewManagementPME.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1,
				this.Column2,
				this.Column3,
				this.Column4,
				this.Column5,
				this.Column6});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewManagementPME.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewManagementPME.GridColor = System.Drawing.Color.Gray;
			this.dataGridViewManagementPME.Location = new System.Drawing.Point(3, 71);
			this.dataGridViewManagementPME.Name = "dataGridViewManagementPME";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewManagementPME.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.GhostWhite;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			this.dataGridViewManagementPME.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewManagementPME.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGridViewManagementPME.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewManagementPME.Size = new System.Drawing.Size(840, 452);
			this.dataGridViewManagementPME.TabIndex = 2;
			this.dataGridViewManagementPME.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewManagementPME_CellBeginEdit);
			this.dataGridViewManagementPME.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewManagementPME_CellEndEdit);
			this.dataGridViewManagementPME.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewManagementPME_CellValidated);
			this.dataGridViewManagementPME.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewManagementPME_CellValidating);
			this.dataGridViewManagementPME.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewManagementPME_RowValidating);
			this.dataGridViewManagementPME.SelectionChanged += new System.EventHandler(this.dataGridViewManagementPME_SelectionChanged);
			this.dataGridViewManagementPME.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridViewManagementPME_KeyUp);
			this.dataGridViewManagementPME.Leave += new System.EventHandler(this.dataGridViewManagementPME_Leave);
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column1.HeaderText = "Enabled";
			this.Column1.Name = "Column1";
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column1.Width = 79;
			// 
			// Column2
			// 
			this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column2.HeaderText = "Application";
			this.Column2.Name = "Column2";
			// 
			// Column3
			// 
			this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column3.HeaderText = "Internal IP";
			this.Column3.Name = "Column3";
			this.Column3.Width = 130;
			// 
			// Column4
			// 
			this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column4.HeaderText = "Internal Port";
			this.Column4.Name = "Column4";
			this.Column4.Width = 140;
			// 
			// Column5
			// 
			this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column5.HeaderText = "External Port";
			this.Column5.Name = "Column5";
			this.Column5.Width = 140;
			// 
			// Column6
			// 
			this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Column6.HeaderText = "Protocol";
			this.Column6.Items.AddRange(new object[] {
				"TCP",
				"UDP"});
			this.Column6.MaxDropDownItems = 2;
			this.Column6.Name = "Column6";
			this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// tabPageMessages
			// 
			this.tabPageMessages.Controls.Add(this.customTableLayoutPanelMessages);
			this.tabPageMessages.ImageIndex = 2;
			this.tabPageMessages.Location = new System.Drawing.Point(4, 26);
			this.tabPageMessages.Name = "tabPageMessages";
			this.tabPageMessages.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMessages.Size = new System.Drawing.Size(838, 569);
			this.tabPageMessages.TabIndex = 5;
			this.tabPageMessages.Text = "Messages";
			this.tabPageMessages.UseVisualStyleBackColor = true;
			// 
			// customTableLayoutPanelMessages
			// 
			this.customTableLayoutPanelMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.customTableLayoutPanelMessages.BackColor = System.Drawing.Color.AliceBlue;
			this.customTableLayoutPanelMessages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.customTableLayoutPanelMessages.ColumnCount = 1;
			this.customTableLayoutPanelMessages.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelMessages.Controls.Add(this.displayViewMessagesRM, 0, 1);
			this.customTableLayoutPanelMessages.Controls.Add(this.labelMessagesHeader, 0, 0);
			this.customTableLayoutPanelMessages.Controls.Add(this.toolStripMessagesCmd, 0, 2);
			this.customTableLayoutPanelMessages.ForeColor = System.Drawing.Color.White;
			this.customTableLayoutPanelMessages.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
			this.customTableLayoutPanelMessages.Location = new System.Drawing.Point(-4, 0);
			this.customTableLayoutPanelMessages.Name = "customTableLayoutPanelMessages";
			this.customTableLayoutPanelMessages.RowCount = 3;
			this.customTableLayoutPanelMessages.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.customTableLayoutPanelMessages.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelMessages.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.customTableLayoutPanelMessages.Size = new System.Drawing.Size(846, 570);
			this.customTableLayoutPanelMessages.TabIndex = 1;
			// 
			// displayViewMessagesRM
			// 
			this.displayViewMessagesRM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.displayViewMessagesRM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
			this.displayViewMessagesRM.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.displayViewMessagesRM.ContextMenuStrip = this.contextMenuStripMessagesRM;
			this.displayViewMessagesRM.HideSelection = false;
			this.displayViewMessagesRM.Location = new System.Drawing.Point(3, 71);
			this.displayViewMessagesRM.Name = "displayViewMessagesRM";
			this.displayViewMessagesRM.ReadOnly = true;
			this.displayViewMessagesRM.Size = new System.Drawing.Size(840, 452);
			this.displayViewMessagesRM.TabIndex = 2;
			this.displayViewMessagesRM.Text = "";
			this.displayViewMessagesRM.WordWrap = false;
			this.displayViewMessagesRM.TextChanged += new System.EventHandler(this.displayViewMessagesRM_TextChanged);
			// 
			// contextMenuStripMessagesRM
			// 
			this.contextMenuStripMessagesRM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemMessagesCopySelected,
				this.toolStripMenuItemMessagesCopyAll});
			this.contextMenuStripMessagesRM.Name = "contextMenuStrip1";
			this.contextMenuStripMessagesRM.Size = new System.Drawing.Size(150, 48);
			this.contextMenuStripMessagesRM.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMessagesRM_Opening);
			// 
			// toolStripMenuItemMessagesCopySelected
			// 
			this.toolStripMenuItemMessagesCopySelected.Name = "toolStripMenuItemMessagesCopySelected";
			this.toolStripMenuItemMessagesCopySelected.Size = new System.Drawing.Size(149, 22);
			this.toolStripMenuItemMessagesCopySelected.Text = "Copy Selected";
			this.toolStripMenuItemMessagesCopySelected.Click += new System.EventHandler(this.toolStripMenuItemMessagesCopySelected_Click);
			// 
			// toolStripMenuItemMessagesCopyAll
			// 
			this.toolStripMenuItemMessagesCopyAll.Name = "toolStripMenuItemMessagesCopyAll";
			this.toolStripMenuItemMessagesCopyAll.Size = new System.Drawing.Size(149, 22);
			this.toolStripMenuItemMessagesCopyAll.Text = "Copy All";
			this.toolStripMenuItemMessagesCopyAll.Click += new System.EventHandler(this.toolStripMenuItemMessagesCopyAll_Click);
			// 
			// labelMessagesHeader
			// 
			this.labelMessagesHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelMessagesHeader.BackColor = System.Drawing.Color.AliceBlue;
			this.labelMessagesHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMessagesHeader.ForeColor = System.Drawing.Color.Navy;
			this.labelMessagesHeader.Location = new System.Drawing.Point(3, 2);
			this.labelMessagesHeader.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.labelMessagesHeader.Name = "labelMessagesHeader";
			this.labelMessagesHeader.Size = new System.Drawing.Size(839, 66);
			this.labelMessagesHeader.TabIndex = 2;
			this.labelMessagesHeader.Text = "Router Messages - Displays Results Returned By Queries";
			this.labelMessagesHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// toolStripMessagesCmd
			// 
			this.toolStripMessagesCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.toolStripMessagesCmd.AutoSize = false;
			this.toolStripMessagesCmd.BackColor = System.Drawing.Color.AliceBlue;
			this.toolStripMessagesCmd.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripMessagesCmd.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripMessagesCmd.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripMessagesCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator11,
				this.toolStripButtonMessagesCopy,
				this.toolStripSeparator17,
				this.toolStripButtonMessagesClear,
				this.toolStripSeparator20,
				this.toolStripButtonMessagesLogToFile,
				this.toolStripSeparator24});
			this.toolStripMessagesCmd.Location = new System.Drawing.Point(0, 529);
			this.toolStripMessagesCmd.Name = "toolStripMessagesCmd";
			this.toolStripMessagesCmd.Padding = new System.Windows.Forms.Padding(0);
			this.toolStripMessagesCmd.Size = new System.Drawing.Size(846, 41);
			this.toolStripMessagesCmd.TabIndex = 3;
			this.toolStripMessagesCmd.TabStop = true;
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(6, 41);
			// 
			// tabPageSettings
			// 
			this.tabPageSettings.Controls.Add(this.customTableLayoutPanelSettings);
			this.tabPageSettings.ImageIndex = 3;
			this.tabPageSettings.Location = new System.Drawing.Point(4, 26);
			this.tabPageSettings.Name = "tabPageSettings";
			this.tabPageSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSettings.Size = new System.Drawing.Size(838, 569);
			this.tabPageSettings.TabIndex = 4;
			this.tabPageSettings.Text = "Settings";
			this.tabPageSettings.UseVisualStyleBackColor = true;
			// 
			// customTableLayoutPanelSettings
			// 
			this.customTableLayoutPanelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.customTableLayoutPanelSettings.BackColor = System.Drawing.Color.AliceBlue;
			this.customTableLayoutPanelSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.customTableLayoutPanelSettings.ColumnCount = 1;
			this.customTableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelSettings.Controls.Add(this.panelSettings, 0, 1);
			this.customTableLayoutPanelSettings.Controls.Add(this.toolStripSettingsCmd, 0, 2);
			this.customTableLayoutPanelSettings.Controls.Add(this.labelSettingsHeader, 0, 0);
			this.customTableLayoutPanelSettings.ForeColor = System.Drawing.Color.White;
			this.customTableLayoutPanelSettings.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
			this.customTableLayoutPanelSettings.Location = new System.Drawing.Point(-4, 0);
			this.customTableLayoutPanelSettings.Name = "customTableLayoutPanelSettings";
			this.customTableLayoutPanelSettings.RowCount = 3;
			this.customTableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.customTableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.customTableLayoutPanelSettings.Size = new System.Drawing.Size(846, 570);
			this.customTableLayoutPanelSettings.TabIndex = 0;
			// 
			// panelSettings
			// 
			this.panelSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
			this.panelSettings.Controls.Add(this.groupBoxSettingsMisc);
			this.panelSettings.Controls.Add(this.groupBoxSettingsUIS);
			this.panelSettings.Controls.Add(this.groupBoxSettingsPME);
			this.panelSettings.Controls.Add(this.groupBoxSettingsUD);
			this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSettings.ForeColor = System.Drawing.Color.Black;
			this.panelSettings.Location = new System.Drawing.Point(3, 71);
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.Size = new System.Drawing.Size(840, 452);
			this.panelSettings.TabIndex = 2;
			// 
			// groupBoxSettingsMisc
			// 
			this.groupBoxSettingsMisc.Controls.Add(this.checkBoxSettingsMiscAutoDiscover);
			this.groupBoxSettingsMisc.Controls.Add(this.checkBoxSettingsMiscAutoUpdateCheck);
			this.groupBoxSettingsMisc.Controls.Add(this.checkBoxSettingsMiscAutoStartup);
			this.groupBoxSettingsMisc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxSettingsMisc.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxSettingsMisc.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.groupBoxSettingsMisc.Location = new System.Drawing.Point(90, 312);
			this.groupBoxSettingsMisc.Name = "groupBoxSettingsMisc";
			this.groupBoxSettingsMisc.Size = new System.Drawing.Size(584, 95);
			this.groupBoxSettingsMisc.TabIndex = 24;
			this.groupBoxSettingsMisc.TabStop = false;
			this.groupBoxSettingsMisc.Text = "Miscellaneous";
			// 
			// checkBoxSettingsMiscAutoDiscover
			// 
			this.checkBoxSettingsMiscAutoDiscover.AutoSize = true;
			this.checkBoxSettingsMiscAutoDiscover.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxSettingsMiscAutoDiscover.ForeColor = System.Drawing.Color.Black;
			this.checkBoxSettingsMiscAutoDiscover.Location = new System.Drawing.Point(24, 68);
			this.checkBoxSettingsMiscAutoDiscover.Name = "checkBoxSettingsMiscAutoDiscover";
			this.checkBoxSettingsMiscAutoDiscover.Size = new System.Drawing.Size(195, 17);
			this.checkBoxSettingsMiscAutoDiscover.TabIndex = 11;
			this.checkBoxSettingsMiscAutoDiscover.Text = "Automatically discover on launch";
			this.checkBoxSettingsMiscAutoDiscover.UseVisualStyleBackColor = true;
			this.checkBoxSettingsMiscAutoDiscover.CheckStateChanged += new System.EventHandler(this.checkBoxSettingsMiscAutoDiscover_CheckStateChanged);
			// 
			// checkBoxSettingsMiscAutoUpdateCheck
			// 
			this.checkBoxSettingsMiscAutoUpdateCheck.AutoSize = true;
			this.checkBoxSettingsMiscAutoUpdateCheck.Checked = true;
			this.checkBoxSettingsMiscAutoUpdateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSettingsMiscAutoUpdateCheck.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxSettingsMiscAutoUpdateCheck.ForeColor = System.Drawing.Color.Black;
			this.checkBoxSettingsMiscAutoUpdateCheck.Location = new System.Drawing.Point(24, 34);
			this.checkBoxSettingsMiscAutoUpdateCheck.Name = "checkBoxSettingsMiscAutoUpdateCheck";
			this.checkBoxSettingsMiscAutoUpdateCheck.Size = new System.Drawing.Size(190, 17);
			this.checkBoxSettingsMiscAutoUpdateCheck.TabIndex = 10;
			this.checkBoxSettingsMiscAutoUpdateCheck.Text = "Automatically check for updates";
			this.checkBoxSettingsMiscAutoUpdateCheck.UseVisualStyleBackColor = true;
			this.checkBoxSettingsMiscAutoUpdateCheck.CheckStateChanged += new System.EventHandler(this.checkBoxSettingsMiscAutoUpdateCheck_CheckStateChanged);
			// 
			// checkBoxSettingsMiscAutoStartup
			// 
			this.checkBoxSettingsMiscAutoStartup.AutoSize = true;
			this.checkBoxSettingsMiscAutoStartup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxSettingsMiscAutoStartup.ForeColor = System.Drawing.Color.Black;
			this.checkBoxSettingsMiscAutoStartup.Location = new System.Drawing.Point(349, 34);
			this.checkBoxSettingsMiscAutoStartup.Name = "checkBoxSettingsMiscAutoStartup";
			this.checkBoxSettingsMiscAutoStartup.Size = new System.Drawing.Size(204, 17);
			this.checkBoxSettingsMiscAutoStartup.TabIndex = 12;
			this.checkBoxSettingsMiscAutoStartup.Text = "Launch UPnPPW on system startup";
			this.checkBoxSettingsMiscAutoStartup.UseVisualStyleBackColor = true;
			this.checkBoxSettingsMiscAutoStartup.CheckStateChanged += new System.EventHandler(this.checkBoxSettingsMiscAutoStartup_CheckStateChanged);
			// 
			// groupBoxSettingsUIS
			// 
			this.groupBoxSettingsUIS.Controls.Add(this.checkBoxSettingsUISBalloonToolTip);
			this.groupBoxSettingsUIS.Controls.Add(this.checkBoxSettingsUISMinimizeToTrayOnLaunch);
			this.groupBoxSettingsUIS.Controls.Add(this.checkBoxSettingsUISMinimizeToTray);
			this.groupBoxSettingsUIS.Controls.Add(this.checkBoxSettingsUISSilentQueries);
			this.groupBoxSettingsUIS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxSettingsUIS.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxSettingsUIS.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.groupBoxSettingsUIS.Location = new System.Drawing.Point(90, 181);
			this.groupBoxSettingsUIS.Name = "groupBoxSettingsUIS";
			this.groupBoxSettingsUIS.Size = new System.Drawing.Size(584, 95);
			this.groupBoxSettingsUIS.TabIndex = 23;
			this.groupBoxSettingsUIS.TabStop = false;
			this.groupBoxSettingsUIS.Text = "UI Settings";
			// 
			// checkBoxSettingsUISBalloonToolTip
			// 
			this.checkBoxSettingsUISBalloonToolTip.AutoSize = true;
			this.checkBoxSettingsUISBalloonToolTip.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxSettingsUISBalloonToolTip.ForeColor = System.Drawing.Color.Black;
			this.checkBoxSettingsUISBalloonToolTip.Location = new System.Drawing.Point(349, 68);
			this.checkBoxSettingsUISBalloonToolTip.Name = "checkBoxSettingsUISBalloonToolTip";
			this.checkBoxSettingsUISBalloonToolTip.Size = new System.Drawing.Size(201, 17);
			this.checkBoxSettingsUISBalloonToolTip.TabIndex = 9;
			this.checkBoxSettingsUISBalloonToolTip.Text = "Show balloon notifications in tray";
			this.checkBoxSettingsUISBalloonToolTip.UseVisualStyleBackColor = true;
			this.checkBoxSettingsUISBalloonToolTip.CheckedChanged += new System.EventHandler(this.checkBoxSettingsUISBalloonToolTip_CheckedChanged);
			// 
			// checkBoxSettingsUISMinimizeToTrayOnLaunch
			// 
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.AutoSize = true;
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.ForeColor = System.Drawing.Color.Black;
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.Location = new System.Drawing.Point(27, 34);
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.Name = "checkBoxSettingsUISMinimizeToTrayOnLaunch";
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.Size = new System.Drawing.Size(211, 17);
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.TabIndex = 6;
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.Text = "On launch minimize UPnPPW to tray";
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.UseVisualStyleBackColor = true;
			this.checkBoxSettingsUISMinimizeToTrayOnLaunch.CheckedChanged += new System.EventHandler(this.checkBoxSettingsUISMinimizeOnLaunch_CheckedChanged);
			// 
			// checkBoxSettingsUISMinimizeToTray
			// 
			this.checkBoxSettingsUISMinimizeToTray.AutoSize = true;
			this.checkBoxSettingsUISMinimizeToTray.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxSettingsUISMinimizeToTray.ForeColor = System.Drawing.Color.Black;
			this.checkBoxSettingsUISMinimizeToTray.Location = new System.Drawing.Point(27, 68);
			this.checkBoxSettingsUISMinimizeToTray.Name = "checkBoxSettingsUISMinimizeToTray";
			this.checkBoxSettingsUISMinimizeToTray.Size = new System.Drawing.Size(221, 17);
			this.checkBoxSettingsUISMinimizeToTray.TabIndex = 7;
			this.checkBoxSettingsUISMinimizeToTray.Text = "Place UPnPPW in tray when minimized";
			this.checkBoxSettingsUISMinimizeToTray.UseVisualStyleBackColor = true;
			this.checkBoxSettingsUISMinimizeToTray.CheckStateChanged += new System.EventHandler(this.checkBoxSettingsUISMinimizeToTray_CheckStateChanged);
			// 
			// checkBoxSettingsUISSilentQueries
			// 
			this.checkBoxSettingsUISSilentQueries.AutoSize = true;
			this.checkBoxSettingsUISSilentQueries.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxSettingsUISSilentQueries.ForeColor = System.Drawing.Color.Black;
			this.checkBoxSettingsUISSilentQueries.Location = new System.Drawing.Point(349, 34);
			this.checkBoxSettingsUISSilentQueries.Name = "checkBoxSettingsUISSilentQueries";
			this.checkBoxSettingsUISSilentQueries.Size = new System.Drawing.Size(96, 17);
			this.checkBoxSettingsUISSilentQueries.TabIndex = 8;
			this.checkBoxSettingsUISSilentQueries.Text = "Silent queries";
			this.checkBoxSettingsUISSilentQueries.UseVisualStyleBackColor = true;
			this.checkBoxSettingsUISSilentQueries.CheckStateChanged += new System.EventHandler(this.checkBoxSettingsUISSilentQueries_CheckStateChanged);
			// 
			// groupBoxSettingsPME
			// 
			this.groupBoxSettingsPME.Controls.Add(this.labelSettingsPMESeconds);
			this.groupBoxSettingsPME.Controls.Add(this.numericUpDownSettingsPMERefresh);
			this.groupBoxSettingsPME.Controls.Add(this.checkBoxSettingsPMERefresh);
			this.groupBoxSettingsPME.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxSettingsPME.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxSettingsPME.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.groupBoxSettingsPME.Location = new System.Drawing.Point(415, 45);
			this.groupBoxSettingsPME.Name = "groupBoxSettingsPME";
			this.groupBoxSettingsPME.Size = new System.Drawing.Size(259, 107);
			this.groupBoxSettingsPME.TabIndex = 22;
			this.groupBoxSettingsPME.TabStop = false;
			this.groupBoxSettingsPME.Text = "Port Mapping Entries";
			// 
			// labelSettingsPMESeconds
			// 
			this.labelSettingsPMESeconds.AutoSize = true;
			this.labelSettingsPMESeconds.Enabled = false;
			this.labelSettingsPMESeconds.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSettingsPMESeconds.ForeColor = System.Drawing.Color.Black;
			this.labelSettingsPMESeconds.Location = new System.Drawing.Point(130, 69);
			this.labelSettingsPMESeconds.Name = "labelSettingsPMESeconds";
			this.labelSettingsPMESeconds.Size = new System.Drawing.Size(55, 13);
			this.labelSettingsPMESeconds.TabIndex = 6;
			this.labelSettingsPMESeconds.Text = "second(s)";
			// 
			// numericUpDownSettingsPMERefresh
			// 
			this.numericUpDownSettingsPMERefresh.Enabled = false;
			this.numericUpDownSettingsPMERefresh.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownSettingsPMERefresh.Location = new System.Drawing.Point(46, 62);
			this.numericUpDownSettingsPMERefresh.Maximum = new decimal(new int[] {
				99999,
				0,
				0,
				0});
			this.numericUpDownSettingsPMERefresh.Minimum = new decimal(new int[] {
				5,
				0,
				0,
				0});
			this.numericUpDownSettingsPMERefresh.Name = "numericUpDownSettingsPMERefresh";
			this.numericUpDownSettingsPMERefresh.Size = new System.Drawing.Size(75, 22);
			this.numericUpDownSettingsPMERefresh.TabIndex = 5;
			this.numericUpDownSettingsPMERefresh.Value = new decimal(new int[] {
				5,
				0,
				0,
				0});
			this.numericUpDownSettingsPMERefresh.ValueChanged += new System.EventHandler(this.numericUpDownSettingsPMERefresh_ValueChanged);
			// 
			// checkBoxSettingsPMERefresh
			// 
			this.checkBoxSettingsPMERefresh.AutoSize = true;
			this.checkBoxSettingsPMERefresh.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxSettingsPMERefresh.ForeColor = System.Drawing.Color.Black;
			this.checkBoxSettingsPMERefresh.Location = new System.Drawing.Point(24, 31);
			this.checkBoxSettingsPMERefresh.Name = "checkBoxSettingsPMERefresh";
			this.checkBoxSettingsPMERefresh.Size = new System.Drawing.Size(97, 17);
			this.checkBoxSettingsPMERefresh.TabIndex = 4;
			this.checkBoxSettingsPMERefresh.Text = "Refresh every:";
			this.checkBoxSettingsPMERefresh.UseVisualStyleBackColor = true;
			this.checkBoxSettingsPMERefresh.CheckStateChanged += new System.EventHandler(this.checkBoxSettingsPMERefresh_CheckStateChanged);
			// 
			// groupBoxSettingsUD
			// 
			this.groupBoxSettingsUD.Controls.Add(this.labelSettingsUDSeconds);
			this.groupBoxSettingsUD.Controls.Add(this.numericUpDownSettingsUDTimeout);
			this.groupBoxSettingsUD.Controls.Add(this.numericUpDownSettingsUDRetries);
			this.groupBoxSettingsUD.Controls.Add(this.labelSettingsUDTimeout);
			this.groupBoxSettingsUD.Controls.Add(this.labelSettingsUDRetries);
			this.groupBoxSettingsUD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxSettingsUD.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxSettingsUD.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.groupBoxSettingsUD.Location = new System.Drawing.Point(90, 45);
			this.groupBoxSettingsUD.Name = "groupBoxSettingsUD";
			this.groupBoxSettingsUD.Size = new System.Drawing.Size(265, 107);
			this.groupBoxSettingsUD.TabIndex = 21;
			this.groupBoxSettingsUD.TabStop = false;
			this.groupBoxSettingsUD.Text = "UPnP Discovery";
			// 
			// labelSettingsUDSeconds
			// 
			this.labelSettingsUDSeconds.AutoSize = true;
			this.labelSettingsUDSeconds.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSettingsUDSeconds.ForeColor = System.Drawing.Color.Black;
			this.labelSettingsUDSeconds.Location = new System.Drawing.Point(162, 70);
			this.labelSettingsUDSeconds.Name = "labelSettingsUDSeconds";
			this.labelSettingsUDSeconds.Size = new System.Drawing.Size(55, 13);
			this.labelSettingsUDSeconds.TabIndex = 7;
			this.labelSettingsUDSeconds.Text = "second(s)";
			// 
			// numericUpDownSettingsUDTimeout
			// 
			this.numericUpDownSettingsUDTimeout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownSettingsUDTimeout.Location = new System.Drawing.Point(101, 64);
			this.numericUpDownSettingsUDTimeout.Maximum = new decimal(new int[] {
				500,
				0,
				0,
				0});
			this.numericUpDownSettingsUDTimeout.Minimum = new decimal(new int[] {
				5,
				0,
				0,
				0});
			this.numericUpDownSettingsUDTimeout.Name = "numericUpDownSettingsUDTimeout";
			this.numericUpDownSettingsUDTimeout.Size = new System.Drawing.Size(55, 22);
			this.numericUpDownSettingsUDTimeout.TabIndex = 3;
			this.numericUpDownSettingsUDTimeout.Value = new decimal(new int[] {
				5,
				0,
				0,
				0});
			this.numericUpDownSettingsUDTimeout.ValueChanged += new System.EventHandler(this.numericUpDownSettingsUDTimeout_ValueChanged);
			// 
			// numericUpDownSettingsUDRetries
			// 
			this.numericUpDownSettingsUDRetries.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownSettingsUDRetries.Location = new System.Drawing.Point(101, 29);
			this.numericUpDownSettingsUDRetries.Maximum = new decimal(new int[] {
				500,
				0,
				0,
				0});
			this.numericUpDownSettingsUDRetries.Name = "numericUpDownSettingsUDRetries";
			this.numericUpDownSettingsUDRetries.Size = new System.Drawing.Size(55, 22);
			this.numericUpDownSettingsUDRetries.TabIndex = 2;
			this.numericUpDownSettingsUDRetries.Value = new decimal(new int[] {
				2,
				0,
				0,
				0});
			this.numericUpDownSettingsUDRetries.ValueChanged += new System.EventHandler(this.numericUpDownSettingsUDRetries_ValueChanged);
			// 
			// labelSettingsUDTimeout
			// 
			this.labelSettingsUDTimeout.AutoSize = true;
			this.labelSettingsUDTimeout.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSettingsUDTimeout.ForeColor = System.Drawing.Color.Black;
			this.labelSettingsUDTimeout.Location = new System.Drawing.Point(24, 69);
			this.labelSettingsUDTimeout.Name = "labelSettingsUDTimeout";
			this.labelSettingsUDTimeout.Size = new System.Drawing.Size(51, 13);
			this.labelSettingsUDTimeout.TabIndex = 1;
			this.labelSettingsUDTimeout.Text = "Timeout:";
			// 
			// labelSettingsUDRetries
			// 
			this.labelSettingsUDRetries.AutoSize = true;
			this.labelSettingsUDRetries.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSettingsUDRetries.ForeColor = System.Drawing.Color.Black;
			this.labelSettingsUDRetries.Location = new System.Drawing.Point(24, 30);
			this.labelSettingsUDRetries.Name = "labelSettingsUDRetries";
			this.labelSettingsUDRetries.Size = new System.Drawing.Size(45, 13);
			this.labelSettingsUDRetries.TabIndex = 0;
			this.labelSettingsUDRetries.Text = "Retries:";
			// 
			// toolStripSettingsCmd
			// 
			this.toolStripSettingsCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.toolStripSettingsCmd.AutoSize = false;
			this.toolStripSettingsCmd.BackColor = System.Drawing.Color.AliceBlue;
			this.toolStripSettingsCmd.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripSettingsCmd.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripSettingsCmd.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripSettingsCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator21,
				this.toolStripButtonSettingsApply,
				this.toolStripSeparator22,
				this.toolStripButtonSettingsDiscard,
				this.toolStripSeparator23});
			this.toolStripSettingsCmd.Location = new System.Drawing.Point(0, 529);
			this.toolStripSettingsCmd.Name = "toolStripSettingsCmd";
			this.toolStripSettingsCmd.Padding = new System.Windows.Forms.Padding(0);
			this.toolStripSettingsCmd.Size = new System.Drawing.Size(846, 41);
			this.toolStripSettingsCmd.TabIndex = 15;
			this.toolStripSettingsCmd.TabStop = true;
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(6, 41);
			// 
			// labelSettingsHeader
			// 
			this.labelSettingsHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelSettingsHeader.BackColor = System.Drawing.Color.AliceBlue;
			this.labelSettingsHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSettingsHeader.ForeColor = System.Drawing.Color.Navy;
			this.labelSettingsHeader.Location = new System.Drawing.Point(3, 2);
			this.labelSettingsHeader.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.labelSettingsHeader.Name = "labelSettingsHeader";
			this.labelSettingsHeader.Size = new System.Drawing.Size(839, 66);
			this.labelSettingsHeader.TabIndex = 2;
			this.labelSettingsHeader.Text = "Settings - Configure UPnP Port Works ";
			this.labelSettingsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabPageAbout
			// 
			this.tabPageAbout.Controls.Add(this.customTableLayoutPanelAbout);
			this.tabPageAbout.ImageIndex = 4;
			this.tabPageAbout.Location = new System.Drawing.Point(4, 26);
			this.tabPageAbout.Name = "tabPageAbout";
			this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAbout.Size = new System.Drawing.Size(838, 569);
			this.tabPageAbout.TabIndex = 8;
			this.tabPageAbout.Text = "About ";
			this.tabPageAbout.UseVisualStyleBackColor = true;
			// 
			// customTableLayoutPanelAbout
			// 
			this.customTableLayoutPanelAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.customTableLayoutPanelAbout.BackColor = System.Drawing.Color.AliceBlue;
			this.customTableLayoutPanelAbout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.customTableLayoutPanelAbout.ColumnCount = 1;
			this.customTableLayoutPanelAbout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelAbout.Controls.Add(this.displayViewAbout, 0, 1);
			this.customTableLayoutPanelAbout.Controls.Add(this.labelAboutHeader, 0, 0);
			this.customTableLayoutPanelAbout.Controls.Add(this.toolStripAboutCmd, 0, 2);
			this.customTableLayoutPanelAbout.ForeColor = System.Drawing.Color.White;
			this.customTableLayoutPanelAbout.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
			this.customTableLayoutPanelAbout.Location = new System.Drawing.Point(-4, -1);
			this.customTableLayoutPanelAbout.Name = "customTableLayoutPanelAbout";
			this.customTableLayoutPanelAbout.RowCount = 3;
			this.customTableLayoutPanelAbout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.customTableLayoutPanelAbout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customTableLayoutPanelAbout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.customTableLayoutPanelAbout.Size = new System.Drawing.Size(846, 570);
			this.customTableLayoutPanelAbout.TabIndex = 2;
			// 
			// displayViewAbout
			// 
			this.displayViewAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.displayViewAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
			this.displayViewAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.displayViewAbout.ContextMenuStrip = this.contextMenuStripAboutClipboard;
			this.displayViewAbout.ForeColor = System.Drawing.Color.DarkSlateGray;
			this.displayViewAbout.HideSelection = false;
			this.displayViewAbout.Location = new System.Drawing.Point(3, 71);
			this.displayViewAbout.Name = "displayViewAbout";
			this.displayViewAbout.ReadOnly = true;
			this.displayViewAbout.Size = new System.Drawing.Size(840, 452);
			this.displayViewAbout.TabIndex = 2;
			this.displayViewAbout.Text = resources.GetString("displayViewAbout.Text");
			this.displayViewAbout.WordWrap = false;
			this.displayViewAbout.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.displayViewAbout_LinkClicked);
			// 
			// contextMenuStripAboutClipboard
			// 
			this.contextMenuStripAboutClipboard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemAboutCopySelected,
				this.toolStripMenuItemAboutCopyAll});
			this.contextMenuStripAboutClipboard.Name = "contextMenuStripAboutClipboard";
			this.contextMenuStripAboutClipboard.Size = new System.Drawing.Size(150, 48);
			this.contextMenuStripAboutClipboard.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAboutClipboard_Opening);
			// 
			// toolStripMenuItemAboutCopySelected
			// 
			this.toolStripMenuItemAboutCopySelected.Name = "toolStripMenuItemAboutCopySelected";
			this.toolStripMenuItemAboutCopySelected.Size = new System.Drawing.Size(149, 22);
			this.toolStripMenuItemAboutCopySelected.Text = "Copy Selected";
			this.toolStripMenuItemAboutCopySelected.Click += new System.EventHandler(this.toolStripMenuItemAboutCopySelected_Click);
			// 
			// toolStripMenuItemAboutCopyAll
			// 
			this.toolStripMenuItemAboutCopyAll.Name = "toolStripMenuItemAboutCopyAll";
			this.toolStripMenuItemAboutCopyAll.Size = new System.Drawing.Size(149, 22);
			this.toolStripMenuItemAboutCopyAll.Text = "Copy All";
			this.toolStripMenuItemAboutCopyAll.Click += new System.EventHandler(this.toolStripMenuItemAboutCopyAll_Click);
			// 
			// labelAboutHeader
			// 
			this.labelAboutHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelAboutHeader.BackColor = System.Drawing.Color.AliceBlue;
			this.labelAboutHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAboutHeader.ForeColor = System.Drawing.Color.Navy;
			this.labelAboutHeader.Location = new System.Drawing.Point(3, 2);
			this.labelAboutHeader.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.labelAboutHeader.Name = "labelAboutHeader";
			this.labelAboutHeader.Size = new System.Drawing.Size(839, 66);
			this.labelAboutHeader.TabIndex = 2;
			this.labelAboutHeader.Text = "About - Information About UPnP Port Works";
			this.labelAboutHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// toolStripAboutCmd
			// 
			this.toolStripAboutCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.toolStripAboutCmd.AutoSize = false;
			this.toolStripAboutCmd.BackColor = System.Drawing.Color.AliceBlue;
			this.toolStripAboutCmd.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripAboutCmd.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripAboutCmd.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripAboutCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator3,
				this.toolStripButtonAboutVisitUs,
				this.toolStripSeparator4,
				this.toolStripButtonAboutContactUs,
				this.toolStripSeparator5,
				this.toolStripButtonAboutDonate,
				this.toolStripSeparator6});
			this.toolStripAboutCmd.Location = new System.Drawing.Point(0, 529);
			this.toolStripAboutCmd.Name = "toolStripAboutCmd";
			this.toolStripAboutCmd.Padding = new System.Windows.Forms.Padding(0);
			this.toolStripAboutCmd.Size = new System.Drawing.Size(846, 41);
			this.toolStripAboutCmd.TabIndex = 3;
			this.toolStripAboutCmd.TabStop = true;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 41);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 41);
			// 
			// imageListTabIcons
			// 
			this.imageListTabIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabIcons.ImageStream")));
			this.imageListTabIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTabIcons.Images.SetKeyName(0, "General.png");
			this.imageListTabIcons.Images.SetKeyName(1, "Management.png");
			this.imageListTabIcons.Images.SetKeyName(2, "Messages.png");
			this.imageListTabIcons.Images.SetKeyName(3, "Settings.png");
			this.imageListTabIcons.Images.SetKeyName(4, "About.png");
			// 
			// statusStripNetInfo
			// 
			this.statusStripNetInfo.AutoSize = false;
			this.statusStripNetInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.statusStripNetInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusStripNetInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel,
				this.toolStripStatusLabelNIC,
				this.toolStripStatusLabelNICBand});
			this.statusStripNetInfo.Location = new System.Drawing.Point(0, 686);
			this.statusStripNetInfo.Name = "statusStripNetInfo";
			this.statusStripNetInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.statusStripNetInfo.Size = new System.Drawing.Size(846, 22);
			this.statusStripNetInfo.TabIndex = 20;
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.ActiveLinkColor = System.Drawing.Color.Transparent;
			this.toolStripStatusLabel.AutoSize = false;
			this.toolStripStatusLabel.BackColor = System.Drawing.Color.Transparent;
			this.toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Black;
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripStatusLabel.RightToLeftAutoMirrorImage = true;
			this.toolStripStatusLabel.Size = new System.Drawing.Size(200, 17);
			this.toolStripStatusLabel.Spring = true;
			this.toolStripStatusLabel.Text = " Status:  Disconnected";
			this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.toolStripStatusLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// toolStripStatusLabelNIC
			// 
			this.toolStripStatusLabelNIC.AutoSize = false;
			this.toolStripStatusLabelNIC.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
			this.toolStripStatusLabelNIC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabelNIC.ForeColor = System.Drawing.Color.Black;
			this.toolStripStatusLabelNIC.Name = "toolStripStatusLabelNIC";
			this.toolStripStatusLabelNIC.Size = new System.Drawing.Size(300, 17);
			this.toolStripStatusLabelNIC.Text = " Network (in/out):   N/A  ";
			this.toolStripStatusLabelNIC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripStatusLabelNIC.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// toolStripStatusLabelNICBand
			// 
			this.toolStripStatusLabelNICBand.AutoSize = false;
			this.toolStripStatusLabelNICBand.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.toolStripStatusLabelNICBand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabelNICBand.ForeColor = System.Drawing.Color.Black;
			this.toolStripStatusLabelNICBand.Name = "toolStripStatusLabelNICBand";
			this.toolStripStatusLabelNICBand.Size = new System.Drawing.Size(331, 17);
			this.toolStripStatusLabelNICBand.Text = " Bandwidth (dl/ul):   N/A";
			this.toolStripStatusLabelNICBand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// notifyIconTray
			// 
			this.notifyIconTray.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconTray.Icon")));
			this.notifyIconTray.Text = "UPnP Port Works 3.1 C";
			this.notifyIconTray.DoubleClick += new System.EventHandler(this.notifyIconTray_DoubleClick);
			// 
			// timerAutoRefresh
			// 
			this.timerAutoRefresh.Enabled = true;
			this.timerAutoRefresh.Interval = 5000D;
			this.timerAutoRefresh.SynchronizingObject = this;
			this.timerAutoRefresh.Elapsed += new System.Timers.ElapsedEventHandler(this.timerAutoRefresh_Elapsed);
			// 
			// contextMenuStripMainIPClipboard
			// 
			this.contextMenuStripMainIPClipboard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemMainIPCopySelected,
				this.toolStripMenuItemMainIPCopyAll});
			this.contextMenuStripMainIPClipboard.Name = "contextMenuStrip1";
			this.contextMenuStripMainIPClipboard.Size = new System.Drawing.Size(150, 48);
			this.contextMenuStripMainIPClipboard.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMainIPClipboard_Opening);
			// 
			// toolStripMenuItemMainIPCopySelected
			// 
			this.toolStripMenuItemMainIPCopySelected.Name = "toolStripMenuItemMainIPCopySelected";
			this.toolStripMenuItemMainIPCopySelected.Size = new System.Drawing.Size(149, 22);
			this.toolStripMenuItemMainIPCopySelected.Text = "Copy Selected";
			this.toolStripMenuItemMainIPCopySelected.Click += new System.EventHandler(this.toolStripMenuItemMainIPCopySelected_Click);
			// 
			// toolStripMenuItemMainIPCopyAll
			// 
			this.toolStripMenuItemMainIPCopyAll.Name = "toolStripMenuItemMainIPCopyAll";
			this.toolStripMenuItemMainIPCopyAll.Size = new System.Drawing.Size(149, 22);
			this.toolStripMenuItemMainIPCopyAll.Text = "Copy All";
			this.toolStripMenuItemMainIPCopyAll.Click += new System.EventHandler(this.toolStripMenuItemMainIPCopyAll_Click);
			// 
			// contextMenuTray
			// 
			this.contextMenuTray.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemTrayHideShow,
				this.menuItem3,
				this.menuItemTrayCheckForUpdates,
				this.menuItem8,
				this.menuItemTrayAbout,
				this.menuItem4,
				this.menuItemTrayExit});
			// 
			// menuItemTrayHideShow
			// 
			this.menuItemTrayHideShow.Index = 0;
			this.menuItemTrayHideShow.Text = "Show UPnPPW";
			this.menuItemTrayHideShow.Click += new System.EventHandler(this.menuItemTrayHideShow_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "-";
			// 
			// menuItemTrayCheckForUpdates
			// 
			this.menuItemTrayCheckForUpdates.Index = 2;
			this.menuItemTrayCheckForUpdates.Text = "Check for Updates";
			this.menuItemTrayCheckForUpdates.Click += new System.EventHandler(this.menuItemTrayCheckForUpdates_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 3;
			this.menuItem8.Text = "-";
			// 
			// menuItemTrayAbout
			// 
			this.menuItemTrayAbout.Index = 4;
			this.menuItemTrayAbout.Text = "About...";
			this.menuItemTrayAbout.Click += new System.EventHandler(this.menuItemTrayAbout_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 5;
			this.menuItem4.Text = "-";
			// 
			// menuItemTrayExit
			// 
			this.menuItemTrayExit.Index = 6;
			this.menuItemTrayExit.Text = "Exit";
			this.menuItemTrayExit.Click += new System.EventHandler(this.menuItemTrayExit_Click);
			// 
			// displayViewMainIPRight
			// 
			this.displayViewMainIPRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.displayViewMainIPRight.BackColor = System.Drawing.Color.GhostWhite;
			this.displayViewMainIPRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.displayViewMainIPRight.ContextMenuStrip = this.contextMenuStripMainIPClipboard;
			this.displayViewMainIPRight.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.displayViewMainIPRight.ForeColor = System.Drawing.Color.Black;
			this.displayViewMainIPRight.HideSelection = false;
			this.displayViewMainIPRight.Location = new System.Drawing.Point(718, 26);
			this.displayViewMainIPRight.Name = "displayViewMainIPRight";
			this.displayViewMainIPRight.ReadOnly = true;
			this.displayViewMainIPRight.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.displayViewMainIPRight.Size = new System.Drawing.Size(106, 48);
			this.displayViewMainIPRight.TabIndex = 16;
			this.displayViewMainIPRight.TabStop = false;
			this.displayViewMainIPRight.Text = "N/A\nN/A\nN/A";
			// 
			// displayViewMainIPLeft
			// 
			this.displayViewMainIPLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.displayViewMainIPLeft.BackColor = System.Drawing.Color.GhostWhite;
			this.displayViewMainIPLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.displayViewMainIPLeft.Cursor = System.Windows.Forms.Cursors.Default;
			this.displayViewMainIPLeft.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.displayViewMainIPLeft.ForeColor = System.Drawing.Color.Black;
			this.displayViewMainIPLeft.Location = new System.Drawing.Point(642, 25);
			this.displayViewMainIPLeft.Name = "displayViewMainIPLeft";
			this.displayViewMainIPLeft.ReadOnly = true;
			this.displayViewMainIPLeft.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.displayViewMainIPLeft.Size = new System.Drawing.Size(75, 49);
			this.displayViewMainIPLeft.TabIndex = 15;
			this.displayViewMainIPLeft.TabStop = false;
			this.displayViewMainIPLeft.Text = "External IP:\nInternal IP: \nPublic IP:  ";
			this.displayViewMainIPLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.displayViewMainIPLeft_MouseDown);
			// 
			// linkLabelMainHeader
			// 
			this.linkLabelMainHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelMainHeader.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabelMainHeader.Image = ((System.Drawing.Image)(resources.GetObject("linkLabelMainHeader.Image")));
			this.linkLabelMainHeader.Location = new System.Drawing.Point(34, 17);
			this.linkLabelMainHeader.Name = "linkLabelMainHeader";
			this.linkLabelMainHeader.Size = new System.Drawing.Size(584, 42);
			this.linkLabelMainHeader.TabIndex = 22;
			this.linkLabelMainHeader.DoubleClick += new System.EventHandler(this.linkLabelMainHeader_DoubleClick);
			// 
			// toolStripButtonGeneralConnect
			// 
			this.toolStripButtonGeneralConnect.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonGeneralConnect.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonGeneralConnect.Image = UPnPPW_UI.Properties.Resources.Connect;
			this.toolStripButtonGeneralConnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonGeneralConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGeneralConnect.Name = "toolStripButtonGeneralConnect";
			this.toolStripButtonGeneralConnect.Size = new System.Drawing.Size(86, 38);
			this.toolStripButtonGeneralConnect.Text = "Connect";
			this.toolStripButtonGeneralConnect.Click += new System.EventHandler(this.toolStripButtonGeneralConnect_Click);
			// 
			// toolStripButtonGeneralRefresh
			// 
			this.toolStripButtonGeneralRefresh.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonGeneralRefresh.Enabled = false;
			this.toolStripButtonGeneralRefresh.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonGeneralRefresh.Image = UPnPPW_UI.Properties.Resources.Refresh;
			this.toolStripButtonGeneralRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonGeneralRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGeneralRefresh.Name = "toolStripButtonGeneralRefresh";
			this.toolStripButtonGeneralRefresh.Size = new System.Drawing.Size(82, 38);
			this.toolStripButtonGeneralRefresh.Text = "Refresh";
			this.toolStripButtonGeneralRefresh.Click += new System.EventHandler(this.toolStripButtonGeneralRefresh_Click);
			// 
			// toolStripButtonGeneralCopy
			// 
			this.toolStripButtonGeneralCopy.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonGeneralCopy.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonGeneralCopy.Image = UPnPPW_UI.Properties.Resources.Clipboard;
			this.toolStripButtonGeneralCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonGeneralCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGeneralCopy.Name = "toolStripButtonGeneralCopy";
			this.toolStripButtonGeneralCopy.Size = new System.Drawing.Size(70, 38);
			this.toolStripButtonGeneralCopy.Text = "Copy";
			this.toolStripButtonGeneralCopy.Click += new System.EventHandler(this.toolStripButtonGeneralCopy_Click);
			// 
			// toolStripButtonGeneralLogToFile
			// 
			this.toolStripButtonGeneralLogToFile.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonGeneralLogToFile.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonGeneralLogToFile.Image = UPnPPW_UI.Properties.Resources.Log;
			this.toolStripButtonGeneralLogToFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonGeneralLogToFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGeneralLogToFile.Name = "toolStripButtonGeneralLogToFile";
			this.toolStripButtonGeneralLogToFile.Size = new System.Drawing.Size(107, 38);
			this.toolStripButtonGeneralLogToFile.Text = "Log to File...";
			this.toolStripButtonGeneralLogToFile.Click += new System.EventHandler(this.toolStripButtonGeneralLogToFile_Click);
			// 
			// buttonGeneralCancel
			// 
			this.buttonGeneralCancel.AutoSize = true;
			this.buttonGeneralCancel.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonGeneralCancel.ForeColor = System.Drawing.Color.Navy;
			this.buttonGeneralCancel.Image = UPnPPW_UI.Properties.Resources.Cancel;
			this.buttonGeneralCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonGeneralCancel.Location = new System.Drawing.Point(192, 170);
			this.buttonGeneralCancel.Margin = new System.Windows.Forms.Padding(2);
			this.buttonGeneralCancel.Name = "buttonGeneralCancel";
			this.buttonGeneralCancel.Size = new System.Drawing.Size(84, 40);
			this.buttonGeneralCancel.TabIndex = 2;
			this.buttonGeneralCancel.Text = "          Cancel";
			this.buttonGeneralCancel.UseVisualStyleBackColor = true;
			this.buttonGeneralCancel.Click += new System.EventHandler(this.buttonGeneralCancel_Click);
			// 
			// labelGeneralRouterImage
			// 
			this.labelGeneralRouterImage.Image = UPnPPW_UI.Properties.Resources.Router;
			this.labelGeneralRouterImage.Location = new System.Drawing.Point(63, 57);
			this.labelGeneralRouterImage.Name = "labelGeneralRouterImage";
			this.labelGeneralRouterImage.Size = new System.Drawing.Size(85, 85);
			this.labelGeneralRouterImage.TabIndex = 6;
			// 
			// toolStripButtonManagementSynchronize
			// 
			this.toolStripButtonManagementSynchronize.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonManagementSynchronize.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonManagementSynchronize.Image = UPnPPW_UI.Properties.Resources.Synchronize;
			this.toolStripButtonManagementSynchronize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonManagementSynchronize.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonManagementSynchronize.Name = "toolStripButtonManagementSynchronize";
			this.toolStripButtonManagementSynchronize.Size = new System.Drawing.Size(106, 38);
			this.toolStripButtonManagementSynchronize.Text = "Synchronize";
			this.toolStripButtonManagementSynchronize.Click += new System.EventHandler(this.toolStripButtonManagementSynchronize_Click);
			// 
			// toolStripButtonManagementRemove
			// 
			this.toolStripButtonManagementRemove.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonManagementRemove.Enabled = false;
			this.toolStripButtonManagementRemove.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonManagementRemove.Image = UPnPPW_UI.Properties.Resources.Remove;
			this.toolStripButtonManagementRemove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonManagementRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonManagementRemove.Name = "toolStripButtonManagementRemove";
			this.toolStripButtonManagementRemove.Size = new System.Drawing.Size(85, 38);
			this.toolStripButtonManagementRemove.Text = "Remove";
			this.toolStripButtonManagementRemove.Click += new System.EventHandler(this.toolStripButtonManagementRemove_Click);
			// 
			// toolStripButtonManagementRefresh
			// 
			this.toolStripButtonManagementRefresh.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonManagementRefresh.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonManagementRefresh.Image = UPnPPW_UI.Properties.Resources.Refresh;
			this.toolStripButtonManagementRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonManagementRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonManagementRefresh.Name = "toolStripButtonManagementRefresh";
			this.toolStripButtonManagementRefresh.Size = new System.Drawing.Size(82, 38);
			this.toolStripButtonManagementRefresh.Text = "Refresh";
			this.toolStripButtonManagementRefresh.Click += new System.EventHandler(this.toolStripButtonManagementRefresh_Click);
			// 
			// toolStripButtonManagementCopy
			// 
			this.toolStripButtonManagementCopy.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonManagementCopy.Enabled = false;
			this.toolStripButtonManagementCopy.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonManagementCopy.Image = UPnPPW_UI.Properties.Resources.Clipboard;
			this.toolStripButtonManagementCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonManagementCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonManagementCopy.Name = "toolStripButtonManagementCopy";
			this.toolStripButtonManagementCopy.Size = new System.Drawing.Size(70, 38);
			this.toolStripButtonManagementCopy.Text = "Copy";
			this.toolStripButtonManagementCopy.Click += new System.EventHandler(this.toolStripButtonManagementCopy_Click);
			// 
			// toolStripButtonManagementImportList
			// 
			this.toolStripButtonManagementImportList.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonManagementImportList.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonManagementImportList.Image = UPnPPW_UI.Properties.Resources.Import;
			this.toolStripButtonManagementImportList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonManagementImportList.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonManagementImportList.Name = "toolStripButtonManagementImportList";
			this.toolStripButtonManagementImportList.Size = new System.Drawing.Size(108, 38);
			this.toolStripButtonManagementImportList.Text = "Import List...";
			this.toolStripButtonManagementImportList.Click += new System.EventHandler(this.toolStripButtonManagementImportList_Click);
			// 
			// toolStripButtonManagementExportList
			// 
			this.toolStripButtonManagementExportList.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonManagementExportList.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonManagementExportList.Image = UPnPPW_UI.Properties.Resources.Export;
			this.toolStripButtonManagementExportList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonManagementExportList.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonManagementExportList.Name = "toolStripButtonManagementExportList";
			this.toolStripButtonManagementExportList.Size = new System.Drawing.Size(107, 38);
			this.toolStripButtonManagementExportList.Text = "Export List...";
			this.toolStripButtonManagementExportList.Click += new System.EventHandler(this.toolStripButtonManagementExportList_Click);
			// 
			// toolStripButtonMessagesCopy
			// 
			this.toolStripButtonMessagesCopy.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonMessagesCopy.Enabled = false;
			this.toolStripButtonMessagesCopy.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonMessagesCopy.Image = UPnPPW_UI.Properties.Resources.Clipboard;
			this.toolStripButtonMessagesCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonMessagesCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMessagesCopy.Name = "toolStripButtonMessagesCopy";
			this.toolStripButtonMessagesCopy.Size = new System.Drawing.Size(70, 38);
			this.toolStripButtonMessagesCopy.Text = "Copy";
			this.toolStripButtonMessagesCopy.Click += new System.EventHandler(this.toolStripButtonMessagesCopy_Click);
			// 
			// toolStripButtonMessagesClear
			// 
			this.toolStripButtonMessagesClear.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonMessagesClear.Enabled = false;
			this.toolStripButtonMessagesClear.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonMessagesClear.Image = UPnPPW_UI.Properties.Resources.Clear;
			this.toolStripButtonMessagesClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonMessagesClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMessagesClear.Name = "toolStripButtonMessagesClear";
			this.toolStripButtonMessagesClear.Size = new System.Drawing.Size(69, 38);
			this.toolStripButtonMessagesClear.Text = "Clear";
			this.toolStripButtonMessagesClear.Click += new System.EventHandler(this.toolStripButtonMessagesClear_Click);
			// 
			// toolStripButtonMessagesLogToFile
			// 
			this.toolStripButtonMessagesLogToFile.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonMessagesLogToFile.Enabled = false;
			this.toolStripButtonMessagesLogToFile.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonMessagesLogToFile.Image = UPnPPW_UI.Properties.Resources.Log;
			this.toolStripButtonMessagesLogToFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonMessagesLogToFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMessagesLogToFile.Name = "toolStripButtonMessagesLogToFile";
			this.toolStripButtonMessagesLogToFile.Size = new System.Drawing.Size(107, 38);
			this.toolStripButtonMessagesLogToFile.Text = "Log to File...";
			this.toolStripButtonMessagesLogToFile.Click += new System.EventHandler(this.toolStripButtonMessagesLogToFile_Click);
			// 
			// toolStripButtonSettingsApply
			// 
			this.toolStripButtonSettingsApply.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonSettingsApply.Enabled = false;
			this.toolStripButtonSettingsApply.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonSettingsApply.Image = UPnPPW_UI.Properties.Resources.Apply;
			this.toolStripButtonSettingsApply.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonSettingsApply.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSettingsApply.Name = "toolStripButtonSettingsApply";
			this.toolStripButtonSettingsApply.Size = new System.Drawing.Size(74, 38);
			this.toolStripButtonSettingsApply.Text = "Apply";
			this.toolStripButtonSettingsApply.Click += new System.EventHandler(this.toolStripButtonSettingsApply_Click);
			// 
			// toolStripButtonSettingsDiscard
			// 
			this.toolStripButtonSettingsDiscard.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonSettingsDiscard.Enabled = false;
			this.toolStripButtonSettingsDiscard.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonSettingsDiscard.Image = UPnPPW_UI.Properties.Resources.Discard;
			this.toolStripButtonSettingsDiscard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonSettingsDiscard.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSettingsDiscard.Name = "toolStripButtonSettingsDiscard";
			this.toolStripButtonSettingsDiscard.Size = new System.Drawing.Size(81, 38);
			this.toolStripButtonSettingsDiscard.Text = "Discard";
			this.toolStripButtonSettingsDiscard.Click += new System.EventHandler(this.toolStripButtonSettingsDiscard_Click);
			// 
			// toolStripButtonAboutVisitUs
			// 
			this.toolStripButtonAboutVisitUs.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonAboutVisitUs.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonAboutVisitUs.Image = UPnPPW_UI.Properties.Resources.VisitUs;
			this.toolStripButtonAboutVisitUs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAboutVisitUs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAboutVisitUs.Name = "toolStripButtonAboutVisitUs";
			this.toolStripButtonAboutVisitUs.Size = new System.Drawing.Size(81, 38);
			this.toolStripButtonAboutVisitUs.Text = "Visit Us";
			this.toolStripButtonAboutVisitUs.Click += new System.EventHandler(this.toolStripButtonAboutVisitUs_Click);
			// 
			// toolStripButtonAboutContactUs
			// 
			this.toolStripButtonAboutContactUs.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonAboutContactUs.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonAboutContactUs.Image = UPnPPW_UI.Properties.Resources.ContactUs;
			this.toolStripButtonAboutContactUs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAboutContactUs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAboutContactUs.Name = "toolStripButtonAboutContactUs";
			this.toolStripButtonAboutContactUs.Size = new System.Drawing.Size(99, 38);
			this.toolStripButtonAboutContactUs.Text = "Contact Us";
			this.toolStripButtonAboutContactUs.Click += new System.EventHandler(this.toolStripButtonAboutContactUs_Click);
			// 
			// toolStripButtonAboutDonate
			// 
			this.toolStripButtonAboutDonate.BackColor = System.Drawing.Color.Transparent;
			this.toolStripButtonAboutDonate.ForeColor = System.Drawing.Color.Navy;
			this.toolStripButtonAboutDonate.Image = UPnPPW_UI.Properties.Resources.Donate;
			this.toolStripButtonAboutDonate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAboutDonate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAboutDonate.Name = "toolStripButtonAboutDonate";
			this.toolStripButtonAboutDonate.Size = new System.Drawing.Size(81, 38);
			this.toolStripButtonAboutDonate.Text = "Donate";
			this.toolStripButtonAboutDonate.Click += new System.EventHandler(this.toolStripButtonAboutDonate_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.GhostWhite;
			this.ClientSize = new System.Drawing.Size(846, 708);
			this.Controls.Add(this.statusStripNetInfo);
			this.Controls.Add(this.displayViewMainIPRight);
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.displayViewMainIPLeft);
			this.Controls.Add(this.linkLabelMainHeader);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "MainForm";
			this.Text = "UPnP Port Works 3.1 D - By `Morgan T.";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
			this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.contextMenuStripGeneralClipboard.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.customTableLayoutPanelGeneral.ResumeLayout(false);
			this.toolStripGeneralCmd.ResumeLayout(false);
			this.toolStripGeneralCmd.PerformLayout();
			this.panelGeneralProgressBack.ResumeLayout(false);
			this.panelGeneralDiscoverProgress.ResumeLayout(false);
			this.panelGeneralDiscoverProgress.PerformLayout();
			this.tabPageManagement.ResumeLayout(false);
			this.customTableLayoutPanelManagement.ResumeLayout(false);
			this.toolStripManagementCmd.ResumeLayout(false);
			this.toolStripManagementCmd.PerformLayout();
			this.tabPageMessages.ResumeLayout(false);
			this.customTableLayoutPanelMessages.ResumeLayout(false);
			this.contextMenuStripMessagesRM.ResumeLayout(false);
			this.toolStripMessagesCmd.ResumeLayout(false);
			this.toolStripMessagesCmd.PerformLayout();
			this.tabPageSettings.ResumeLayout(false);
			this.customTableLayoutPanelSettings.ResumeLayout(false);
			this.panelSettings.ResumeLayout(false);
			this.groupBoxSettingsMisc.ResumeLayout(false);
			this.groupBoxSettingsMisc.PerformLayout();
			this.groupBoxSettingsUIS.ResumeLayout(false);
			this.groupBoxSettingsUIS.PerformLayout();
			this.groupBoxSettingsPME.ResumeLayout(false);
			this.groupBoxSettingsPME.PerformLayout();
			this.groupBoxSettingsUD.ResumeLayout(false);
			this.groupBoxSettingsUD.PerformLayout();
			this.toolStripSettingsCmd.ResumeLayout(false);
			this.toolStripSettingsCmd.PerformLayout();
			this.tabPageAbout.ResumeLayout(false);
			this.customTableLayoutPanelAbout.ResumeLayout(false);
			this.contextMenuStripAboutClipboard.ResumeLayout(false);
			this.toolStripAboutCmd.ResumeLayout(false);
			this.toolStripAboutCmd.PerformLayout();
			this.statusStripNetInfo.ResumeLayout(false);
			this.statusStripNetInfo.PerformLayout();
			this.contextMenuStripMainIPClipboard.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

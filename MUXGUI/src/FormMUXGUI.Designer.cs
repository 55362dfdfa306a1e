namespace MUXGUI
{
    partial class FormMUXGUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMUXGUI));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditTCPIP = new DevExpress.XtraEditors.TextEdit();
            this.textEditTCPPort = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.notifyIconMUX = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripMUX = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxFailoverPBX = new System.Windows.Forms.GroupBox();
            this.textEditCTILinkPassword2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControlCTILinkPassword2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditTCPPortCTILink2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFailoverTimeoutUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTCPPort2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditTCPPort2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditFailoverTimeout = new DevExpress.XtraEditors.TextEdit();
            this.labelControlFailoverTimeout = new DevExpress.XtraEditors.LabelControl();
            this.textEditTCPIP2 = new DevExpress.XtraEditors.TextEdit();
            this.groupBoxMasterPBX = new System.Windows.Forms.GroupBox();
            this.textEditCTILinkPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControlCTILinkPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditTCPPortCTILink = new DevExpress.XtraEditors.TextEdit();
            this.labelControlCTILinkPort = new DevExpress.XtraEditors.LabelControl();
            this.radioButtonUSB = new System.Windows.Forms.RadioButton();
            this.radioButtonTCP = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkEditProcesingLayer = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTransportLayer = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEditListenPort = new DevExpress.XtraEditors.TextEdit();
            this.pictureEditZensaza = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeelMUx = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.contextMenuStripSkins = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.xtraTabControlSettings = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPagePBXSettings = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageEmailSettings = new DevExpress.XtraTab.XtraTabPage();
            this.groupBoxEmailNotificationSettings = new System.Windows.Forms.GroupBox();
            this.labelControlSourceEmailAddress = new DevExpress.XtraEditors.LabelControl();
            this.textEditSourceEmailAddress = new DevExpress.XtraEditors.TextEdit();
            this.textEditDestinationEmailAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDestinationEmailAddress = new DevExpress.XtraEditors.LabelControl();
            this.groupBoxEmailServerSettings = new System.Windows.Forms.GroupBox();
            this.labelControlEmailServer = new DevExpress.XtraEditors.LabelControl();
            this.checkEditEmailUseAuth = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlMailServerPort = new DevExpress.XtraEditors.LabelControl();
            this.checkEditEmailUseSSL = new DevExpress.XtraEditors.CheckEdit();
            this.textEditEmailServerPort = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonTestConnection = new DevExpress.XtraEditors.SimpleButton();
            this.textEditEmailServer = new DevExpress.XtraEditors.TextEdit();
            this.labelControlEmailUsername = new DevExpress.XtraEditors.LabelControl();
            this.textEditEmailUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControlEmailPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditEmailPassword = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPPort.Properties)).BeginInit();
            this.contextMenuStripMUX.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxFailoverPBX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCTILinkPassword2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPPortCTILink2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPPort2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFailoverTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPIP2.Properties)).BeginInit();
            this.groupBoxMasterPBX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCTILinkPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPPortCTILink.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProcesingLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTransportLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditListenPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditZensaza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSettings)).BeginInit();
            this.xtraTabControlSettings.SuspendLayout();
            this.xtraTabPagePBXSettings.SuspendLayout();
            this.xtraTabPageEmailSettings.SuspendLayout();
            this.groupBoxEmailNotificationSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSourceEmailAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDestinationEmailAddress.Properties)).BeginInit();
            this.groupBoxEmailServerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEmailUseAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEmailUseSSL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(38, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "PBX IP: ";
            // 
            // textEditTCPIP
            // 
            this.textEditTCPIP.EditValue = "";
            this.textEditTCPIP.Location = new System.Drawing.Point(50, 22);
            this.textEditTCPIP.Name = "textEditTCPIP";
            this.textEditTCPIP.Properties.Mask.EditMask = "\\d\\d?\\d?\\.\\d\\d?\\d?\\.\\d\\d?\\d?\\.\\d\\d?\\d?";
            this.textEditTCPIP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditTCPIP.Size = new System.Drawing.Size(94, 20);
            this.textEditTCPIP.TabIndex = 2;
            this.textEditTCPIP.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTCPIP_Validating);
            // 
            // textEditTCPPort
            // 
            this.textEditTCPPort.EditValue = "";
            this.textEditTCPPort.Location = new System.Drawing.Point(204, 22);
            this.textEditTCPPort.Name = "textEditTCPPort";
            this.textEditTCPPort.Size = new System.Drawing.Size(60, 20);
            this.textEditTCPPort.TabIndex = 4;
            this.textEditTCPPort.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTCPPort_Validating);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(150, 25);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "PBX Port: ";
            // 
            // notifyIconMUX
            // 
            this.notifyIconMUX.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIconMUX.BalloonTipText = "CTIMUX Starting";
            this.notifyIconMUX.BalloonTipTitle = "CTIMUX";
            this.notifyIconMUX.ContextMenuStrip = this.contextMenuStripMUX;
            this.notifyIconMUX.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconMUX.Icon")));
            this.notifyIconMUX.Text = "CTIMUX";
            this.notifyIconMUX.Visible = true;
            this.notifyIconMUX.DoubleClick += new System.EventHandler(this.notifyIconMUX_DoubleClick);
            // 
            // contextMenuStripMUX
            // 
            this.contextMenuStripMUX.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStripMUX.Name = "contextMenuStripMUX";
            this.contextMenuStripMUX.Size = new System.Drawing.Size(126, 114);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Enabled = false;
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.settingsToolStripMenuItem.Text = "Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBoxFailoverPBX);
            this.groupBox1.Controls.Add(this.groupBoxMasterPBX);
            this.groupBox1.Controls.Add(this.radioButtonUSB);
            this.groupBox1.Controls.Add(this.radioButtonTCP);
            this.groupBox1.Location = new System.Drawing.Point(3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 252);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PBX Connection";
            // 
            // groupBoxFailoverPBX
            // 
            this.groupBoxFailoverPBX.Controls.Add(this.textEditCTILinkPassword2);
            this.groupBoxFailoverPBX.Controls.Add(this.labelControlCTILinkPassword2);
            this.groupBoxFailoverPBX.Controls.Add(this.textEditTCPPortCTILink2);
            this.groupBoxFailoverPBX.Controls.Add(this.labelControl5);
            this.groupBoxFailoverPBX.Controls.Add(this.labelControlFailoverTimeoutUnit);
            this.groupBoxFailoverPBX.Controls.Add(this.labelControl4);
            this.groupBoxFailoverPBX.Controls.Add(this.labelControlTCPPort2);
            this.groupBoxFailoverPBX.Controls.Add(this.textEditTCPPort2);
            this.groupBoxFailoverPBX.Controls.Add(this.textEditFailoverTimeout);
            this.groupBoxFailoverPBX.Controls.Add(this.labelControlFailoverTimeout);
            this.groupBoxFailoverPBX.Controls.Add(this.textEditTCPIP2);
            this.groupBoxFailoverPBX.Location = new System.Drawing.Point(6, 132);
            this.groupBoxFailoverPBX.Name = "groupBoxFailoverPBX";
            this.groupBoxFailoverPBX.Size = new System.Drawing.Size(443, 80);
            this.groupBoxFailoverPBX.TabIndex = 16;
            this.groupBoxFailoverPBX.TabStop = false;
            this.groupBoxFailoverPBX.Text = "Failover PBX";
            // 
            // textEditCTILinkPassword2
            // 
            this.textEditCTILinkPassword2.EditValue = "";
            this.textEditCTILinkPassword2.Location = new System.Drawing.Point(375, 46);
            this.textEditCTILinkPassword2.Name = "textEditCTILinkPassword2";
            this.textEditCTILinkPassword2.Properties.UseSystemPasswordChar = true;
            this.textEditCTILinkPassword2.Size = new System.Drawing.Size(60, 20);
            this.textEditCTILinkPassword2.TabIndex = 18;
            this.textEditCTILinkPassword2.Visible = false;
            // 
            // labelControlCTILinkPassword2
            // 
            this.labelControlCTILinkPassword2.Location = new System.Drawing.Point(275, 49);
            this.labelControlCTILinkPassword2.Name = "labelControlCTILinkPassword2";
            this.labelControlCTILinkPassword2.Size = new System.Drawing.Size(94, 13);
            this.labelControlCTILinkPassword2.TabIndex = 17;
            this.labelControlCTILinkPassword2.Text = "CTI Link Password: ";
            this.labelControlCTILinkPassword2.Visible = false;
            // 
            // textEditTCPPortCTILink2
            // 
            this.textEditTCPPortCTILink2.EditValue = "";
            this.textEditTCPPortCTILink2.Location = new System.Drawing.Point(375, 20);
            this.textEditTCPPortCTILink2.Name = "textEditTCPPortCTILink2";
            this.textEditTCPPortCTILink2.Size = new System.Drawing.Size(60, 20);
            this.textEditTCPPortCTILink2.TabIndex = 16;
            this.textEditTCPPortCTILink2.Visible = false;
            this.textEditTCPPortCTILink2.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTCPPortCTILink2_Validating);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(269, 23);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(99, 13);
            this.labelControl5.TabIndex = 15;
            this.labelControl5.Text = "CTI Link Reset Port: ";
            this.labelControl5.Visible = false;
            // 
            // labelControlFailoverTimeoutUnit
            // 
            this.labelControlFailoverTimeoutUnit.Location = new System.Drawing.Point(150, 49);
            this.labelControlFailoverTimeoutUnit.Name = "labelControlFailoverTimeoutUnit";
            this.labelControlFailoverTimeoutUnit.Size = new System.Drawing.Size(45, 13);
            this.labelControlFailoverTimeoutUnit.TabIndex = 12;
            this.labelControlFailoverTimeoutUnit.Text = "minute(s)";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(6, 23);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(38, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "PBX IP: ";
            // 
            // labelControlTCPPort2
            // 
            this.labelControlTCPPort2.Location = new System.Drawing.Point(150, 23);
            this.labelControlTCPPort2.Name = "labelControlTCPPort2";
            this.labelControlTCPPort2.Size = new System.Drawing.Size(48, 13);
            this.labelControlTCPPort2.TabIndex = 8;
            this.labelControlTCPPort2.Text = "PBX Port: ";
            this.labelControlTCPPort2.Visible = false;
            // 
            // textEditTCPPort2
            // 
            this.textEditTCPPort2.Location = new System.Drawing.Point(204, 20);
            this.textEditTCPPort2.Name = "textEditTCPPort2";
            this.textEditTCPPort2.Size = new System.Drawing.Size(60, 20);
            this.textEditTCPPort2.TabIndex = 9;
            this.textEditTCPPort2.Visible = false;
            this.textEditTCPPort2.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTCPPort2_Validating);
            // 
            // textEditFailoverTimeout
            // 
            this.textEditFailoverTimeout.EditValue = "";
            this.textEditFailoverTimeout.Location = new System.Drawing.Point(95, 46);
            this.textEditFailoverTimeout.Name = "textEditFailoverTimeout";
            this.textEditFailoverTimeout.Size = new System.Drawing.Size(49, 20);
            this.textEditFailoverTimeout.TabIndex = 11;
            this.textEditFailoverTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.textEditFailoverTimeout_Validating);
            // 
            // labelControlFailoverTimeout
            // 
            this.labelControlFailoverTimeout.Location = new System.Drawing.Point(6, 49);
            this.labelControlFailoverTimeout.Name = "labelControlFailoverTimeout";
            this.labelControlFailoverTimeout.Size = new System.Drawing.Size(83, 13);
            this.labelControlFailoverTimeout.TabIndex = 10;
            this.labelControlFailoverTimeout.Text = "Failover Timeout:";
            // 
            // textEditTCPIP2
            // 
            this.textEditTCPIP2.Location = new System.Drawing.Point(50, 20);
            this.textEditTCPIP2.Name = "textEditTCPIP2";
            this.textEditTCPIP2.Properties.Mask.EditMask = "\\d\\d?\\d?\\.\\d\\d?\\d?\\.\\d\\d?\\d?\\.\\d\\d?\\d?";
            this.textEditTCPIP2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditTCPIP2.Size = new System.Drawing.Size(94, 20);
            this.textEditTCPIP2.TabIndex = 7;
            this.textEditTCPIP2.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTCPIP2_Validating);
            // 
            // groupBoxMasterPBX
            // 
            this.groupBoxMasterPBX.Controls.Add(this.textEditCTILinkPassword);
            this.groupBoxMasterPBX.Controls.Add(this.labelControlCTILinkPassword);
            this.groupBoxMasterPBX.Controls.Add(this.textEditTCPPortCTILink);
            this.groupBoxMasterPBX.Controls.Add(this.textEditTCPIP);
            this.groupBoxMasterPBX.Controls.Add(this.labelControlCTILinkPort);
            this.groupBoxMasterPBX.Controls.Add(this.labelControl2);
            this.groupBoxMasterPBX.Controls.Add(this.labelControl1);
            this.groupBoxMasterPBX.Controls.Add(this.textEditTCPPort);
            this.groupBoxMasterPBX.Location = new System.Drawing.Point(6, 43);
            this.groupBoxMasterPBX.Name = "groupBoxMasterPBX";
            this.groupBoxMasterPBX.Size = new System.Drawing.Size(443, 83);
            this.groupBoxMasterPBX.TabIndex = 15;
            this.groupBoxMasterPBX.TabStop = false;
            this.groupBoxMasterPBX.Text = "Master PBX";
            // 
            // textEditCTILinkPassword
            // 
            this.textEditCTILinkPassword.EditValue = "";
            this.textEditCTILinkPassword.Location = new System.Drawing.Point(375, 48);
            this.textEditCTILinkPassword.Name = "textEditCTILinkPassword";
            this.textEditCTILinkPassword.Properties.UseSystemPasswordChar = true;
            this.textEditCTILinkPassword.Size = new System.Drawing.Size(60, 20);
            this.textEditCTILinkPassword.TabIndex = 16;
            // 
            // labelControlCTILinkPassword
            // 
            this.labelControlCTILinkPassword.Location = new System.Drawing.Point(275, 51);
            this.labelControlCTILinkPassword.Name = "labelControlCTILinkPassword";
            this.labelControlCTILinkPassword.Size = new System.Drawing.Size(94, 13);
            this.labelControlCTILinkPassword.TabIndex = 15;
            this.labelControlCTILinkPassword.Text = "CTI Link Password: ";
            // 
            // textEditTCPPortCTILink
            // 
            this.textEditTCPPortCTILink.EditValue = "";
            this.textEditTCPPortCTILink.Location = new System.Drawing.Point(375, 22);
            this.textEditTCPPortCTILink.Name = "textEditTCPPortCTILink";
            this.textEditTCPPortCTILink.Size = new System.Drawing.Size(60, 20);
            this.textEditTCPPortCTILink.TabIndex = 14;
            this.textEditTCPPortCTILink.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTCPPortCTILink_Validating);
            // 
            // labelControlCTILinkPort
            // 
            this.labelControlCTILinkPort.Location = new System.Drawing.Point(270, 25);
            this.labelControlCTILinkPort.Name = "labelControlCTILinkPort";
            this.labelControlCTILinkPort.Size = new System.Drawing.Size(99, 13);
            this.labelControlCTILinkPort.TabIndex = 13;
            this.labelControlCTILinkPort.Text = "CTI Link Reset Port: ";
            // 
            // radioButtonUSB
            // 
            this.radioButtonUSB.AutoSize = true;
            this.radioButtonUSB.Location = new System.Drawing.Point(248, 20);
            this.radioButtonUSB.Name = "radioButtonUSB";
            this.radioButtonUSB.Size = new System.Drawing.Size(44, 17);
            this.radioButtonUSB.TabIndex = 5;
            this.radioButtonUSB.TabStop = true;
            this.radioButtonUSB.Text = "USB";
            this.radioButtonUSB.UseVisualStyleBackColor = true;
            this.radioButtonUSB.Visible = false;
            this.radioButtonUSB.CheckedChanged += new System.EventHandler(this.radioButtonUSB_CheckedChanged);
            // 
            // radioButtonTCP
            // 
            this.radioButtonTCP.AutoSize = true;
            this.radioButtonTCP.Location = new System.Drawing.Point(163, 20);
            this.radioButtonTCP.Name = "radioButtonTCP";
            this.radioButtonTCP.Size = new System.Drawing.Size(58, 17);
            this.radioButtonTCP.TabIndex = 0;
            this.radioButtonTCP.TabStop = true;
            this.radioButtonTCP.Text = "TCP/IP";
            this.radioButtonTCP.UseVisualStyleBackColor = true;
            this.radioButtonTCP.Visible = false;
            this.radioButtonTCP.Click += new System.EventHandler(this.radioButtonTCP_Click);
            this.radioButtonTCP.CheckedChanged += new System.EventHandler(this.radioButtonTCP_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkEditProcesingLayer);
            this.groupBox2.Controls.Add(this.checkEditTransportLayer);
            this.groupBox2.Location = new System.Drawing.Point(3, 260);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(143, 78);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Logging Level:";
            // 
            // checkEditProcesingLayer
            // 
            this.checkEditProcesingLayer.Location = new System.Drawing.Point(4, 45);
            this.checkEditProcesingLayer.Name = "checkEditProcesingLayer";
            this.checkEditProcesingLayer.Properties.Caption = "Processing Layer";
            this.checkEditProcesingLayer.Size = new System.Drawing.Size(160, 19);
            this.checkEditProcesingLayer.TabIndex = 1;
            // 
            // checkEditTransportLayer
            // 
            this.checkEditTransportLayer.Location = new System.Drawing.Point(4, 20);
            this.checkEditTransportLayer.Name = "checkEditTransportLayer";
            this.checkEditTransportLayer.Properties.Caption = "Transport Layer";
            this.checkEditTransportLayer.Size = new System.Drawing.Size(160, 19);
            this.checkEditTransportLayer.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(152, 308);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(110, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "CTIMUX Listening Port:";
            // 
            // textEditListenPort
            // 
            this.textEditListenPort.Location = new System.Drawing.Point(268, 305);
            this.textEditListenPort.Name = "textEditListenPort";
            this.textEditListenPort.Size = new System.Drawing.Size(74, 20);
            this.textEditListenPort.TabIndex = 3;
            this.textEditListenPort.Validating += new System.ComponentModel.CancelEventHandler(this.textEditListenPort_Validating);
            // 
            // pictureEditZensaza
            // 
            this.pictureEditZensaza.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureEditZensaza.EditValue = global::MUXGUI.Properties.Resources.bmp000166;
            this.pictureEditZensaza.Location = new System.Drawing.Point(12, 12);
            this.pictureEditZensaza.Name = "pictureEditZensaza";
            this.pictureEditZensaza.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.pictureEditZensaza.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditZensaza.Properties.ShowMenu = false;
            this.pictureEditZensaza.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEditZensaza.Size = new System.Drawing.Size(466, 85);
            this.pictureEditZensaza.TabIndex = 0;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(403, 485);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(322, 485);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 2;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // defaultLookAndFeelMUx
            // 
            this.defaultLookAndFeelMUx.LookAndFeel.SkinName = "Black";
            // 
            // contextMenuStripSkins
            // 
            this.contextMenuStripSkins.Name = "contextMenuStripMUX";
            this.contextMenuStripSkins.ShowCheckMargin = true;
            this.contextMenuStripSkins.ShowImageMargin = false;
            this.contextMenuStripSkins.ShowItemToolTips = false;
            this.contextMenuStripSkins.Size = new System.Drawing.Size(61, 4);
            // 
            // xtraTabControlSettings
            // 
            this.xtraTabControlSettings.Location = new System.Drawing.Point(12, 103);
            this.xtraTabControlSettings.Name = "xtraTabControlSettings";
            this.xtraTabControlSettings.SelectedTabPage = this.xtraTabPagePBXSettings;
            this.xtraTabControlSettings.Size = new System.Drawing.Size(466, 377);
            this.xtraTabControlSettings.TabIndex = 1;
            this.xtraTabControlSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPagePBXSettings,
            this.xtraTabPageEmailSettings});
            // 
            // xtraTabPagePBXSettings
            // 
            this.xtraTabPagePBXSettings.Controls.Add(this.groupBox1);
            this.xtraTabPagePBXSettings.Controls.Add(this.groupBox2);
            this.xtraTabPagePBXSettings.Controls.Add(this.labelControl3);
            this.xtraTabPagePBXSettings.Controls.Add(this.textEditListenPort);
            this.xtraTabPagePBXSettings.Name = "xtraTabPagePBXSettings";
            this.xtraTabPagePBXSettings.Size = new System.Drawing.Size(461, 352);
            this.xtraTabPagePBXSettings.Text = "PBX Settings";
            // 
            // xtraTabPageEmailSettings
            // 
            this.xtraTabPageEmailSettings.Controls.Add(this.groupBoxEmailNotificationSettings);
            this.xtraTabPageEmailSettings.Controls.Add(this.groupBoxEmailServerSettings);
            this.xtraTabPageEmailSettings.Name = "xtraTabPageEmailSettings";
            this.xtraTabPageEmailSettings.Size = new System.Drawing.Size(461, 352);
            this.xtraTabPageEmailSettings.Text = "Email Settings";
            // 
            // groupBoxEmailNotificationSettings
            // 
            this.groupBoxEmailNotificationSettings.Controls.Add(this.labelControlSourceEmailAddress);
            this.groupBoxEmailNotificationSettings.Controls.Add(this.textEditSourceEmailAddress);
            this.groupBoxEmailNotificationSettings.Controls.Add(this.textEditDestinationEmailAddress);
            this.groupBoxEmailNotificationSettings.Controls.Add(this.labelControlDestinationEmailAddress);
            this.groupBoxEmailNotificationSettings.Location = new System.Drawing.Point(3, 135);
            this.groupBoxEmailNotificationSettings.Name = "groupBoxEmailNotificationSettings";
            this.groupBoxEmailNotificationSettings.Size = new System.Drawing.Size(455, 78);
            this.groupBoxEmailNotificationSettings.TabIndex = 16;
            this.groupBoxEmailNotificationSettings.TabStop = false;
            this.groupBoxEmailNotificationSettings.Text = "Email Notification Settings";
            // 
            // labelControlSourceEmailAddress
            // 
            this.labelControlSourceEmailAddress.Location = new System.Drawing.Point(6, 20);
            this.labelControlSourceEmailAddress.Name = "labelControlSourceEmailAddress";
            this.labelControlSourceEmailAddress.Size = new System.Drawing.Size(109, 13);
            this.labelControlSourceEmailAddress.TabIndex = 10;
            this.labelControlSourceEmailAddress.Text = "Source Email Address: ";
            // 
            // textEditSourceEmailAddress
            // 
            this.textEditSourceEmailAddress.Location = new System.Drawing.Point(142, 17);
            this.textEditSourceEmailAddress.Name = "textEditSourceEmailAddress";
            this.textEditSourceEmailAddress.Size = new System.Drawing.Size(307, 20);
            this.textEditSourceEmailAddress.TabIndex = 11;
            this.textEditSourceEmailAddress.Validating += new System.ComponentModel.CancelEventHandler(this.textEditSourceEmailAddress_Validating);
            // 
            // textEditDestinationEmailAddress
            // 
            this.textEditDestinationEmailAddress.Location = new System.Drawing.Point(142, 43);
            this.textEditDestinationEmailAddress.Name = "textEditDestinationEmailAddress";
            this.textEditDestinationEmailAddress.Size = new System.Drawing.Size(307, 20);
            this.textEditDestinationEmailAddress.TabIndex = 13;
            this.textEditDestinationEmailAddress.Validating += new System.ComponentModel.CancelEventHandler(this.textEditDestinationEmailAddress_Validating);
            // 
            // labelControlDestinationEmailAddress
            // 
            this.labelControlDestinationEmailAddress.Location = new System.Drawing.Point(6, 46);
            this.labelControlDestinationEmailAddress.Name = "labelControlDestinationEmailAddress";
            this.labelControlDestinationEmailAddress.Size = new System.Drawing.Size(130, 13);
            this.labelControlDestinationEmailAddress.TabIndex = 12;
            this.labelControlDestinationEmailAddress.Text = "Destination Email Address: ";
            // 
            // groupBoxEmailServerSettings
            // 
            this.groupBoxEmailServerSettings.Controls.Add(this.labelControlEmailServer);
            this.groupBoxEmailServerSettings.Controls.Add(this.checkEditEmailUseAuth);
            this.groupBoxEmailServerSettings.Controls.Add(this.labelControlMailServerPort);
            this.groupBoxEmailServerSettings.Controls.Add(this.checkEditEmailUseSSL);
            this.groupBoxEmailServerSettings.Controls.Add(this.textEditEmailServerPort);
            this.groupBoxEmailServerSettings.Controls.Add(this.simpleButtonTestConnection);
            this.groupBoxEmailServerSettings.Controls.Add(this.textEditEmailServer);
            this.groupBoxEmailServerSettings.Controls.Add(this.labelControlEmailUsername);
            this.groupBoxEmailServerSettings.Controls.Add(this.textEditEmailUsername);
            this.groupBoxEmailServerSettings.Controls.Add(this.labelControlEmailPassword);
            this.groupBoxEmailServerSettings.Controls.Add(this.textEditEmailPassword);
            this.groupBoxEmailServerSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxEmailServerSettings.Name = "groupBoxEmailServerSettings";
            this.groupBoxEmailServerSettings.Size = new System.Drawing.Size(455, 126);
            this.groupBoxEmailServerSettings.TabIndex = 15;
            this.groupBoxEmailServerSettings.TabStop = false;
            this.groupBoxEmailServerSettings.Text = "Email Server Settings";
            // 
            // labelControlEmailServer
            // 
            this.labelControlEmailServer.Location = new System.Drawing.Point(6, 20);
            this.labelControlEmailServer.Name = "labelControlEmailServer";
            this.labelControlEmailServer.Size = new System.Drawing.Size(66, 13);
            this.labelControlEmailServer.TabIndex = 0;
            this.labelControlEmailServer.Text = "Email Server: ";
            // 
            // checkEditEmailUseAuth
            // 
            this.checkEditEmailUseAuth.Location = new System.Drawing.Point(6, 95);
            this.checkEditEmailUseAuth.Name = "checkEditEmailUseAuth";
            this.checkEditEmailUseAuth.Properties.Caption = "Server Requires Authentication";
            this.checkEditEmailUseAuth.Size = new System.Drawing.Size(443, 19);
            this.checkEditEmailUseAuth.TabIndex = 14;
            this.checkEditEmailUseAuth.CheckedChanged += new System.EventHandler(this.checkEditEmailUseAuth_CheckedChanged);
            // 
            // labelControlMailServerPort
            // 
            this.labelControlMailServerPort.Location = new System.Drawing.Point(350, 20);
            this.labelControlMailServerPort.Name = "labelControlMailServerPort";
            this.labelControlMailServerPort.Size = new System.Drawing.Size(27, 13);
            this.labelControlMailServerPort.TabIndex = 2;
            this.labelControlMailServerPort.Text = "Port: ";
            // 
            // checkEditEmailUseSSL
            // 
            this.checkEditEmailUseSSL.Location = new System.Drawing.Point(350, 43);
            this.checkEditEmailUseSSL.Name = "checkEditEmailUseSSL";
            this.checkEditEmailUseSSL.Properties.Caption = "Use SSL";
            this.checkEditEmailUseSSL.Size = new System.Drawing.Size(99, 19);
            this.checkEditEmailUseSSL.TabIndex = 6;
            this.checkEditEmailUseSSL.CheckedChanged += new System.EventHandler(this.checkEditEmailUseSSL_CheckedChanged);
            // 
            // textEditEmailServerPort
            // 
            this.textEditEmailServerPort.Location = new System.Drawing.Point(383, 17);
            this.textEditEmailServerPort.Name = "textEditEmailServerPort";
            this.textEditEmailServerPort.Size = new System.Drawing.Size(66, 20);
            this.textEditEmailServerPort.TabIndex = 3;
            this.textEditEmailServerPort.Validating += new System.ComponentModel.CancelEventHandler(this.textEditEmailServerPort_Validating);
            // 
            // simpleButtonTestConnection
            // 
            this.simpleButtonTestConnection.Location = new System.Drawing.Point(350, 69);
            this.simpleButtonTestConnection.Name = "simpleButtonTestConnection";
            this.simpleButtonTestConnection.Size = new System.Drawing.Size(99, 20);
            this.simpleButtonTestConnection.TabIndex = 9;
            this.simpleButtonTestConnection.Text = "Test Connection";
            this.simpleButtonTestConnection.Click += new System.EventHandler(this.simpleButtonTestConnection_Click);
            // 
            // textEditEmailServer
            // 
            this.textEditEmailServer.Location = new System.Drawing.Point(78, 17);
            this.textEditEmailServer.Name = "textEditEmailServer";
            this.textEditEmailServer.Size = new System.Drawing.Size(266, 20);
            this.textEditEmailServer.TabIndex = 1;
            this.textEditEmailServer.Validating += new System.ComponentModel.CancelEventHandler(this.textEditEmailServer_Validating);
            // 
            // labelControlEmailUsername
            // 
            this.labelControlEmailUsername.Location = new System.Drawing.Point(6, 46);
            this.labelControlEmailUsername.Name = "labelControlEmailUsername";
            this.labelControlEmailUsername.Size = new System.Drawing.Size(55, 13);
            this.labelControlEmailUsername.TabIndex = 4;
            this.labelControlEmailUsername.Text = "Username: ";
            // 
            // textEditEmailUsername
            // 
            this.textEditEmailUsername.Location = new System.Drawing.Point(78, 43);
            this.textEditEmailUsername.Name = "textEditEmailUsername";
            this.textEditEmailUsername.Size = new System.Drawing.Size(266, 20);
            this.textEditEmailUsername.TabIndex = 5;
            this.textEditEmailUsername.Validating += new System.ComponentModel.CancelEventHandler(this.textEditEmailUsername_Validating);
            // 
            // labelControlEmailPassword
            // 
            this.labelControlEmailPassword.Location = new System.Drawing.Point(6, 72);
            this.labelControlEmailPassword.Name = "labelControlEmailPassword";
            this.labelControlEmailPassword.Size = new System.Drawing.Size(53, 13);
            this.labelControlEmailPassword.TabIndex = 7;
            this.labelControlEmailPassword.Text = "Password: ";
            // 
            // textEditEmailPassword
            // 
            this.textEditEmailPassword.Location = new System.Drawing.Point(78, 69);
            this.textEditEmailPassword.Name = "textEditEmailPassword";
            this.textEditEmailPassword.Properties.UseSystemPasswordChar = true;
            this.textEditEmailPassword.Size = new System.Drawing.Size(266, 20);
            this.textEditEmailPassword.TabIndex = 8;
            this.textEditEmailPassword.Validating += new System.ComponentModel.CancelEventHandler(this.textEditEmailPassword_Validating);
            // 
            // FormMUXGUI
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(490, 520);
            this.ContextMenuStrip = this.contextMenuStripSkins;
            this.Controls.Add(this.xtraTabControlSettings);
            this.Controls.Add(this.pictureEditZensaza);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMUXGUI";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CTIMUX Configuration";
            this.Load += new System.EventHandler(this.FormMUXGUI_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMUXGUI_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMUXGUI_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPPort.Properties)).EndInit();
            this.contextMenuStripMUX.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxFailoverPBX.ResumeLayout(false);
            this.groupBoxFailoverPBX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCTILinkPassword2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPPortCTILink2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPPort2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFailoverTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPIP2.Properties)).EndInit();
            this.groupBoxMasterPBX.ResumeLayout(false);
            this.groupBoxMasterPBX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCTILinkPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTCPPortCTILink.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProcesingLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTransportLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditListenPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditZensaza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSettings)).EndInit();
            this.xtraTabControlSettings.ResumeLayout(false);
            this.xtraTabPagePBXSettings.ResumeLayout(false);
            this.xtraTabPagePBXSettings.PerformLayout();
            this.xtraTabPageEmailSettings.ResumeLayout(false);
            this.groupBoxEmailNotificationSettings.ResumeLayout(false);
            this.groupBoxEmailNotificationSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSourceEmailAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDestinationEmailAddress.Properties)).EndInit();
            this.groupBoxEmailServerSettings.ResumeLayout(false);
            this.groupBoxEmailServerSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEmailUseAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEmailUseSSL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailPassword.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit pictureEditZensaza;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditTCPIP;
        private DevExpress.XtraEditors.TextEdit textEditTCPPort;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.NotifyIcon notifyIconMUX;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonTCP;
        private System.Windows.Forms.RadioButton radioButtonUSB;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.CheckEdit checkEditProcesingLayer;
        private DevExpress.XtraEditors.CheckEdit checkEditTransportLayer;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditListenPort;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMUX;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeelMUx;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSkins;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSettings;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePBXSettings;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEmailSettings;
        private DevExpress.XtraEditors.TextEdit textEditEmailServer;
        private DevExpress.XtraEditors.TextEdit textEditEmailServerPort;
        private DevExpress.XtraEditors.LabelControl labelControlEmailServer;
        private DevExpress.XtraEditors.LabelControl labelControlMailServerPort;
        private DevExpress.XtraEditors.TextEdit textEditEmailPassword;
        private DevExpress.XtraEditors.LabelControl labelControlEmailPassword;
        private DevExpress.XtraEditors.TextEdit textEditEmailUsername;
        private DevExpress.XtraEditors.LabelControl labelControlEmailUsername;
        private DevExpress.XtraEditors.TextEdit textEditDestinationEmailAddress;
        private DevExpress.XtraEditors.LabelControl labelControlDestinationEmailAddress;
        private DevExpress.XtraEditors.TextEdit textEditSourceEmailAddress;
        private DevExpress.XtraEditors.LabelControl labelControlSourceEmailAddress;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTestConnection;
        private DevExpress.XtraEditors.CheckEdit checkEditEmailUseSSL;
        private DevExpress.XtraEditors.TextEdit textEditTCPIP2;
        private DevExpress.XtraEditors.TextEdit textEditTCPPort2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControlTCPPort2;
        private DevExpress.XtraEditors.CheckEdit checkEditEmailUseAuth;
        private DevExpress.XtraEditors.LabelControl labelControlFailoverTimeoutUnit;
        private DevExpress.XtraEditors.TextEdit textEditFailoverTimeout;
        private DevExpress.XtraEditors.LabelControl labelControlFailoverTimeout;
        private DevExpress.XtraEditors.TextEdit textEditTCPPortCTILink;
        private DevExpress.XtraEditors.LabelControl labelControlCTILinkPort;
        private System.Windows.Forms.GroupBox groupBoxMasterPBX;
        private System.Windows.Forms.GroupBox groupBoxFailoverPBX;
        private DevExpress.XtraEditors.TextEdit textEditTCPPortCTILink2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.GroupBox groupBoxEmailServerSettings;
        private System.Windows.Forms.GroupBox groupBoxEmailNotificationSettings;
        private DevExpress.XtraEditors.TextEdit textEditCTILinkPassword;
        private DevExpress.XtraEditors.LabelControl labelControlCTILinkPassword;
        private DevExpress.XtraEditors.TextEdit textEditCTILinkPassword2;
        private DevExpress.XtraEditors.LabelControl labelControlCTILinkPassword2;
    }
}

namespace MUXGUI
{
    partial class About
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.memoEditVersion = new DevExpress.XtraEditors.MemoEdit();
            this.textBoxCopyright = new System.Windows.Forms.TextBox();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.textBoxBuildInfo = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.labelAuthKey = new System.Windows.Forms.Label();
            this.textBoxLicenceDetails = new System.Windows.Forms.TextBox();
            this.textBoxAuthKey = new System.Windows.Forms.TextBox();
            this.simpleButtonChangeLicence = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEditZensaza = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditVersion.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditZensaza.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoEditVersion
            // 
            this.memoEditVersion.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.memoEditVersion.EditValue = "CTIMUX\r\nversion 0.1";
            this.memoEditVersion.Location = new System.Drawing.Point(12, 93);
            this.memoEditVersion.Name = "memoEditVersion";
            this.memoEditVersion.Properties.AllowFocused = false;
            this.memoEditVersion.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.memoEditVersion.Properties.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.memoEditVersion.Properties.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.memoEditVersion.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEditVersion.Properties.Appearance.Options.UseBackColor = true;
            this.memoEditVersion.Properties.Appearance.Options.UseBorderColor = true;
            this.memoEditVersion.Properties.Appearance.Options.UseFont = true;
            this.memoEditVersion.Properties.Appearance.Options.UseTextOptions = true;
            this.memoEditVersion.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.memoEditVersion.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.memoEditVersion.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEditVersion.Properties.ReadOnly = true;
            this.memoEditVersion.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEditVersion.Size = new System.Drawing.Size(316, 64);
            this.memoEditVersion.TabIndex = 11;
            this.memoEditVersion.TabStop = false;
            // 
            // textBoxCopyright
            // 
            this.textBoxCopyright.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxCopyright.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCopyright.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCopyright.Location = new System.Drawing.Point(10, 305);
            this.textBoxCopyright.Multiline = true;
            this.textBoxCopyright.Name = "textBoxCopyright";
            this.textBoxCopyright.ReadOnly = true;
            this.textBoxCopyright.Size = new System.Drawing.Size(316, 43);
            this.textBoxCopyright.TabIndex = 10;
            this.textBoxCopyright.TabStop = false;
            this.textBoxCopyright.Text = "Copyright 2009 - 2013\r\nSample Telecom Company\r\nALL RIGHTS RESERVED";
            this.textBoxCopyright.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOK.Appearance.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Appearance.Options.UseForeColor = true;
            this.buttonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(253, 436);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(11, 446);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(87, 13);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.vendor.example";
            this.linkLabel1.UseWaitCursor = true;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // textBoxBuildInfo
            // 
            this.textBoxBuildInfo.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxBuildInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBuildInfo.Location = new System.Drawing.Point(14, 357);
            this.textBoxBuildInfo.Multiline = true;
            this.textBoxBuildInfo.Name = "textBoxBuildInfo";
            this.textBoxBuildInfo.ReadOnly = true;
            this.textBoxBuildInfo.Size = new System.Drawing.Size(316, 58);
            this.textBoxBuildInfo.TabIndex = 12;
            this.textBoxBuildInfo.TabStop = false;
            this.textBoxBuildInfo.Text = "Build Information";
            this.textBoxBuildInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.simpleButtonCopy);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelAuthKey);
            this.groupBox1.Controls.Add(this.textBoxLicenceDetails);
            this.groupBox1.Controls.Add(this.textBoxAuthKey);
            this.groupBox1.Controls.Add(this.simpleButtonChangeLicence);
            this.groupBox1.Location = new System.Drawing.Point(12, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 136);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Current License Status";
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.simpleButtonCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.simpleButtonCopy.Appearance.Options.UseForeColor = true;
            this.simpleButtonCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.simpleButtonCopy.Location = new System.Drawing.Point(104, 108);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(123, 23);
            this.simpleButtonCopy.TabIndex = 1;
            this.simpleButtonCopy.Text = "Copy to clipboard";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "License Details";
            // 
            // labelAuthKey
            // 
            this.labelAuthKey.AutoSize = true;
            this.labelAuthKey.Location = new System.Drawing.Point(6, 23);
            this.labelAuthKey.Name = "labelAuthKey";
            this.labelAuthKey.Size = new System.Drawing.Size(92, 13);
            this.labelAuthKey.TabIndex = 1;
            this.labelAuthKey.Text = "Authorization Key";
            // 
            // textBoxLicenceDetails
            // 
            this.textBoxLicenceDetails.Location = new System.Drawing.Point(104, 43);
            this.textBoxLicenceDetails.Multiline = true;
            this.textBoxLicenceDetails.Name = "textBoxLicenceDetails";
            this.textBoxLicenceDetails.ReadOnly = true;
            this.textBoxLicenceDetails.Size = new System.Drawing.Size(208, 55);
            this.textBoxLicenceDetails.TabIndex = 0;
            // 
            // textBoxAuthKey
            // 
            this.textBoxAuthKey.Location = new System.Drawing.Point(104, 20);
            this.textBoxAuthKey.Name = "textBoxAuthKey";
            this.textBoxAuthKey.ReadOnly = true;
            this.textBoxAuthKey.Size = new System.Drawing.Size(208, 21);
            this.textBoxAuthKey.TabIndex = 0;
            // 
            // simpleButtonChangeLicence
            // 
            this.simpleButtonChangeLicence.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.simpleButtonChangeLicence.Appearance.ForeColor = System.Drawing.Color.Black;
            this.simpleButtonChangeLicence.Appearance.Options.UseForeColor = true;
            this.simpleButtonChangeLicence.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.simpleButtonChangeLicence.Location = new System.Drawing.Point(233, 108);
            this.simpleButtonChangeLicence.Name = "simpleButtonChangeLicence";
            this.simpleButtonChangeLicence.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonChangeLicence.TabIndex = 2;
            this.simpleButtonChangeLicence.Text = "Change ...";
            this.simpleButtonChangeLicence.Click += new System.EventHandler(this.simpleButtonChangeLicence_Click);
            // 
            // pictureEditZensaza
            // 
            this.pictureEditZensaza.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureEditZensaza.EditValue = global::MUXGUI.Properties.Resources.bmp000166;
            this.pictureEditZensaza.Location = new System.Drawing.Point(12, 2);
            this.pictureEditZensaza.Name = "pictureEditZensaza";
            this.pictureEditZensaza.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.pictureEditZensaza.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditZensaza.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEditZensaza.Size = new System.Drawing.Size(316, 85);
            this.pictureEditZensaza.TabIndex = 14;
            // 
            // About
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 479);
            this.Controls.Add(this.pictureEditZensaza);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxBuildInfo);
            this.Controls.Add(this.memoEditVersion);
            this.Controls.Add(this.textBoxCopyright);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.linkLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.Load += new System.EventHandler(this.AboutServer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditVersion.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditZensaza.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.MemoEdit memoEditVersion;
        private System.Windows.Forms.TextBox textBoxCopyright;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox textBoxBuildInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelAuthKey;
        private System.Windows.Forms.TextBox textBoxLicenceDetails;
        private System.Windows.Forms.TextBox textBoxAuthKey;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChangeLicence;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.PictureEdit pictureEditZensaza;
    }
}

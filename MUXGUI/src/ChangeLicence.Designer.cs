namespace MUXGUI
{
    partial class ChangeLicence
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAuthKey = new System.Windows.Forms.Label();
            this.textBoxAuthKey = new System.Windows.Forms.TextBox();
            this.textBoxLicenceKey = new System.Windows.Forms.TextBox();
            this.labelLicenceKey = new System.Windows.Forms.Label();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelAuthKey
            // 
            this.labelAuthKey.AutoSize = true;
            this.labelAuthKey.Location = new System.Drawing.Point(3, 15);
            this.labelAuthKey.Name = "labelAuthKey";
            this.labelAuthKey.Size = new System.Drawing.Size(92, 13);
            this.labelAuthKey.TabIndex = 3;
            this.labelAuthKey.Text = "Authorization Key";
            // 
            // textBoxAuthKey
            // 
            this.textBoxAuthKey.Location = new System.Drawing.Point(101, 12);
            this.textBoxAuthKey.Name = "textBoxAuthKey";
            this.textBoxAuthKey.ReadOnly = true;
            this.textBoxAuthKey.Size = new System.Drawing.Size(273, 21);
            this.textBoxAuthKey.TabIndex = 2;
            // 
            // textBoxLicenceKey
            // 
            this.textBoxLicenceKey.Location = new System.Drawing.Point(101, 43);
            this.textBoxLicenceKey.Name = "textBoxLicenceKey";
            this.textBoxLicenceKey.Size = new System.Drawing.Size(273, 21);
            this.textBoxLicenceKey.TabIndex = 1;
            // 
            // labelLicenceKey
            // 
            this.labelLicenceKey.AutoSize = true;
            this.labelLicenceKey.Location = new System.Drawing.Point(3, 46);
            this.labelLicenceKey.Name = "labelLicenceKey";
            this.labelLicenceKey.Size = new System.Drawing.Size(63, 13);
            this.labelLicenceKey.TabIndex = 3;
            this.labelLicenceKey.Text = "License Key";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOK.Appearance.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Appearance.Options.UseForeColor = true;
            this.buttonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonOK.Location = new System.Drawing.Point(299, 93);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "Validate";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // ChangeLicence
            // 
            this.ClientSize = new System.Drawing.Size(386, 128);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelLicenceKey);
            this.Controls.Add(this.textBoxLicenceKey);
            this.Controls.Add(this.labelAuthKey);
            this.Controls.Add(this.textBoxAuthKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeLicence";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change License";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelAuthKey;
        private System.Windows.Forms.Label labelLicenceKey;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        public System.Windows.Forms.TextBox textBoxAuthKey;
        public System.Windows.Forms.TextBox textBoxLicenceKey;
    }
}

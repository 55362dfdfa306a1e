/*
 * Shows a fixed-size dialog whose Validate button closes it with an OK result, letting callers
 * read its two public key text boxes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MUXGUI
{
    public partial class ChangeLicence : DevExpress.XtraEditors.XtraForm
    {
        public ChangeLicence()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}

using System;
using System.IO;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using IMUXService; 
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Threading;
using Licensing;

namespace MUXGUI
{
    /// <summary>
    /// Signature for LicenseStateEvent; the args carry a LicenseState value and an integer, which
    /// this form passes as LICENSECHANGED and 0.
    /// </summary>
    public delegate void LicenseChanged(object sender, LicenseEventArgs args);

    public partial class About : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Raised only after a new key passes verification and has been written; it is null when
        /// nobody subscribes, so the raise site checks it first.
        /// </summary>
        public event LicenseChanged LicenseStateEvent;

        /// <summary>
        /// Holds the multi-line product and version text last shown in memoEditVersion;
        /// ClearControlsText empties it and SetControlsText rebuilds it.
        /// </summary>
        string version;

        public About()
        {
            InitializeComponent();
            // Registers a link over the whole text whose LinkData is the text itself;
            // linkLabel1_Click reads LinkData from Links[0] and passes it to Process.Start.
            string linkText = "www.vendor.example";
            linkLabel1.Links.Add(0, linkText.Length, linkText);
        }

        private void linkLabel1_Click(object sender, System.EventArgs e)
        {
            // When Process.Start gets an address string rather than a program path, the shell
            // opens it with its default handler, such as the browser.
            System.Diagnostics.Process.Start(linkLabel1.Links[0].LinkData.ToString());
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        public void AddToLogInfo()
        {
        }

        private void ClearControlsText()
        {
            // Wipes the designer's placeholder texts so only values computed by SetControlsText
            // appear; the authorization key box is not cleared here because LoadLicensing
            // overwrites it.
            version = String.Empty;
            memoEditVersion.Text = String.Empty;
            textBoxCopyright.Text = String.Empty;
            textBoxBuildInfo.Text = String.Empty;
            textBoxLicenceDetails.Text = String.Empty;
        }

        public void SetControlsText()
        {
            System.Reflection.Assembly assm = System.Reflection.Assembly.GetExecutingAssembly();
            Attribute attr = Attribute.GetCustomAttribute(assm, typeof(System.Reflection.AssemblyProductAttribute));
            System.Reflection.AssemblyProductAttribute productAttribute = attr as System.Reflection.AssemblyProductAttribute;

            attr = Attribute.GetCustomAttribute(assm, typeof(System.Reflection.AssemblyFileVersionAttribute));
            System.Reflection.AssemblyFileVersionAttribute fileVersionAttr = attr as System.Reflection.AssemblyFileVersionAttribute;
            version = String.Format("{0}\r\n{1} {2}\r\n{3}{4}",
                                        productAttribute.Product,
                                        "Assembly version:",
                                        assm.GetName().Version.ToString(),
                                        "File version: ",
                                        fileVersionAttr.Version);
            memoEditVersion.Text = version;

            attr = Attribute.GetCustomAttribute(assm, typeof(System.Reflection.AssemblyCopyrightAttribute));
            System.Reflection.AssemblyCopyrightAttribute copyrightAttr = attr as System.Reflection.AssemblyCopyrightAttribute;
            attr = Attribute.GetCustomAttribute(assm, typeof(System.Reflection.AssemblyCompanyAttribute));
            System.Reflection.AssemblyCompanyAttribute companyAttr = attr as System.Reflection.AssemblyCompanyAttribute;
            textBoxCopyright.Text = String.Format("{0}\r\n{1}\r\n {2}",
                                                  copyrightAttr.Copyright,
                                                  companyAttr.Company,
                                                  "All Rights Reserved.");
            // A missing AssemblyBuildInfoAttribute leaves buildInfoAttr null; the exception this
            // causes is caught, so the box shows the reason and the load goes on.
            try
            {
                attr = Attribute.GetCustomAttribute(assm, typeof(AssemblyBuildInfoAttribute));
                AssemblyBuildInfoAttribute buildInfoAttr = attr as AssemblyBuildInfoAttribute;
                textBoxBuildInfo.Text = String.Format("BuildNo: {0}\r\n Date: {1}\r\n BuildMachine {2}\r\n",
                                                  buildInfoAttr.BuildNo, 
                                                  buildInfoAttr.BuildTime, 
                                                  buildInfoAttr.BuildMachine);
            }
            catch (Exception ex)
            {
                textBoxBuildInfo.Text = String.Format("{0} {1}", "Cannot get build information:", ex.Message); 
            }

            // Runs last, so the license fields are filled after the static texts.
            LoadLicensing();
        }

        private void AboutServer_Load(object sender, System.EventArgs e)
        {
            this.buttonOK.Focus();
            // The borderless read-only boxes get the form's BackColor so they blend into the
            // dialog.
            this.textBoxCopyright.BackColor = this.BackColor;
            this.memoEditVersion.BackColor = this.BackColor;
            this.textBoxBuildInfo.BackColor = this.BackColor;

            ClearControlsText();

            SetControlsText();
        }

        private void LoadLicensing()
        {
            Licensing.LicenseNET licence = new Licensing.LicenseNET();

            try
            {
                // Verification failures are swallowed; AuthKey, LicDescription and LicPorts are
                // shown in whatever state the check left them.
                licence.VerifyLicense();
            }
            catch (Exception )
            {
            }

            textBoxAuthKey.Text = licence.AuthKey;

            // Example: description "Trial" with 10 ports shows "Trial" and then "10 Maximum
            // Clients Connections".
            textBoxLicenceDetails.Text = String.Format("{0}\r\n{1} Maximum Clients Connections",
                                                        licence.LicDescription,
                                                        licence.LicPorts);
        }

        private void SetupLicenceDetails(int agents, int managers)
        {
        }

        private void LoadDefaultLicenceValues()
        {
        }

        private void simpleButtonChangeLicence_Click(object sender, System.EventArgs e)
        {
            ChangeLicence changeLicence = new ChangeLicence();
            // The dialog opens at this form's position, pre-filled with the displayed key; the
            // local authKey keeps that key for verification.
            changeLicence.Location = this.Location;
            string authKey = textBoxAuthKey.Text;
            changeLicence.textBoxAuthKey.Text = authKey;

            if (DialogResult.OK == changeLicence.ShowDialog(this))
            {
                try
                {
                    String sLicKey = changeLicence.textBoxLicenceKey.Text;

                    Licensing.verify_result licResultX = new Licensing.verify_result(0, 0, 0, 0);
                    Licensing.LicenseNET LNET = new Licensing.LicenseNET();

                    // Keys of 8 characters or fewer skip VerifyLicX, so they are judged by the
                    // zero-filled result created above.
                    if (sLicKey.Length > 8)
                    {
                        try
                        {
                            // Dashes and spaces are stripped before verification; for example
                            // "AB-CD EF" becomes "ABCDEF".
                            authKey = authKey.Replace("-", "");
                            authKey = authKey.Replace(" ", "");
                            licResultX = LNET.VerifyLicX(sLicKey, authKey); 
                        }
                        catch (Exception )
                        {
                            // This text is only interim: execution goes on to the IsValid check
                            // with whatever licResultX holds.
                            textBoxLicenceDetails.Text = "Invalid License";
                        }
                    }

                    int LicType = 0; 
                    // The managers field selects the outcome. An invalid result or the -1 and -2
                    // values return here without writing the key. 1234 and 1235 set the full or
                    // trial text with the port count. Any other valid value leaves the details
                    // text unchanged, and the key is still written.
                    if (licResultX.IsValid == false)
                    {
                        textBoxLicenceDetails.Text = "Invalid License";
                        return;
                    }
                    else if (licResultX.managers == -1)
                    {
                        textBoxLicenceDetails.Text = "Trial License Expired";
                        LicType = -1;
                        return;
                    }
                    else if (licResultX.managers == -2)
                    {
                        textBoxLicenceDetails.Text = "Trial License Expired (Date was changed back)";
                        LicType = -2;
                        return;
                    }
                    else if (licResultX.managers == 1234)
                    {
                        textBoxLicenceDetails.Text = String.Format("Full License\r\n{0} Maximum Clients Connections", 
                                                                    licResultX.ports);
                        LicType = 2;
                    }
                    else if (licResultX.managers == 1235)
                    {
                        textBoxLicenceDetails.Text = String.Format("Trial License\r\n{0} Maximum Clients Connections",
                                                                    licResultX.ports);
                        LicType = 1;
                    }
 
                    // Reached only for a valid result that did not return above; the key is
                    // persisted before listeners are notified.
                    LNET.WriteLicense(sLicKey);
                    if (this.LicenseStateEvent != null)
                    {
                        this.LicenseStateEvent(this, new LicenseEventArgs(LicenseState.LICENSECHANGED, 0));
                    }
                    // In the trial branch the license is verified again so the shown description
                    // comes from the newly written key; the port count comes from the earlier
                    // VerifyLicX result.
                    if (LicType == 1)
                    {
                        try
                        {
                            LNET.VerifyLicense();
                        }
                        catch (Exception)
                        {
                        }
                        textBoxLicenceDetails.Text = String.Format("{0}\r\n{1} Maximum Clients Connections",
                                                        LNET.LicDescription, licResultX.ports);
                    }
                }
                catch (System.ArgumentException)
                {
                    // Any ArgumentException from reading, verifying or writing the key ends here
                    // and replaces the details text.
                    textBoxLicenceDetails.Text = "Invalid License Key!!!";
                }
            }
        }

        /// <summary>
        /// Runs on the STA thread started by simpleButtonCopy_Click. A param that is not a string
        /// is ignored. If the first SetText throws, a second attempt asks for Unicode text
        /// explicitly, and a second failure is dropped. Clipboard.SetText throws on null or empty
        /// text, so an empty key leaves the clipboard as it was.
        /// </summary>
        void SetClipboard(object param)
        {
            try
            {
                if (param != null && param is string)
                {
                    string data = param as string;
                    Clipboard.SetText(data);
                }
            } catch (Exception) 
            {
                try
                {
                    string data = (param as string);
                    Clipboard.SetText(data, TextDataFormat.UnicodeText);
                } catch (Exception)
                {
                }
            }           
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // Clipboard calls need a single-threaded apartment, so a new STA thread is started
            // with the key text; it is not joined, so the click returns at once.
            Thread thread = new Thread(SetClipboard);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start(textBoxAuthKey.Text);
        }

    }
}

/*
 * Runs the tray-based settings window for a CTIMUX service. It reads connection, logging and email
 * parameters from the remote IMUXServer into the editors and into Properties.Settings, and on OK
 * sends them back as a string dictionary and saves them locally. Closing only hides the window
 * unless Exit was chosen, so the form lives behind the tray icon, whose menu starts and stops the
 * multiplexer and opens Settings and About. Service notifications reach OnMUxInfo through Invoke,
 * which changes the tray icon, balloon and tooltip. While the service is unreachable or quitting,
 * a 15-second timer polls until it answers, then resubscribes and reloads the configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace MUXGUI
{
    /// <summary>
    /// Main form for CTIMUX GUI.
    /// </summary>
    public partial class FormMUXGUI : XtraForm, IMUXService.IMUXHandler
    {
        /// <summary>
        /// Specifies the about form
        /// </summary>
        About about = null;
        /// <summary>
        /// Specifies the server status timer
        /// </summary>
        System.Timers.Timer serverStatusTimer = new System.Timers.Timer();
        /// <summary>
        /// Specifies the last skin item checked
        /// </summary>
        ToolStripMenuItem lastItemSkinChecked = null;

        /// <summary>
        /// Specifies the muxInfo delegate
        /// </summary>
        MUXGUIInfo muxInfo;
        /// <summary>
        /// Specifies the remote_server for the Provided interface
        /// </summary>
        IMUXService.IMUXServer remote_server;
        /// <summary>
        /// Specifies the remote_Helper for the provided interface
        /// </summary>
        IMUXService.RemoteHelper remote_helper;
        /// <summary>
        /// Specifies the currrent connection type
        /// </summary>
        IMUXService.ConnectionType connType = IMUXService.ConnectionType.CONNTYPE_TCPIP;
        /// <summary>
        /// Specifies if the form shall close or not
        /// </summary>
        bool shallClose = false;
        /// <summary>
        /// Specifies the delegate used to poll and load the configuration from the service
        /// </summary>
        LoadConfigHandler loadCfg;
        
        /// <summary>
        /// Mirrors checkEditEmailUseSSL through its CheckedChanged handler and becomes
        /// SmtpClient.EnableSsl when a test message is sent.
        /// </summary>
        bool useSSL = false;
        /// <summary>
        /// Mirrors checkEditEmailUseAuth. It starts true and changes only when that check box's
        /// CheckedChanged fires, and it decides whether the test send carries a NetworkCredential
        /// or none.
        /// </summary>
        bool useAuth = true;
        /// <summary>
        /// Created on the first test send and reused after that. The email timer sets it back to
        /// null, so the test after a timeout builds a fresh client with its own SendCompleted
        /// subscription.
        /// </summary>
        SmtpClient emailClient;
        /// <summary>
        /// Guards a test send: restarted at 20 seconds with each send and stopped by SendCompleted.
        /// If it elapses first, it cancels the pending send.
        /// </summary>
        System.Timers.Timer emailStatusTimer = new System.Timers.Timer();
        /// <summary>
        /// The last message handled by OnMUxInfo. The balloon and tooltip change only when a new
        /// message differs from it, so a repeated notification only swaps the icon.
        /// </summary>
        string lastMsg = String.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="server">The MUX Provided interface</param>
        public FormMUXGUI(IMUXService.IMUXServer server)
        {
            // Must run first, because every later statement and handler uses the controls and the
            // components container it creates.
            InitializeComponent();

            // The server reference is kept even when the service is unreachable. Calls on it are
            // wrapped in try blocks, and a failure is reported as the service not being started.
            remote_server = server;
            // The helper is given this form as its IMUXHandler. Its callback methods, not the
            // form's, are what get subscribed to the server's events below.
            remote_helper = new IMUXService.RemoteHelper(this);
            
            // muxInfo and loadCfg are delegates so that code on other threads can pass them to
            // Invoke and have OnMUxInfo and LoadConfig run on the form's thread.
            this.muxInfo += new MUXGUIInfo(OnMUxInfo);
            this.loadCfg += new LoadConfigHandler(LoadConfig);

            // The timer stays stopped unless subscribing fails here or the service later reports
            // that it is quitting.
            serverStatusTimer.Stop();
            // Elapsed on a System.Timers.Timer with no SynchronizingObject runs on a thread-pool
            // thread, so the handler reaches the UI only through Invoke.
            serverStatusTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnFireServerStatusTimer);
            // 15000 ms, so an unreachable service is polled every 15 seconds.
            serverStatusTimer.Interval = 15000;

            // Subscribing is the first remote call made. If it throws, OnFireServerStatusTimer
            // retries the same two subscriptions once IsMUXStarted answers true.
            try
            {
                remote_server.PbxConnectionEvent += new IMUXService.PbxConnectionEventHandler(remote_helper.PbxConnectionEventCallback);
                remote_server.MUXInfoEvent += new IMUXService.MUXInfoEventHandler(remote_helper.MUXInfoEventCallback);
            }
            catch (Exception)
            {
                this.serverStatusTimer.Start();
            }
        }

        /// <summary>
        /// FormMUXGUI_Load delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMUXGUI_Load(object sender, EventArgs e)
        {
            // Builds the skin menu and applies the saved skin before any settings are loaded.
            this.InitSkinGallery();
            // Checking USB raises radioButtonUSB_CheckedChanged. That handler disables the TCP
            // editors and sets connType to USB until LoadConfig settles the real mode.
            this.radioButtonUSB.Checked = true;
            // These locally saved values are what the editors keep if LoadConfig cannot reach the
            // service. When it can, LoadConfig overwrites most of them.
            this.textEditTCPIP.Text = Properties.Settings.Default.PbxIP;
            this.textEditTCPPort.Text = Properties.Settings.Default.PbxPort;
            this.textEditTCPPortCTILink.Text = Properties.Settings.Default.CTILinkPort;
            this.textEditTCPIP2.Text = Properties.Settings.Default.PbxIP2;
            this.textEditTCPPort2.Text = Properties.Settings.Default.PbxPort2;
            this.textEditTCPPortCTILink2.Text = Properties.Settings.Default.CTILinkPort2;
            this.textEditListenPort.Text = Properties.Settings.Default.ListenPort;
            this.textEditFailoverTimeout.Text = Properties.Settings.Default.FailoverTimeout;
            this.textEditCTILinkPassword.Text = Properties.Settings.Default.CTILinkPassword;
            this.textEditCTILinkPassword2.Text = Properties.Settings.Default.CTILinkPassword2;
            // Must run before LoadEmailSettings. LoadConfig writes the email values it receives
            // only into Properties.Settings, and LoadEmailSettings then copies them into the email
            // editors.
            LoadConfig();
            LoadEmailSettings();
        }

        /// <summary>
        /// Loads the CTIMUX configuration from service
        /// </summary>
        private void LoadConfig()
        {
            // Clearing both buttons first makes the Checked = true below a real change. The
            // matching CheckedChanged handler therefore runs even if that button was already
            // checked.
            this.radioButtonUSB.Checked = false;
            this.radioButtonTCP.Checked = false;

            // Filled by the service through the ref call. Every key read below must be present: a
            // missing key throws KeyNotFoundException, and the catch skips the remaining
            // assignments and the Save.
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            try
            {
                remote_server.GetConnectionParameters(ref parameters);
                // Reset before the mode test; each branch sets it again to match the mode it
                // chose.
                Properties.Settings.Default.UseUsb = false;
                // The exact string "USB:PC" marks USB mode, the same string GetConnectionString
                // sends back. Any other string is parsed as host and port separated by a colon.
                if (parameters["connection_string"] == "USB:PC")
                {

                    // These toggles can raise both buttons' CheckedChanged handlers. connType is
                    // assigned explicitly afterwards, so the result does not depend on which
                    // handler ran last.
                    this.radioButtonTCP.Checked = false;
                    this.radioButtonUSB.Checked = true;

                    // In USB mode every master, failover and CTI link editor is disabled, which
                    // also makes their Validating handlers return early.
                    textEditTCPIP.Enabled = false;
                    textEditTCPPort.Enabled = false;
                    textEditTCPPortCTILink.Enabled = false;
                    textEditTCPIP2.Enabled = false;
                    textEditTCPPort2.Enabled = false;
                    textEditTCPPortCTILink2.Enabled = false;
                    textEditFailoverTimeout.Enabled = false;
                    textEditCTILinkPassword.Enabled = false;
                    textEditCTILinkPassword2.Enabled = false;

                    connType = IMUXService.ConnectionType.CONNTYPE_USB;
                    Properties.Settings.Default.UseUsb = true;

                }
                else
                {
                    this.radioButtonTCP.Checked = true;
                    this.radioButtonUSB.Checked = false;

                    textEditTCPIP.Enabled = true;
                    textEditTCPPort.Enabled = true;
                    textEditTCPPortCTILink.Enabled = true;
                    textEditTCPIP2.Enabled = true;
                    textEditTCPPort2.Enabled = true;
                    textEditTCPPortCTILink2.Enabled = true;
                    textEditFailoverTimeout.Enabled = true;
                    textEditCTILinkPassword.Enabled = true;
                    textEditCTILinkPassword2.Enabled = true;

                    string cs = parameters["connection_string"];
                    string[] elems = cs.Split(':');
                    if (elems.Length > 1)
                    {

                        Properties.Settings.Default.PbxIP = textEditTCPIP.Text = string.IsNullOrEmpty(elems[0]) ? "0.0.0.0" : elems[0];
                        Properties.Settings.Default.PbxPort = textEditTCPPort.Text = string.IsNullOrEmpty(elems[1]) ? "0" : elems[1];

                    }
                    else
                    {
                        Properties.Settings.Default.PbxIP = textEditTCPIP.Text = "0.0.0.0";
                        Properties.Settings.Default.PbxPort = textEditTCPPort.Text = "0";
                    }
                    // The CTI link port is not among the keys read here. The setting takes
                    // whatever the editor already holds, from FormMUXGUI_Load or an earlier load.
                    Properties.Settings.Default.CTILinkPort = textEditTCPPortCTILink.Text;
                    Properties.Settings.Default.CTILinkPassword = textEditCTILinkPassword.Text = parameters["ctilink_password"];

                    // The failover address is parsed the same way as the master one. A missing
                    // connection_string2 key throws and ends the load in the catch.
                    string cs2 = parameters["connection_string2"];
                    string[] elems2 = cs2.Split(':');
                    if (elems2.Length > 1)
                    {

                        Properties.Settings.Default.PbxIP2 = textEditTCPIP2.Text = string.IsNullOrEmpty(elems2[0]) ? "0.0.0.0" : elems2[0];
                        Properties.Settings.Default.PbxPort2 = textEditTCPPort2.Text = string.IsNullOrEmpty(elems2[1]) ? "0" : elems2[1];

                    }
                    else
                    {
                        Properties.Settings.Default.PbxIP2 = textEditTCPIP2.Text = "0.0.0.0";
                        Properties.Settings.Default.PbxPort2 = textEditTCPPort2.Text = "0";
                    }
                    // As for the master, the failover CTI link port comes from its editor rather
                    // than from the parameters.
                    Properties.Settings.Default.CTILinkPort2 = textEditTCPPortCTILink2.Text;
                    // The timeout text is taken as sent; it is range-checked only when the user
                    // leaves the edited field.
                    Properties.Settings.Default.FailoverTimeout = textEditFailoverTimeout.Text = parameters["failover_timeout"];
                    Properties.Settings.Default.CTILinkPassword2 = textEditCTILinkPassword2.Text = parameters["ctilink_password2"];

                    connType = IMUXService.ConnectionType.CONNTYPE_TCPIP;
                    Properties.Settings.Default.UseUsb = false;

                }
                // Unlike the address keys, these are read in both modes.
                Properties.Settings.Default.ListenPort = textEditListenPort.Text = parameters["listen_port"];
                // Convert.ToBoolean accepts "True" and "False" in any letter case, which is what
                // bool.ToString produces in simpleButtonOK_Click. Any other text throws
                // FormatException and lands in the catch.
                Properties.Settings.Default.LogTransport = checkEditTransportLayer.Checked = Convert.ToBoolean(parameters["log_transport"]);
                Properties.Settings.Default.LogProcesing = checkEditProcesingLayer.Checked = Convert.ToBoolean(parameters["log_procesing"]);

                // The email values go only into Properties.Settings here. LoadEmailSettings copies
                // them into the editors when it runs afterwards.
                Properties.Settings.Default.EmailMailServer = parameters["email_mailserveraddr"];
                Properties.Settings.Default.EmailMailServerPort = parameters["email_mailserverport"];
                Properties.Settings.Default.EmailUserName = parameters["email_username"];
                Properties.Settings.Default.EmailPassword = parameters["email_password"];
                Properties.Settings.Default.EmailSrcAddress = parameters["email_srcaddress"];
                Properties.Settings.Default.EmailDstAddress = parameters["email_dstaddress"];
                // Setting these check boxes raises their CheckedChanged handlers when the value
                // changes, which updates useSSL and useAuth.
                Properties.Settings.Default.EmailUseSSL = checkEditEmailUseSSL.Checked = Convert.ToBoolean(parameters["email_usessl"]);
                Properties.Settings.Default.EmailUseAuth = checkEditEmailUseAuth.Checked = Convert.ToBoolean(parameters["email_useauth"]);

                // Persists everything received, so a later start without the service shows the
                // last known configuration.
                Properties.Settings.Default.Save();

                // Start is offered in the tray menu only when the multiplexer is not already
                // running.
                if (remote_server.IsMUXStarted())
                {
                    startToolStripMenuItem.Enabled = false;
                }
                else
                {
                    startToolStripMenuItem.Enabled = true;
                }

            }
            catch (Exception)
            {
                // Reached on any failure: a null or unreachable server, a missing key or a bad
                // boolean. The form is left in TCP mode with whatever values the editors already
                // held, and nothing is saved.
                this.radioButtonTCP.Checked = true;
            }
        }

        /// <summary>
        /// Copies the saved email settings into the email tab. It reads only Properties.Settings,
        /// so the caller decides whether those hold service values or the user's last saved ones.
        /// </summary>
        private void LoadEmailSettings()
        {
            textEditEmailServer.Text = Properties.Settings.Default.EmailMailServer;
            textEditEmailServerPort.Text = Properties.Settings.Default.EmailMailServerPort;
            textEditEmailUsername.Text = Properties.Settings.Default.EmailUserName;
            textEditEmailPassword.Text = Properties.Settings.Default.EmailPassword;
            textEditSourceEmailAddress.Text = Properties.Settings.Default.EmailSrcAddress;
            textEditDestinationEmailAddress.Text = Properties.Settings.Default.EmailDstAddress;
            // Like the assignments in LoadConfig, setting Checked raises CheckedChanged when the
            // value changes, which keeps useSSL and useAuth in step.
            checkEditEmailUseSSL.Checked = Properties.Settings.Default.EmailUseSSL;
            checkEditEmailUseAuth.Checked = Properties.Settings.Default.EmailUseAuth;            
        }

        /// <summary>
        /// Initializes skins gallery
        /// </summary>
        private void InitSkinGallery()
        {
            // Clearing first keeps items from piling up if the gallery is rebuilt.
            this.contextMenuStripSkins.Items.Clear();
            // One menu item is added per skin registered with the DevExpress SkinManager, and each
            // is wired to OnSkinClik.
            foreach (SkinContainer skinContainer in SkinManager.Default.Skins)
            {
                ToolStripMenuItem item = (this.contextMenuStripSkins.Items.Add(skinContainer.SkinName, null, new System.EventHandler(OnSkinClik)) as ToolStripMenuItem);
                // Only a skin whose name matches the saved LastSkinSet is applied and checked.
                // With no match, the skin set in InitializeComponent stays, no item is checked and
                // lastItemSkinChecked stays null.
                if (skinContainer.SkinName == Properties.Settings.Default.LastSkinSet)
                {
                    this.defaultLookAndFeelMUx.LookAndFeel.SetSkinStyle(skinContainer.SkinName);
                    lastItemSkinChecked = item;
                    item.Checked = true;
                }
            }
        }

        /// <summary>
        /// OnSkinClik delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSkinClik(Object sender, EventArgs e)
        {
            // sender is the clicked item, because InitSkinGallery wires OnSkinClik only to skin
            // menu items.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // Null until a skin has been checked, either at startup or by an earlier click.
            if (this.lastItemSkinChecked != null)
            {
                this.lastItemSkinChecked.Checked = false;
            }
            // The item text is the skin name, so it serves both as the saved key and as the
            // argument to SetSkinStyle.
            Properties.Settings.Default.LastSkinSet = item.Text;
            Properties.Settings.Default.Save();
            this.defaultLookAndFeelMUx.LookAndFeel.SetSkinStyle(item.Text);
            item.Checked = true;
            this.lastItemSkinChecked = item;
        }

        /// <summary>
        /// OnPbxConnectionEvent delegate
        /// </summary>
        /// <param name="pbx_connection_args"></param>
        public void OnPbxConnectionEvent(IMUXService.PbxConnectionEventArgs pbx_connection_args)
        {
        }

        /// <summary>
        /// OnMUXInfoEvent delegate
        /// </summary>
        /// <param name="mux_info__args"></param>
        public void OnMUXInfoEvent(IMUXService.MUXInfoEventArgs mux_info__args)
        {
            // Null only if the handler added in the constructor has been removed.
            if (this.muxInfo != null)
            {
                // Invoke blocks the calling thread until OnMUxInfo has run on the form's thread.
                // The three values are passed in the order of OnMUxInfo's parameters.
                this.Invoke(this.muxInfo, new object[] { mux_info__args.InfoType, mux_info__args.InfoMsg, mux_info__args.InfoIcon });
            }
        }

        /// <summary>
        /// simpleButtonOK_Click delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            
            // With no server, the typed values cannot be sent. The else branch reverts the editors
            // to the saved settings before the common save and hide.
            if (remote_server != null)
            {
                try
                {

                    // Applying parameters to a running multiplexer drops its clients, so the user
                    // confirms first. Answering No returns with the form still open and nothing
                    // saved.
                    if (remote_server.IsMUXStarted())
                    {
                        System.Windows.Forms.DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("The operation you selected will disconnect all the current clients. Do you want to continue?", "CTIMUX", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (dr == DialogResult.No)
                        {
                            return;
                        }
                    }
                    
                    // Keys such as connection_string, listen_port and the email_ entries are the
                    // names LoadConfig reads back, so renaming one must be done on both sides.
                    Dictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters["connection_string"] = GetConnectionString();
                    parameters["connection_string2"] = GetConnectionString2();
                    // bool.ToString gives "True" or "False", which LoadConfig turns back into a
                    // bool with Convert.ToBoolean.
                    parameters["log_transport"] = this.checkEditTransportLayer.Checked.ToString();
                    parameters["log_procesing"] = this.checkEditProcesingLayer.Checked.ToString();
                    parameters["listen_port"] = this.textEditListenPort.Text;
                    parameters["ctilink_port"] = this.textEditTCPPortCTILink.Text;
                    parameters["ctilink_port2"] = this.textEditTCPPortCTILink2.Text;
                    parameters["failover_timeout"] = this.textEditFailoverTimeout.Text;
                    parameters["ctilink_password"] = this.textEditCTILinkPassword.Text;
                    parameters["ctilink_password2"] = this.textEditCTILinkPassword2.Text;
                    parameters["email_mailserveraddr"] = this.textEditEmailServer.Text;
                    parameters["email_mailserverport"] = this.textEditEmailServerPort.Text;
                    parameters["email_username"] = this.textEditEmailUsername.Text;
                    parameters["email_password"] = this.textEditEmailPassword.Text;
                    parameters["email_srcaddress"] = this.textEditSourceEmailAddress.Text;
                    parameters["email_dstaddress"] = this.textEditDestinationEmailAddress.Text;
                    parameters["email_usessl"] = this.checkEditEmailUseSSL.Checked.ToString();
                    parameters["email_useauth"] = this.checkEditEmailUseAuth.Checked.ToString();

                    // Any exception from the service, including a closed connection, ends in the
                    // catch. The catch returns before the local settings are saved or the form is
                    // hidden.
                    remote_server.SetConnectionParameters(parameters, true);
                }
                catch
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("CTIMUX Service is not started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                    return;
                }

            }
            else
            {
                // After this call the editors hold the saved values again. The saves that follow
                // write those values back unchanged, and the user's edits are discarded.
                RestoreDefaults();
                DevExpress.XtraEditors.XtraMessageBox.Show("CTIMUX Service is not started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }

            // Reached after a successful send, or when there is no server. The local copy mirrors
            // what was sent, so a later start without the service shows it.
            Properties.Settings.Default.ListenPort = textEditListenPort.Text;
            Properties.Settings.Default.PbxIP = textEditTCPIP.Text;
            Properties.Settings.Default.PbxPort = textEditTCPPort.Text;
            Properties.Settings.Default.CTILinkPort = textEditTCPPortCTILink.Text;
            Properties.Settings.Default.PbxIP2 = textEditTCPIP2.Text;
            Properties.Settings.Default.PbxPort2 = textEditTCPPort2.Text;
            Properties.Settings.Default.CTILinkPort2 = textEditTCPPortCTILink2.Text;
            Properties.Settings.Default.LogProcesing = checkEditProcesingLayer.Checked;
            Properties.Settings.Default.LogTransport = checkEditTransportLayer.Checked;
            // The radio buttons are not read here. connType, kept up to date by their handlers and
            // by LoadConfig, decides the saved mode.
            Properties.Settings.Default.UseUsb = connType == IMUXService.ConnectionType.CONNTYPE_USB;
            Properties.Settings.Default.FailoverTimeout = textEditFailoverTimeout.Text;
            Properties.Settings.Default.CTILinkPassword = textEditCTILinkPassword.Text;
            Properties.Settings.Default.CTILinkPassword2 = textEditCTILinkPassword2.Text;
            Properties.Settings.Default.EmailMailServer = textEditEmailServer.Text;
            Properties.Settings.Default.EmailMailServerPort = textEditEmailServerPort.Text;
            Properties.Settings.Default.EmailUserName = textEditEmailUsername.Text;
            Properties.Settings.Default.EmailPassword = textEditEmailPassword.Text;
            Properties.Settings.Default.EmailSrcAddress = textEditSourceEmailAddress.Text;
            Properties.Settings.Default.EmailDstAddress = textEditDestinationEmailAddress.Text;
            Properties.Settings.Default.EmailUseSSL = checkEditEmailUseSSL.Checked;
            Properties.Settings.Default.EmailUseAuth = checkEditEmailUseAuth.Checked;
            Properties.Settings.Default.Save();
            // Hiding rather than closing keeps the form, its tray icon and its service
            // subscriptions alive.
            this.Hide();
        }

        /// <summary>
        /// Gets the PBX IP and port
        /// </summary>
        /// <returns></returns>
        private string GetConnectionString()
        {

            // Any connType other than the two handled returns null, and that null is stored as the
            // dictionary value.
            string cs = null;
            switch (connType)
            {
                case IMUXService.ConnectionType.CONNTYPE_USB:
                    // In USB mode both connection strings carry the marker that LoadConfig
                    // recognises.
                    cs = "USB:PC";
                    break;
                case IMUXService.ConnectionType.CONNTYPE_TCPIP:
                    cs = String.Format("{0}:{1}", this.textEditTCPIP.Text, this.textEditTCPPort.Text);
                    break;
            }
            return cs;
        }

        /// <summary>
        /// Gets the failover PBX IP and port
        /// </summary>
        /// <returns></returns>
        private string GetConnectionString2()
        {

            string cs = null;
            switch (connType)
            {
                case IMUXService.ConnectionType.CONNTYPE_USB:
                    cs = "USB:PC";
                    break;
                case IMUXService.ConnectionType.CONNTYPE_TCPIP:
                    // Same format as GetConnectionString, built from the failover editors.
                    cs = String.Format("{0}:{1}", this.textEditTCPIP2.Text, this.textEditTCPPort2.Text);
                    break;
            }
            return cs;
        }

        /// <summary>
        /// Restores the configuration
        /// </summary>
        private void RestoreDefaults()
        {
            // Reverts every editor to Properties.Settings, which holds the values last saved by OK
            // or by LoadConfig.
            this.textEditListenPort.Text = Properties.Settings.Default.ListenPort;
            this.textEditTCPIP.Text = Properties.Settings.Default.PbxIP;
            this.textEditTCPPort.Text = Properties.Settings.Default.PbxPort;
            this.textEditTCPPortCTILink.Text = Properties.Settings.Default.CTILinkPort;
            this.textEditTCPIP2.Text = Properties.Settings.Default.PbxIP2;
            this.textEditTCPPort2.Text = Properties.Settings.Default.PbxPort2;
            this.textEditTCPPortCTILink2.Text = Properties.Settings.Default.CTILinkPort2;
            this.textEditFailoverTimeout.Text = Properties.Settings.Default.FailoverTimeout;
            this.textEditCTILinkPassword.Text = Properties.Settings.Default.CTILinkPassword;
            this.textEditCTILinkPassword2.Text = Properties.Settings.Default.CTILinkPassword2;
            this.checkEditProcesingLayer.Checked = Properties.Settings.Default.LogProcesing;
            this.checkEditTransportLayer.Checked = Properties.Settings.Default.LogTransport;
            // Setting the buttons raises their CheckedChanged handlers, which set connType and the
            // editors' Enabled state to match the saved mode.
            if (Properties.Settings.Default.UseUsb)
            {
                this.radioButtonTCP.Checked = false;
                this.radioButtonUSB.Checked = true;
            }
            else
            {
                this.radioButtonTCP.Checked = true;
                this.radioButtonUSB.Checked = false;
            }
                // The email editors are reverted by the same routine used at load.
                LoadEmailSettings();
        }

        /// <summary>
        /// simpleButtonCancel_Click delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Reverting before hiding means the next time the form is shown, it starts from the
            // saved configuration.
            RestoreDefaults();            
            this.Hide();
           
        }

        /// <summary>
        /// notifyIconMUX_DoubleClick delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIconMUX_DoubleClick(object sender, EventArgs e)
        {
            // If hidden, the form is shown. If visible and focused, Show changes nothing. If
            // visible but not focused, Activate brings it to the front.
            if (!this.Visible)
            {
                this.Show();
            }
            else
            {
                if (this.Focused)
                {
                    this.Show();
                }
                else
                {
                    this.Activate();
                }

            }
            // An open About window is then brought forward too, so it stays above the settings
            // form.
            if (this.about != null)
            {
                if (about.Focused)
                {
                    this.about.Show();
                }
                else
                {
                    this.about.Activate();
                }
            }
        }

        /// <summary>
        /// startToolStripMenuItem_Click delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (remote_server != null)
            {
                try
                {
                    // StartMUX's result sets the menu state: disabled after a successful start,
                    // left enabled after a failed one so the user can retry.
                    if (remote_server.StartMUX())
                    {
                        this.startToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        this.startToolStripMenuItem.Enabled = true;
                    }
                }
                catch
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("CTIMUX Service is not started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("CTIMUX Service is not started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }
        }

        /// <summary>
        /// stopToolStripMenuItem_Click delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (remote_server != null)
            {
                try
                {
                    // Stopping a running multiplexer drops its clients, so the user confirms
                    // first. Answering No returns before Start is re-enabled.
                    if (remote_server.IsMUXStarted())
                    {
                        System.Windows.Forms.DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("The operation you selected will disconnect all the current clients. Do you want to continue?", "CTIMUX", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (dr == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Also called when IsMUXStarted reports false, without asking.
                    remote_server.StopMUX();
                }
                catch
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("CTIMUX Service is not started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("CTIMUX Service is not started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }
            // Start becomes available after a stop, after a failed call, and when there is no
            // server.
            this.startToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// settingsToolStripMenuItem_Click delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same show-or-activate logic as a double-click on the tray icon.
            if (!this.Visible)
            {
                this.Show();
            }
            else
            {
                if (this.Focused)
                {
                    this.Show();
                }
                else
                {
                    this.Activate();
                }

            }
            if (this.about != null)
            {
                if (about.Focused)
                {
                    this.about.Show();
                }
                else
                {
                    this.about.Activate();
                }
            }
        }

        /// <summary>
        /// exitToolStripMenuItem_Click delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Set before Close so FormMUXGUI_FormClosing lets this close go through instead of
            // hiding the form.
            this.shallClose = true;
            this.Close();
        }

        /// <summary>
        /// aboutToolStripMenuItem_Click delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one About window exists at a time; OnAboutFormClosed clears the field when it
            // closes.
            if (this.about == null)
            {
                about = new About();
                // License changes made in About are forwarded to the service through
                // OnlicenseChanged.
                about.LicenseStateEvent += new LicenseChanged(this.OnlicenseChanged);
                about.FormClosed += new FormClosedEventHandler(this.OnAboutFormClosed);
                // ShowDialog blocks here until About closes, and by then OnAboutFormClosed has
                // already reset the field.
                about.ShowDialog();
            }
            else
            {
                // Reached while about is still set, for example from a tray click while About is
                // open.
                if (about.Focused)
                {
                    this.about.Show();
                }
                else
                {
                    this.about.Activate();
                }

            }
        }

        /// <summary>
        /// OnlicenseChanged delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnlicenseChanged(Object sender, IMUXService.LicenseEventArgs args)
        {
            if (remote_server != null)
            {
                // Passes the license state chosen in About to the service.
                remote_server.SetLicense(args.LicenseStateValue);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("CTIMUX Service is not started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }
        }

        /// <summary>
        /// OnAboutFormClosed delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAboutFormClosed(Object sender, FormClosedEventArgs e)
        {
            // Clearing the field makes the next About click build a new window.
            this.about = null;
        }

        private void radioButtonTCP_Click(object sender, EventArgs e)
        {
            // A click switches to TCP mode and enables the address, port, timeout and password
            // editors directly.
            connType = IMUXService.ConnectionType.CONNTYPE_TCPIP;
            textEditTCPIP.Enabled = true;
            textEditTCPPort.Enabled = true;
            textEditTCPPortCTILink.Enabled = true;
            textEditTCPIP2.Enabled = true;
            textEditTCPPort2.Enabled = true;
            textEditTCPPortCTILink2.Enabled = true;
            textEditFailoverTimeout.Enabled = true;
            textEditCTILinkPassword.Enabled = true;
            textEditCTILinkPassword2.Enabled = true;
        }

        /// <summary>
        /// radioButtonTCP_CheckedChanged delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonTCP_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when the button becomes checked and when it becomes unchecked. The editors
            // follow Checked, but connType is set to TCPIP in either case.
            connType = IMUXService.ConnectionType.CONNTYPE_TCPIP;
            textEditTCPIP.Enabled = this.radioButtonTCP.Checked;
            textEditTCPPort.Enabled = this.radioButtonTCP.Checked;
            textEditTCPPortCTILink.Enabled = this.radioButtonTCP.Checked;
            textEditTCPIP2.Enabled = this.radioButtonTCP.Checked;
            textEditTCPPort2.Enabled = this.radioButtonTCP.Checked;
            textEditTCPPortCTILink2.Enabled = this.radioButtonTCP.Checked;
            textEditFailoverTimeout.Enabled = this.radioButtonTCP.Checked;
            textEditCTILinkPassword.Enabled = this.radioButtonTCP.Checked;
            textEditCTILinkPassword2.Enabled = this.radioButtonTCP.Checked;
        }

        /// <summary>
        /// radioButtonUSB_CheckedChanged delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonUSB_CheckedChanged(object sender, EventArgs e)
        {

            // Runs on both check and uncheck. Either way it sets USB mode and disables the TCP
            // editors.
            connType = IMUXService.ConnectionType.CONNTYPE_USB;
            textEditTCPIP.Enabled = false;
            textEditTCPPort.Enabled = false;
            textEditTCPPortCTILink.Enabled = false;
            textEditTCPIP2.Enabled = false;
            textEditTCPPort2.Enabled = false;
            textEditTCPPortCTILink2.Enabled = false;
            textEditFailoverTimeout.Enabled = false;
            textEditCTILinkPassword.Enabled = false;
            textEditCTILinkPassword2.Enabled = false;
        }

        /// <summary>
        /// FormMUXGUI_FormClosed delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMUXGUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Mono's NotifyIcon(IContainer) does not add the icon to components, so the form's
            // Dispose misses it, and its finalizer would run after the display is gone.
            notifyIconMUX.Dispose();
        }

        /// <summary>
        /// FormMUXGUI_FormClosing delegate, hides the form unless exit was requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMUXGUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless Exit set shallClose, a close from the title bar or the keyboard is cancelled
            // and the form hidden. This keeps the tray icon and the service subscriptions alive.
            if (this.shallClose == false)
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// onMUxInfo raised by muxInfo delegate
        /// </summary>
        /// <param name="infoType"></param>
        /// <param name="infoMsg"></param>
        /// <param name="infoIcon"></param>
        private void OnMUxInfo(int infoType, string infoMsg, int infoIcon)
        {
            try
            {
                // infoType 2 shows an error box, 1 updates the tray, and any other value is
                // ignored.
                if (infoType == 2)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(infoMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);

                }
                else if (infoType == 1)
                {
                    Icon icon = null;
                    // infoIcon 0 to 5 picks one of six tray icons from resources. Any other value
                    // leaves icon null, and that null is what gets assigned.
                    switch (infoIcon)
                    {
                        case 0:
                            icon = global::MUXGUI.Properties.Resources.ico00001;
                            break;
                        case 1:
                            icon = global::MUXGUI.Properties.Resources.ico00002;
                            break;
                        case 2:
                            icon = global::MUXGUI.Properties.Resources.ico00003;
                            break;
                        case 3:
                            icon = global::MUXGUI.Properties.Resources.apply_se;
                            break;
                        case 4:
                            icon = global::MUXGUI.Properties.Resources.ico00004;
                            break;
                        case 5:
                            icon = global::MUXGUI.Properties.Resources.ServerStart;
                            break;
                    }

                    notifyIconMUX.Icon = icon;
                    // The balloon and tooltip change only when the message is new.
                    if (infoMsg != lastMsg)
                    {
                        // Shows the message as a balloon with a 1000 ms timeout.
                        this.notifyIconMUX.ShowBalloonTip(1000, "CTIMUX", infoMsg, ToolTipIcon.Info);
                        try
                        {
                            // Stays empty when the message names neither Master nor Failover, so
                            // the tooltip is then cleared.
                            String elem = "";
                            if (infoMsg.Contains("Master"))
                            {
                                elem = infoMsg.Substring(infoMsg.IndexOf(',') + 2).Replace("Master", this.textEditTCPIP.Text).Replace("STATE", "Master");
                            }
                            else if (infoMsg.Contains("Failover"))
                            {
                                elem = infoMsg.Substring(infoMsg.IndexOf(',') + 2).Replace("Failover", this.textEditTCPIP2.Text).Replace("STATE", "Failover");
                            }
                            // NotifyIcon tooltip text is limited to 63 characters, so a
                            // 70-character text is cut to its first 63.
                            if(elem.Length >= 64)
                            {
                                elem = elem.Substring(0,63);
                            }
                            // Any exception while building the tooltip is swallowed, so updating
                            // lastMsg and the quit check still happen.
                            this.notifyIconMUX.Text = elem;
                        }
                        catch (Exception) { }
                    }
                    // Recorded whether or not a balloon was shown.
                    lastMsg = infoMsg;
                    // This exact message means the service is shutting down. Polling restarts so
                    // the form resubscribes when the service returns.
                    if (lastMsg == "CTIMUX Server Quiting...")
                    {
                        this.serverStatusTimer.Start();
                    }

                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// serverStatusTimer delegate fires every 15 seconds
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnFireServerStatusTimer(object source, System.Timers.ElapsedEventArgs e)
        {
            // Any failure, including a null server or a dropped connection, counts as not started,
            // and the timer keeps polling.
            bool status = false;
            try
            {
                if (remote_server.IsMUXStarted())
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
            catch (Exception)
            {
                status = false;
            }

            if (status)
            {
                // Stopped before resubscribing, so later ticks do not add further handlers.
                serverStatusTimer.Stop();
                // The same two subscriptions the constructor attempts.
                remote_server.PbxConnectionEvent += new IMUXService.PbxConnectionEventHandler(remote_helper.PbxConnectionEventCallback);
                remote_server.MUXInfoEvent += new IMUXService.MUXInfoEventHandler(remote_helper.MUXInfoEventCallback);
                if (this.loadCfg != null)
                {
                    // Invoke runs LoadConfig on the form's thread because this handler runs on a
                    // timer thread. On this path the email text editors are not refreshed from the
                    // new settings.
                    this.Invoke(this.loadCfg);
                }
            }


        }


        private void textEditTCPIP_Validating(object sender, CancelEventArgs e)
        {
            string errorMsg;
            // Disabled editors, as in USB mode, are skipped so they never hold focus with an
            // error.
            if (textEditTCPIP.Enabled == false)
            {
                return;
            }
            // Only emptiness is checked here. The regular-expression mask set in
            // InitializeComponent already limits input to four dot-separated groups of one to
            // three digits.
            if(textEditTCPIP.Text.Length == 0)
            {
                errorMsg = String.Format("Enter a valid IP address to continue.");
                textEditTCPIP.ErrorText = errorMsg;
                // Cancel keeps focus in the editor, and ErrorText shows the message beside it.
                e.Cancel = true;
            }
        }

        private void textEditTCPPort_Validating(object sender, CancelEventArgs e)
        {
            string errorMsg;
            if(textEditTCPPort.Enabled == false)
            {
                return;
            }
            // Empty text gets the same range message as a bad number.
            if(textEditTCPPort.Text.Length == 0)
            {
                 errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                textEditTCPPort.ErrorText = errorMsg;
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Convert.ToUInt16 accepts 0 to 65535. "65536" and "-1" throw
                    // OverflowException and "80a" throws FormatException; both are reported as a
                    // range error. The parsed value itself is discarded.
                    Convert.ToUInt16(textEditTCPPort.Text);

                }
                catch (FormatException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditTCPPort.ErrorText = errorMsg;
                    e.Cancel = true;
                }
                catch (OverflowException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditTCPPort.ErrorText = errorMsg;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same emptiness rule for the failover IP, skipped when the editor is disabled.
        /// </summary>
        private void textEditTCPIP2_Validating(object sender, CancelEventArgs e)
        {
            string errorMsg;
            if (textEditTCPIP2.Enabled == false)
            {
                return;
            }
            if (textEditTCPIP2.Text.Length == 0)
            {
                errorMsg = String.Format("Enter a valid IP address to continue.");
                textEditTCPIP2.ErrorText = errorMsg;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same 0 to 65535 checks for the failover PBX port.
        /// </summary>
        private void textEditTCPPort2_Validating(object sender, CancelEventArgs e)
        {
            string errorMsg;
            if (textEditTCPPort2.Enabled == false)
            {
                return;
            }
            if (textEditTCPPort2.Text.Length == 0)
            {
                errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                textEditTCPPort2.ErrorText = errorMsg;
                e.Cancel = true;
            }
            else
            {
                try
                {
                    Convert.ToUInt16(textEditTCPPort2.Text);

                }
                catch (FormatException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditTCPPort2.ErrorText = errorMsg;
                    e.Cancel = true;
                }
                catch (OverflowException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditTCPPort2.ErrorText = errorMsg;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The listen port editor is never disabled by the mode handlers, so this check applies in
        /// both modes.
        /// </summary>
        private void textEditListenPort_Validating(object sender, CancelEventArgs e)
        {
            string errorMsg;
            if(textEditListenPort.Enabled == false)
            {
                return;
            }
            if(textEditListenPort.Text.Length == 0)
            {
                errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                textEditListenPort.ErrorText = errorMsg;
                e.Cancel = true;
            }
            else
            {
                try
                {
                    Convert.ToUInt16(textEditListenPort.Text);

                }
                catch (FormatException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditListenPort.ErrorText = errorMsg;
                    e.Cancel = true;
                }
                catch (OverflowException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditListenPort.ErrorText = errorMsg;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// simpleButtonTestConnection_Click delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonTestConnection_Click(object sender, EventArgs e)
        {

            try
            {
                // MailMessage's constructor throws on an empty or malformed address, which the
                // general catch reports as "Email settings error".
                string mailFrom = textEditSourceEmailAddress.Text;
                string mailTo = textEditDestinationEmailAddress.Text;
                string subject = "Test e-mail settings";
                string message = "This is an e-mail message sent automatically by CTIMUX while testing the settings for your account.";

                MailMessage mailMessage = new MailMessage(mailFrom, mailTo, subject, message);
                if (emailClient == null)
                {
                    emailClient = new SmtpClient();
                    emailClient.SendCompleted += new SendCompletedEventHandler(emailClient_SendCompleted);
                }
                emailClient.Host = textEditEmailServer.Text;
                // An empty or non-numeric port also ends in the general catch, before anything is
                // sent.
                emailClient.Port = Convert.ToInt32(textEditEmailServerPort.Text);
                emailClient.UseDefaultCredentials = false;
                emailClient.EnableSsl = this.useSSL;
                // Without authentication, credentials left from an earlier test on the same client
                // are cleared.
                if (this.useAuth)
                {
                    emailClient.Credentials = new NetworkCredential(textEditEmailUsername.Text, textEditEmailPassword.Text);
                }
                else
                {
                    emailClient.Credentials = null;
                }
                // The 15-second SMTP timeout is shorter than the 20-second guard timer.
                emailClient.Timeout = 15000;
                emailClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                // The state "Test connection" comes back as e.UserState, which is how
                // emailClient_SendCompleted recognises this send.
                emailClient.SendAsync(mailMessage, "Test connection");
                simpleButtonTestConnection.Text = "Sending message...";
                // Disabling the button prevents a second SendAsync on the same client while one is
                // pending, which SmtpClient rejects.
                simpleButtonTestConnection.Enabled = false;
                // Stop then Start restarts the guard countdown for this send.
                emailStatusTimer.Stop();
                emailStatusTimer.Start();
                // Removed first so that repeated tests leave one handler, which runs on this
                // form's thread.
                emailStatusTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnFireEmailStatusTimer);
                emailStatusTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnFireEmailStatusTimer);
                emailStatusTimer.SynchronizingObject = this;
                // 20000 ms, five seconds longer than the SMTP timeout set above.
                emailStatusTimer.Interval = 20000;

            }
            catch (SmtpException ex)
            {
                // An SmtpException raised while starting the send shows the client's own message.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Test connection", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }
            catch (Exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Email settings error", "Test connection", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }
        }

        /// <summary>
        /// Runs on the form's thread when the 20-second timer elapses. It re-enables the button
        /// and cancels any pending send, which completes as Cancelled.
        /// </summary>
        private void OnFireEmailStatusTimer(object source, System.Timers.ElapsedEventArgs e)
        {
            // Restores the button so a new test can be started.
            simpleButtonTestConnection.Text = "Test connection";
            simpleButtonTestConnection.Enabled = true;
            if (emailClient != null)
            {
                // The cancelled send then reaches emailClient_SendCompleted, which reports it as a
                // timeout.
                emailClient.SendAsyncCancel();
            }
            emailClient = null;
        }

        private void emailClient_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Stops the guard so it does not fire after the send has already ended.
            emailStatusTimer.Stop();
            string messageAction = (string)e.UserState;
            // Only the test send's user state is handled; any other state is ignored.
            if (messageAction == "Test connection")
            {
                simpleButtonTestConnection.Text = "Test connection";
                simpleButtonTestConnection.Enabled = true;
                // Cancelled is checked before Error, so a send stopped by the guard timer is
                // reported as a timeout.
                if (e.Cancelled)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Test message send canceled. Cause: timeout.", messageAction, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                }
                else
                    if (e.Error != null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Test message sent failed.", messageAction, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Test message sent successfully.", messageAction, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                    }
            }
        }

        private void textEditEmailServer_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Same 0 to 65535 check for the SMTP port, skipped when the editor is disabled. The test
        /// send parses the port separately with Convert.ToInt32.
        /// </summary>
        private void textEditEmailServerPort_Validating(object sender, CancelEventArgs e)
        {
            string errorMsg;
            if (textEditEmailServerPort.Enabled == false)
            {
                return;
            }
            if (textEditEmailServerPort.Text.Length == 0)
            {
                errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                textEditEmailServerPort.ErrorText = errorMsg;
                e.Cancel = true;
            }
            else
            {
                try
                {
                    Convert.ToUInt16(textEditEmailServerPort.Text);

                }
                catch (FormatException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditEmailServerPort.ErrorText = errorMsg;
                    e.Cancel = true;
                }
                catch (OverflowException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditEmailServerPort.ErrorText = errorMsg;
                    e.Cancel = true;
                }
            }
        }

        private void checkEditEmailUseSSL_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the field used by the test send in step with the check box.
            this.useSSL = checkEditEmailUseSSL.Checked;
        }

        private void textEditEmailUsername_Validating(object sender, CancelEventArgs e)
        {
        }

        private void textEditEmailPassword_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// checkEditEmailUseAuth_CheckedChanged delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEditEmailUseAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the field that decides whether the test send uses credentials in step with the
            // check box.
            this.useAuth = checkEditEmailUseAuth.Checked;
        }

        private void textEditSourceEmailAddress_Validating(object sender, CancelEventArgs e)
        {
        }

        private void textEditDestinationEmailAddress_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// textEditFailoverTimeout_Validating delegate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEditFailoverTimeout_Validating(object sender, CancelEventArgs e)
        {
            // Same checks as for the ports, applied to a count of minutes: 0 to 65535, disabled
            // and skipped in USB mode.
            string errorMsg;
            if (textEditFailoverTimeout.Enabled == false)
            {
                return;
            }
            if (textEditFailoverTimeout.Text.Length == 0)
            {
                errorMsg = String.Format("Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                textEditFailoverTimeout.ErrorText = errorMsg;
                e.Cancel = true;
            }
            else
            {
                try
                {
                    Convert.ToUInt16(textEditFailoverTimeout.Text);

                }
                catch (FormatException)
                {
                    errorMsg = String.Format("Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditFailoverTimeout.ErrorText = errorMsg;
                    e.Cancel = true;
                }
                catch (OverflowException)
                {
                    errorMsg = String.Format("Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditFailoverTimeout.ErrorText = errorMsg;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same range check for the master CTI link reset port, skipped in USB mode.
        /// </summary>
        private void textEditTCPPortCTILink_Validating(object sender, CancelEventArgs e)
        {
            string errorMsg;
            if (textEditTCPPortCTILink.Enabled == false)
            {
                return;
            }
            if (textEditTCPPortCTILink.Text.Length == 0)
            {
                errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                textEditTCPPortCTILink.ErrorText = errorMsg;
                e.Cancel = true;
            }
            else
            {
                try
                {
                    Convert.ToUInt16(textEditTCPPortCTILink.Text);

                }
                catch (FormatException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditTCPPortCTILink.ErrorText = errorMsg;
                    e.Cancel = true;
                }
                catch (OverflowException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditTCPPortCTILink.ErrorText = errorMsg;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same range check for the failover CTI link reset port, skipped in USB mode.
        /// </summary>
        private void textEditTCPPortCTILink2_Validating(object sender, CancelEventArgs e)
        {
            string errorMsg;
            if (textEditTCPPortCTILink2.Enabled == false)
            {
                return;
            }
            if (textEditTCPPortCTILink2.Text.Length == 0)
            {
                errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                textEditTCPPortCTILink2.ErrorText = errorMsg;
                e.Cancel = true;
            }
            else
            {
                try
                {
                    Convert.ToUInt16(textEditTCPPortCTILink2.Text);

                }
                catch (FormatException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditTCPPortCTILink2.ErrorText = errorMsg;
                    e.Cancel = true;
                }
                catch (OverflowException)
                {
                    errorMsg = String.Format("Port Range Error. Valid range is from {0} to {1}", UInt16.MinValue, UInt16.MaxValue);
                    textEditTCPPortCTILink2.ErrorText = errorMsg;
                    e.Cancel = true;
                }
            }
        }
    }
}

/*
 * Hosts a remotely controlled service object that starts and stops a MUXExecution and alerts by
 * mail. The constructor registers a local TCP remoting channel and loads settings from an XML
 * config file. Start publishes this object and creates the executor, whose static events feed
 * OnPBXInfo and OnPBXEmailInfo. Remote clients then drive it through StartMUX, StopMUX and
 * SetConnectionParameters, which share the connection and mail fields; Start and StartMUX parse
 * the host:port strings again each time. OnPBXInfo forwards notices to remote subscribers without
 * waiting. OnPBXEmailInfo turns status changes into mails sent by SendEmail under a lock, and a
 * timer cancels any send still pending after 20 seconds.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Timers;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Collections;
using System.Net.Mail;

namespace MUXService
{
	/// <summary>
	/// Start publishes this one instance, so remote callers reach it through proxies, and Dispose
	/// releases the channel it registered.
	/// </summary>
	public class MUXServer:MarshalByRefObject, IMUXService.IMUXServer, IDisposable
	{
        private Thread server_thread;
        
        /// <summary>
        /// Created in the constructor by RegisterRemotingChannels and removed by
        /// UnregisterChannels.
        /// </summary>
        private TcpChannel chan;
        /// <summary>
        /// Non-null while this object is published; Stop checks it to decide whether to disconnect.
        /// </summary>
        private ObjRef serverObjRef;

        private IMUXService.PbxConnectionEventHandler pbxconnectionevent;
        private IMUXService.MUXInfoEventHandler muxinfoevent;

		private IMUXService.PbxConnState connectionState;
		private IMUXService.LicenseState licenseState;
		private string licenseDescription;

        /// <summary>
        /// Either "host:port" for the primary link or the marker "USB:PC", which sets useUSB and
        /// makes the start calls skip parsing.
        /// </summary>
        private string connectionString;
        /// <summary>
        /// Secondary "host:port"; the default ":" splits into two empty parts, which leaves the
        /// secondary host empty and its port at -1.
        /// </summary>
        private string connectionString2;
        private bool logTransport;
        private bool logProcesing;
        private bool errorLog;
        private bool socketLog;
        private bool useUSB;
		private int listenPort;
		private int CTILinkPort;
        private int CTILinkPort2;
        /// <summary>
        /// Passed unchanged to the executor by both start calls.
        /// </summary>
        private int failoverTimeout;
        private string ctiLinkPassword;
        private string ctiLinkPassword2;

        private string emailServerAddress;
        private int emailServerPort;
        private string emailUsername;
        private string emailPassword;
        private string emailSrcAddress;
        private string emailDstAddress;
        private bool emailUseSSL;
        private bool emailUseAuth;
        /// <summary>
        /// A relative path, so it resolves against the process's working directory; Start creates
        /// the directory, and LoadConfig and SaveConfig both use this one file.
        /// </summary>
        private static string CONFIG_FILE_NAME = Path.Combine("Zensaza", "CTIMUX.config");

        /// <summary>
        /// The last message OnPBXEmailInfo received, kept so that a repeat of the same message is
        /// ignored.
        /// </summary>
        private string lastInfoMsg;

        /// <summary>
        /// The current SMTP client; SendEmail creates or reuses it and the timer callback disposes
        /// it and sets it to null.
        /// </summary>
        private SmtpClient emailClient;
        private System.Timers.Timer emailStatusTimer;
        /// <summary>
        /// Guards emailClient, which both SendEmail and the timer callback, on a thread-pool
        /// thread, configure, replace or dispose.
        /// </summary>
        private object emailLock = new object();

        /// <summary>
        /// Counts Rejected notices since the last Connected, Disconnected or Stopped notice.
        /// </summary>
        private int nRejectCount;

        /// <summary>
        /// Static, so it is shared by all instances; it is set from the executor's start results,
        /// cleared by StopMUX, ExitMUX and Stop, and reported by IsMUXStarted.
        /// </summary>
        private static bool IsAlive = false;
        private MUXExecution muxExecutor;

        private StreamWriter writer = null;
        private FileStream inputFile = null;
        
		/// <summary>
		/// Sets built-in defaults, registers the remoting channel, then overlays values from the
		/// config file; the mail timer is prepared here but not started, and only SendEmail starts
		/// it.
		/// </summary>
		public  MUXServer()
		{
            muxExecutor = null;

            connectionString = "192.168.0.101:33333";
            connectionString2 = ":";
            logTransport = false;
            logProcesing = false;
            errorLog = true;
            socketLog = false;
            useUSB = false;
			listenPort = 33334;
			CTILinkPort = 33321;
            CTILinkPort2 = 33321;
            failoverTimeout = 5;
            ctiLinkPassword = "1234";
            ctiLinkPassword2 = "1234";

            emailServerAddress = "smtp.domain.com";
            emailServerPort = 25;
            emailUsername = "username";
            emailPassword = "password";
            emailSrcAddress = "srcaddress@domanin.com";
            emailDstAddress = "dstaddress@domain.com";
            emailUseSSL = false;
            emailUseAuth = true;

            lastInfoMsg = "";

            emailClient = null;
            emailStatusTimer = new System.Timers.Timer();
            emailStatusTimer.Elapsed += new ElapsedEventHandler(OnFireEmailStatusTimer);
            // 20 seconds: OnFireEmailStatusTimer cancels any send still pending after this long.
            emailStatusTimer.Interval = 20000;

            nRejectCount = 0;

            RegisterRemotingChannels();

            try
            {
                LoadConfig();
            }
            catch (Exception ex)
            {
                // A failed load is only traced. The fields keep the values set above, and useUSB
                // stays false because the last step of LoadConfig did not run.
                Debug.Print("Can't load {0}, the defaults are used: {1}", CONFIG_FILE_NAME, ex.Message);
            }
        }

        /// <summary>
        /// Must run before the remote control calls do anything. It publishes this object under the
        /// URI "CTIMUXService" on the constructor's channel and creates the executor that StartMUX,
        /// StopMUX and the reset call need; until then StartMUX returns false.
        /// </summary>
        public void Start()
        {
            // SaveConfig writes into this directory, and WriteXml cannot create it.
            if (!Directory.Exists("Zensaza"))
            {
                Directory.CreateDirectory("Zensaza");
            }

            serverObjRef = RemotingServices.Marshal(this, "CTIMUXService");

            // When Start runs again, the old executor's handlers come off the static events first.
            // Otherwise the subscription below would add a second copy, and each notice would
            // reach OnPBXInfo and OnPBXEmailInfo twice.
            if (muxExecutor != null)
            {
                MUXExecution.pbxInfo -= new MUXService.PBXInfo(this.OnPBXInfo);
                MUXExecution.pbxEmailInfo -= new PBXEmailInfo(this.OnPBXEmailInfo);

                muxExecutor.Dispose();
                muxExecutor = null;
            }

            muxExecutor = new MUXExecution();

            MUXExecution.pbxInfo += new MUXService.PBXInfo(this.OnPBXInfo);
            MUXExecution.pbxEmailInfo += new PBXEmailInfo(this.OnPBXEmailInfo);   
                
            // These fallbacks stand when useUSB is set or the string has no colon.
            int nPort = 33333;
            string strIP = "192.168.0.101";
            if (!useUSB)
            {
                // For example, "host:4000" splits into "host" and "4000", which become strIP and
                // nPort. An empty or all-zero host keeps the fallback, and a port that is not a
                // number throws out of Start.
                string[] s = connectionString.Split(':');
                if (s.Length > 1)
                {
                    if (!string.IsNullOrEmpty(s[0]) && s[0] != "0.0.0.0")
                        strIP = s[0];

                    nPort = Convert.ToInt32(s[1]);
                }
            }

            // An empty host and port -1 describe the absence of a secondary link; with the default
            // ":" both parts are empty, so neither value changes.
            int nPort2 = -1;
            string strIP2 = "";
            if (!useUSB)
            {
                string[] s = connectionString2.Split(':');
                if (s.Length > 1)
                {
                    if (!string.IsNullOrEmpty(s[0]) && s[0] != "0.0.0.0")
                        strIP2 = s[0];

                    if (!string.IsNullOrEmpty(s[1]))
                        nPort2 = Convert.ToInt32(s[1]);
                }
            }

            // The first start uses InitExecution, whereas StartMUX uses StartExecution; the result
            // becomes the shared running flag.
            IsAlive = muxExecutor.InitExecution(useUSB, strIP, nPort, strIP2, nPort2, CTILinkPort, CTILinkPort2, failoverTimeout, ctiLinkPassword, ctiLinkPassword2, listenPort, logProcesing, logTransport, errorLog, socketLog);

        }

		/// <summary>
		/// Withdraws the published object so no further remote calls arrive, closes the executor,
		/// and writes the current fields to the config file. The channel stays registered until
		/// Dispose.
		/// </summary>
		public void  Stop()
		{

            IsAlive = false;

            if (serverObjRef != null)
            {
                RemotingServices.Disconnect(this);
                serverObjRef = null;
            }

            IsAlive = false;

            if (muxExecutor != null)
            {
                muxExecutor.CloseExecution();
            }
            
            // false writes the fields rather than defaults, so settings changed remotely are there
            // at the next load.
            SaveConfig(false);

        }

        /// <summary>
        /// The setter replaces any earlier handler rather than adding to it.
        /// </summary>
        public virtual IMUXService.PbxConnectionEventHandler PbxConnectionEvent
		{
			get
			{
				return pbxconnectionevent;
			}

			set
			{
				pbxconnectionevent = value;
			}

		}


        /// <summary>
        /// Holds the multicast delegate that OnPBXInfo walks; clients assign it whole, and
        /// OnPBXInfo removes handlers whose calls fail.
        /// </summary>
        public virtual IMUXService.MUXInfoEventHandler MUXInfoEvent
        {
            get
            {
                return muxinfoevent;
            }

            set
            {
                muxinfoevent = value;
            }

        }
        
        
		/// <summary>
		/// A null lease gives the published object an unlimited remoting lifetime, so clients can
		/// keep using it for as long as the service runs.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
        
        /// <summary>
        /// Called from ReleaseServer; the channel stops listening first and is then removed from
        /// the registered channels.
        /// </summary>
        public void UnregisterChannels()
        {
            if (chan != null)
            {
                chan.StopListening(null);
                ChannelServices.UnregisterChannel(chan);
            }
        }

        /// <summary>
        /// Builds a TCP channel on a fixed port with binary formatters in both directions. The
        /// client provider serves calls this process makes into subscriber delegates, and the
        /// server provider handles incoming calls.
        /// </summary>
        public void RegisterRemotingChannels()
        {
            Hashtable prop = null;
            BinaryServerFormatterSinkProvider srv = null;
            BinaryClientFormatterSinkProvider clt = null;

            // With this off, remote callers receive full exception details instead of a generic
            // remoting error.
            RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;
            srv = new BinaryServerFormatterSinkProvider();
            srv.TypeFilterLevel = TypeFilterLevel.Full;

            clt = new BinaryClientFormatterSinkProvider();

            prop = new Hashtable();

            prop["port"] = 50570;
            // Full type filtering is what lets subscribers hand in their event delegates, so
            // the channel takes requests from this machine only, as the GUI's channel does.
            prop["rejectRemoteRequests"] = true;
            chan = new TcpChannel(prop, clt, srv);
            // false requests no channel-level security, so the local-only flag above is what
            // limits callers.
            ChannelServices.RegisterChannel(chan, false);
        }
        
        /// <summary>
        /// Every key read here must be present; a missing key makes the indexer throw, leaving the
        /// fields assigned before it changed and nothing saved. Booleans and numbers parse the
        /// strings GetConnectionParameters produces, so its output round-trips: "True" becomes true
        /// again and "33334" the port again. Error and socket logging are not in the dictionary and
        /// keep their values.
        /// </summary>
        public virtual void SetConnectionParameters(System.Collections.Generic.Dictionary<string, string> connection_params, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRestart)
        {
            connectionString = connection_params["connection_string"];
            // Only the exact marker selects USB; any other value is parsed as host:port at the
            // next start.
            if (connectionString == "USB:PC")
            {
                useUSB = true;
            }
            else
            {
                useUSB = false;
            }
            connectionString2 = connection_params["connection_string2"];
            logTransport = Convert.ToBoolean(connection_params["log_transport"]);
            logProcesing = Convert.ToBoolean(connection_params["log_procesing"]);
            listenPort = Convert.ToInt32(connection_params["listen_port"]);
            CTILinkPort = Convert.ToInt32(connection_params["ctilink_port"]);
            CTILinkPort2 = Convert.ToInt32(connection_params["ctilink_port2"]);
            failoverTimeout = Convert.ToInt32(connection_params["failover_timeout"]);
            ctiLinkPassword = connection_params["ctilink_password"];
            ctiLinkPassword2 = connection_params["ctilink_password2"];

            emailServerAddress = connection_params["email_mailserveraddr"];
            emailServerPort = Convert.ToInt32(connection_params["email_mailserverport"]);
            emailUsername = connection_params["email_username"];
            emailPassword = connection_params["email_password"];
            emailSrcAddress = connection_params["email_srcaddress"];
            emailDstAddress = connection_params["email_dstaddress"];
            emailUseSSL = Convert.ToBoolean(connection_params["email_usessl"]);
            emailUseAuth = Convert.ToBoolean(connection_params["email_useauth"]);

            // Saved before any restart, so the file holds the new values even if the restart
            // fails.
            SaveConfig(false);

            // With bRestart false, the new values take effect only at the next StartMUX or Start.
            if (bRestart)
            {
                this.StopMUX();
                this.StartMUX();
            }
        }
        
        /// <summary>
        /// Writes the current fields into the caller's dictionary, adding or overwriting entries
        /// under the keys SetConnectionParameters reads; passwords are returned as stored.
        /// </summary>
        public virtual void GetConnectionParameters(ref System.Collections.Generic.Dictionary<string, string> connection_params)
        {
            connection_params["connection_string"] = this.connectionString;
            connection_params["connection_string2"] = this.connectionString2;
            connection_params["log_transport"] = this.logTransport.ToString();
            connection_params["log_procesing"] = this.logProcesing.ToString();
            connection_params["listen_port"] = this.listenPort.ToString();
            connection_params["ctilink_port"] = this.CTILinkPort.ToString();
            connection_params["ctilink_port2"] = this.CTILinkPort2.ToString();
            connection_params["failover_timeout"] = this.failoverTimeout.ToString();
            connection_params["ctilink_password"] = this.ctiLinkPassword;
            connection_params["ctilink_password2"] = this.ctiLinkPassword2;

            connection_params["email_mailserveraddr"] = this.emailServerAddress;
            connection_params["email_mailserverport"] = this.emailServerPort.ToString();
            connection_params["email_username"] = this.emailUsername;
            connection_params["email_password"] = this.emailPassword;
            connection_params["email_srcaddress"] = this.emailSrcAddress;
            connection_params["email_dstaddress"] = this.emailDstAddress;
            connection_params["email_usessl"] = this.emailUseSSL.ToString();
            connection_params["email_useauth"] = this.emailUseAuth.ToString();
        }


        /// <summary>
        /// Stops the executor, tells it the license changed, and starts it again through StartMUX,
        /// which parses the connection strings afresh.
        /// </summary>
        public virtual void SetLicense(IMUXService.LicenseState license)
        {

            StopMUX();

            if (muxExecutor != null)
            {
                muxExecutor.LicenseChanged();
            }
            
            StartMUX();
        }

        /// <summary>
        /// Restarts the executor that Start created, parsing the connection strings again so that
        /// changes made by SetConnectionParameters apply. With no executor it returns the current
        /// flag, which stays false until Start has run.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool StartMUX()
        {
            if (muxExecutor != null)
            {
                int nPort = 33333;
                string strIP = "192.168.0.101";
                if (!useUSB)
                {
                    string[] s = connectionString.Split(':');
                    if (s.Length > 1)
                    {
                        if (!string.IsNullOrEmpty(s[0]) && s[0] != "0.0.0.0")
                            strIP = s[0];

                        nPort = Convert.ToInt32(s[1]);
                    }
                }

                int nPort2 = -1;
                string strIP2 = "";
                if (!useUSB)
                {
                    string[] s = connectionString2.Split(':');
                    if (s.Length > 1)
                    {
                        if (!string.IsNullOrEmpty(s[0]) && s[0] != "0.0.0.0")
                            strIP2 = s[0];

                        if (!string.IsNullOrEmpty(s[1]))
                            nPort2 = Convert.ToInt32(s[1]);
                    }
                }

                // The result both sets the shared flag and is the return value.
                IsAlive = muxExecutor.StartExecution(useUSB, strIP, nPort, strIP2, nPort2, CTILinkPort, CTILinkPort2, failoverTimeout, ctiLinkPassword, ctiLinkPassword2, listenPort, logProcesing, logTransport, errorLog, socketLog);
            }
            return IsAlive;
        }

        /// <summary>
        /// Asks the executor to reset the CTI link; returns false when Start has not created an
        /// executor.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ResetCTILinkMUX()
        {
            bool res = false;
            if (muxExecutor != null)
            {
                res = muxExecutor.ResetCTILinkExecution(useUSB);
            }
                
            return res;
        }

        /// <summary>
        /// The flag is cleared before StopExecution runs, so IsMUXStarted reports stopped at once;
        /// the executor object remains, and StartMUX can start it again.
        /// </summary>
        public virtual void StopMUX()
        {
            IsAlive = false;

            if (muxExecutor != null)
            {
                muxExecutor.StopExecution();
            }
        }

        /// <summary>
        /// Like StopMUX, but it calls CloseExecution, the same call Stop makes.
        /// </summary>
        public virtual void ExitMUX()
        {
            IsAlive = false;

            if (muxExecutor != null)
            {
                muxExecutor.CloseExecution();
            }

        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsMUXStarted()
        {
            return IsAlive;
        }

        /// <summary>
        /// SendEmail and the completion handler write their status lines through here; without an
        /// executor the text is dropped.
        /// </summary>
        public virtual void LogEmailMUX(string info)
        {
            if (muxExecutor != null)
            {
                muxExecutor.LogEmailExecution(info);
            }
        }

        // configuration 

        private void LoadConfig()
        {
            // MUXSettings is a typed DataSet, and only the first row of its table is read. Each
            // null column falls back to its default, so a file with some columns missing still
            // loads. A missing file or an empty table leaves every field as it was.
            FileInfo fileConfigMux = null;
            MUXSettings muxSettings = null;

            fileConfigMux = new FileInfo(CONFIG_FILE_NAME);

            muxSettings = new MUXSettings(); 
            
            if(fileConfigMux.Exists)
            {
                // IgnoreSchema reads the data against the typed schema already in MUXSettings,
                // matching the way SaveConfig writes the file.
                muxSettings.ReadXml(CONFIG_FILE_NAME, System.Data.XmlReadMode.IgnoreSchema);

                if (muxSettings._MUXSettings.Rows.Count > 0)
                {
                    MUXSettings.MUXSettingsRow settingRow = muxSettings._MUXSettings[0];

                    if (!settingRow.IsConnectionStringNull())
                    {
                        this.connectionString = settingRow.ConnectionString;
                    }
                    else
                    {
                        this.connectionString = "192.168.0.101:33333";
                    }

                    if (!settingRow.IsConnectionString2Null())
                    {
                        this.connectionString2 = settingRow.ConnectionString2;
                    }
                    else
                    {
                        this.connectionString2 = ":";
                    }

                    if (!settingRow.IsLogTransportNull())
                    {
                        this.logTransport = settingRow.LogTransport;
                    }
                    else
                    {
                        this.logTransport = false;
                    }

                    if (!settingRow.IsLogProcessingNull())
                    {
                        this.logProcesing = settingRow.LogProcessing;
                    }
                    else
                    {
                        this.logProcesing = false;
                    }

                    if (!settingRow.IsLogSocketNull())
                    {
                        this.socketLog = settingRow.LogSocket;
                    }
                    else
                    {
                        this.socketLog = false;
                    }

                    if (!settingRow.IsLogErrorNull())
                    {
                        this.errorLog = settingRow.LogError;
                    }
                    else
                    {
                        this.errorLog = true;
                    }

                    if (!settingRow.IsListenPortNull())
                    {
                        this.listenPort = settingRow.ListenPort;
                    }
                    else
                    {
                        this.listenPort = 33334;
                    }

					 if (!settingRow.IsCTILinkPortNull())
					 {
						 this.CTILinkPort = settingRow.CTILinkPort;
					 }
					 else
					 {
						 this.CTILinkPort = 33321;
					 }
                     
                    if (!settingRow.IsCTILinkPort2Null())
                    {
                        this.CTILinkPort2 = settingRow.CTILinkPort2;
                    }
                    else
                    {
                        this.CTILinkPort2 = 33321;
                    }

                    if (!settingRow.IsFailoverTimeoutNull())
                    {
                        this.failoverTimeout = settingRow.FailoverTimeout;
                    }
                    else
                    {
                        this.failoverTimeout = 5;
                    }

                    if (!settingRow.IsCTILinkPasswordNull())
                    {
                        this.ctiLinkPassword = settingRow.CTILinkPassword;
                    }
                    else
                    {
                        this.ctiLinkPassword = "1234";
                    }

                    if (!settingRow.IsCTILinkPassword2Null())
                    {
                        this.ctiLinkPassword2 = settingRow.CTILinkPassword2;
                    }
                    else
                    {
                        this.ctiLinkPassword2 = "1234";
                    }


                    if (!settingRow.IsEmailServerAddressNull())
                    {
                        this.emailServerAddress = settingRow.EmailServerAddress;
                    }
                    else
                    {
                        this.emailServerAddress = "smtp.domain.com";
                    }

                    if (!settingRow.IsEmailServerPortNull())
                    {
                        this.emailServerPort = settingRow.EmailServerPort;
                    }
                    else
                    {
                        this.emailServerPort = 25;
                    }

                    if (!settingRow.IsEmailUsernameNull())
                    {
                        this.emailUsername = settingRow.EmailUsername;
                    }
                    else
                    {
                        this.emailUsername = "username";
                    }

                    if (!settingRow.IsEmailPasswordNull())
                    {
                        this.emailPassword = settingRow.EmailPassword;
                    }
                    else
                    {
                        this.emailPassword = "password";
                    }

                    if (!settingRow.IsEmailSrcAddressNull())
                    {
                        this.emailSrcAddress = settingRow.EmailSrcAddress;
                    }
                    else
                    {
                        this.emailSrcAddress = "srcaddress@domain.com";
                    }

                    if (!settingRow.IsEmailDstAddressNull())
                    {
                        this.emailDstAddress = settingRow.EmailDstAddress;
                    }
                    else
                    {
                        this.emailDstAddress = "dstaddress@domain.com";
                    }

                    if (!settingRow.IsEmailUseSSLNull())
                    {
                        this.emailUseSSL = settingRow.EmailUseSSL;
                    }
                    else
                    {
                        this.emailUseSSL = false;
                    }

                    if (!settingRow.IsEmailUseAuthNull())
                    {
                        this.emailUseAuth = settingRow.EmailUseAuth;
                    }
                    else
                    {
                        this.emailUseAuth = true;
                    }

                }
            }
            
            // This runs even when no file exists, deriving useUSB from whichever connection string
            // ended up set.
            if (connectionString == "USB:PC")
            {
                useUSB = true;
            }
            else
            {
                useUSB = false;
            }
        }
        
        /// <summary>
        /// Writes a fresh one-row dataset over the whole file, so the file holds only the single
        /// row LoadConfig reads. saveDefault true writes the built-in defaults instead of the
        /// fields; the calls in this class pass false.
        /// </summary>
        private void SaveConfig(bool saveDefault)
        {
            MUXSettings settings = null;            
            MUXSettings.MUXSettingsRow settingRow = null;
            
            settings = new MUXSettings();         
            settingRow = settings._MUXSettings.NewMUXSettingsRow();

            if (saveDefault)
            {
                settingRow.ConnectionString = "192.168.0.101:33333";
                settingRow.ConnectionString2 = ":";                    
                settingRow.LogTransport = false;
                settingRow.LogProcessing = false;                
                settingRow.LogSocket = false;
                settingRow.LogError = true;
                settingRow.ListenPort = 33334;
                settingRow.CTILinkPort = 33321;
                settingRow.CTILinkPort2 = 33321;
                settingRow.FailoverTimeout = 5;
                settingRow.CTILinkPassword = "1234";
                settingRow.CTILinkPassword2 = "1234";

                settingRow.EmailServerAddress = "smtp.domain.com";
                settingRow.EmailServerPort = 25;
                settingRow.EmailUsername = "username";
                settingRow.EmailPassword = "password";
                settingRow.EmailSrcAddress = "srcaddress@domain.com";
                settingRow.EmailDstAddress = "dstaddress@domain.com";
                settingRow.EmailUseSSL = false;
                settingRow.EmailUseAuth = true;
            }
            else
            {
                settingRow.ConnectionString = this.connectionString;
                settingRow.ConnectionString2 = this.connectionString2;
                settingRow.LogTransport = this.logTransport;
                settingRow.LogProcessing = this.logProcesing;
                settingRow.LogSocket = this.socketLog;
                settingRow.LogError = this.errorLog;
                settingRow.ListenPort = this.listenPort;
                settingRow.CTILinkPort = this.CTILinkPort;
                settingRow.CTILinkPort2 = this.CTILinkPort2;
                settingRow.FailoverTimeout = this.failoverTimeout;
                settingRow.CTILinkPassword = this.ctiLinkPassword;
                settingRow.CTILinkPassword2 = this.ctiLinkPassword2;

                settingRow.EmailServerAddress = this.emailServerAddress;
                settingRow.EmailServerPort = this.emailServerPort;
                settingRow.EmailUsername = this.emailUsername;
                settingRow.EmailPassword = this.emailPassword;
                settingRow.EmailSrcAddress = this.emailSrcAddress;
                settingRow.EmailDstAddress = this.emailDstAddress;
                settingRow.EmailUseSSL = this.emailUseSSL;
                settingRow.EmailUseAuth = this.emailUseAuth;
            }
            
            settings._MUXSettings.AddMUXSettingsRow(settingRow);
            // Throws if the directory is missing; Start creates it.
            settings.WriteXml(CONFIG_FILE_NAME, System.Data.XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Handler for the executor's static info event. It forwards each notice to every current
        /// subscriber of MUXInfoEvent without waiting for them, with a null sender.
        /// </summary>
        private void OnPBXInfo(int infoType, string infoMsg, int infoIcon)
		{

            int h;
            IMUXService.MUXInfoEventHandler handler;
            Delegate[] arrayDelegates = null;

            // With no subscribers the notice is dropped.
            if (muxinfoevent == null)
            {
                return;
            }

            // The invocation list is a snapshot, so handlers removed during the loop do not
            // disturb it.
            arrayDelegates = muxinfoevent.GetInvocationList();
            for (h = 0; h < arrayDelegates.Length; h++)
            {
                handler = (IMUXService.MUXInfoEventHandler)arrayDelegates[h];
                if (handler != null)
                {
                    try
                    {
                        // A subscriber that has gone away fails only in EndInvoke, and is removed there.
                        IMUXService.MUXInfoEventHandler subscriber = handler;
                        // BeginInvoke queues the call on a thread-pool thread, and the callback
                        // runs when it ends, so a slow client does not hold up the executor's
                        // thread.
                        handler.BeginInvoke(null, new IMUXService.MUXInfoEventArgs(infoType, infoMsg, infoIcon), delegate(IAsyncResult result)
                        {
                            try { subscriber.EndInvoke(result); }
                            catch (Exception) { muxinfoevent = (IMUXService.MUXInfoEventHandler)Delegate.Remove(muxinfoevent, subscriber); }
                        }, null);
                    }
                    catch (Exception)
                    {
                        // This subscriber's call could not even be started, so it is removed at
                        // once.
                        muxinfoevent = (IMUXService.MUXInfoEventHandler)Delegate.Remove(muxinfoevent, handler);
                    }
                }

            }

        
        }
        

        /// <summary>
        /// Turns status messages into alert mails. Only a change of message is acted on: the second
        /// of two identical messages in a row is ignored, so each transition sends at most one
        /// mail.
        /// </summary>
        private void OnPBXEmailInfo(int infoType, string infoMsg, int infoIcon, string pbxType)
        {
            if (lastInfoMsg != infoMsg)
            {
                lastInfoMsg = infoMsg;

                // Parses the primary host and port for the mail text. For Failover the secondary
                // string overrides them, but an empty or all-zero secondary host keeps the primary
                // host.
                int nPort = 33333;
                string strIP = "192.168.0.101";
                string[] s = connectionString.Split(':');
                if (s.Length > 1)
                {
                    if (!string.IsNullOrEmpty(s[0]) && s[0] != "0.0.0.0")
                        strIP = s[0];

                    nPort = Convert.ToInt32(s[1]);
                }

                if (pbxType == "Failover")
                {
                    s = connectionString2.Split(':');
                    if (s.Length > 1)
                    {
                        if (!string.IsNullOrEmpty(s[0]) && s[0] != "0.0.0.0")
                            strIP = s[0];

                        nPort = Convert.ToInt32(s[1]);
                    }
                }

                if (infoMsg == "Disconnected")
                {
                    nRejectCount = 0;
                    SendEmail(emailSrcAddress,
                    emailDstAddress,
                    "CTIMUX - connection lost",
                    string.Format("Disconnected from {0} PBX.\nIP: {1}\nPort: {2}", pbxType, strIP, nPort));
                }
                else if (infoMsg == "Stopped")
                {
                    nRejectCount = 0;
                    SendEmail(emailSrcAddress,
                    emailDstAddress,
                    "CTIMUX - stopped",
                    string.Format("MUX server stopped. {0} PBX info:\nIP: {1}\nPort: {2}", pbxType, strIP, nPort));
                }
                else if (infoMsg == "Rejected")
                {
                    // The count grows only across transitions. For example, Rejected gives 1, then
                    // any message other than Connected, Disconnected or Stopped comes, then
                    // Rejected gives 2, and the same again gives 3. A Rejected directly after
                    // another Rejected is skipped above and does not count.
                    nRejectCount++;
                    // From the third Rejected on, every Rejected kills the named client processes
                    // until a resetting message sets the count back to zero; failures while
                    // killing are ignored.
                    if (nRejectCount >= 3)
                    {
                        // Kill TelnetClient process
                        try
                        {
                            foreach (Process process in Process.GetProcessesByName("TelnetClient"))
                                process.Kill();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    SendEmail(emailSrcAddress,
                    emailDstAddress,
                    "CTIMUX - connection rejected",
                    string.Format("Received \"Rejected\" from {0} PBX.\nIP: {1}\nPort: {2}\nSending CTI Link Reset.",pbxType, strIP, nPort));

                    // The reset follows the mail on every Rejected, whatever the count.
                    if(muxExecutor != null) 
                    {
                        muxExecutor.ResetCTILinkExecution(useUSB);
                    }

                }
                else if(infoMsg == "Connected")
                {
                    // Connected sends no mail and only clears the rejection count.
                    nRejectCount = 0;
                }

            }
        
        }
   
        /// <summary>
        /// Opens the log file in the working directory, truncates it to zero length, and writes a
        /// header line with the local time; any exception is swallowed. FileShare.Read lets other
        /// readers open the file while it is held.
        /// </summary>
        private void CreateWritter()
        {
            try
            {
                inputFile = new FileStream("Test.log", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                inputFile.SetLength(0);
                writer = new StreamWriter(inputFile);

                DateTime currentTime = DateTime.Now;
                writer.Write(string.Format("-------------------LOG BEGIN AT {0}-------------------\r\n", currentTime));

            }
            catch (Exception)
            {
            }
        }
        	        
        /// <summary>
        /// Starts an asynchronous send and returns without waiting. emailClient_SendCompleted
        /// reports completion, and OnFireEmailStatusTimer cancels the send after 20 seconds. The
        /// lock keeps the timer from disposing the client while it is being configured.
        /// </summary>
        private void SendEmail(string from, string to, string subject, string body)
        {
            MailMessage message = null;

            Monitor.Enter(emailLock);
            try
            {
                message = new MailMessage(from, to, subject, body);
                
                // The status timer runs while a send is pending; a client that is still sending
                // refuses another send, so this one gets a client of its own.
                if (emailClient == null || emailStatusTimer.Enabled)
                {
                    Debug.Print("Begin send email");
                    emailClient = new SmtpClient();
                }
                else
                {
                    // A reused client still carries the handler from its previous send; removing
                    // it before adding keeps a single handler, so each completion is logged once.
                    emailClient.SendCompleted -= new SendCompletedEventHandler(emailClient_SendCompleted);
                }
               
                emailClient.Host = emailServerAddress;
                emailClient.Port = emailServerPort;

                emailClient.UseDefaultCredentials = false;
                emailClient.EnableSsl = emailUseSSL;

                if (emailUseAuth)
                {
                    emailClient.Credentials = new System.Net.NetworkCredential(emailUsername, emailPassword);
                }
                else
                {
                    emailClient.Credentials = null;
                }

                emailClient.Timeout = 15000;

                emailClient.SendCompleted += new SendCompletedEventHandler(emailClient_SendCompleted);
                emailClient.DeliveryMethod = SmtpDeliveryMethod.Network;

                // The subject picks the token that the completion handler reads back; each of the
                // three subjects OnPBXEmailInfo builds matches one branch.
                if(subject.Contains("connection lost"))
                {
                    emailClient.SendAsync(message, "connection lost");
                } 
                else if (subject.Contains("connection rejected"))
                {
                    emailClient.SendAsync(message, "connection rejected");
                } 
                else if (subject.Contains("stopped"))
                {
                    emailClient.SendAsync(message, "stopped");
                }
                 
                // Stop then Start restarts the 20-second countdown from this send.
                emailStatusTimer.Stop();
                emailStatusTimer.Start();

                this.LogEmailMUX(string.Format("***** Email send started...\nEmail subject:\n{0}\nEmail body:\n{1}\n", subject, body));
                
            }
            catch (SmtpException smtpEx)
            {
                // Failures to start the send, such as an address the MailMessage constructor
                // rejects, are only traced, and no completion event follows them.
                Debug.Print("Can't send email because: {0}", smtpEx.Message);
            }
            catch (Exception generalEx)
            {
                Debug.Print("Can't send email because: {0}", generalEx.Message);
            }
            finally
            {
                // Exit in finally releases the lock on every path, including the caught
                // exceptions.
                Monitor.Exit(emailLock);
            }
        }

        /// <summary>
        /// Stops the timer first, so a send that has finished is not cancelled later. Only the
        /// three known tokens are logged. A cancellation is logged as a timeout because the timer
        /// callback is this class's only caller of SendAsyncCancel.
        /// </summary>
        private void emailClient_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            emailStatusTimer.Stop();

            string userToken = (string)e.UserState;
            if (userToken == "connection lost" || userToken == "connection rejected" || userToken == "stopped")
            {
                if (e.Cancelled)
                {
                    Debug.Print("[{0}] Send canceled.", userToken);
                    LogEmailMUX(string.Format("***** [CTIMUX - {0}] Email send canceled: {1}\n",userToken,"Timeout"));
                }
                else if (e.Error != null)
                {
                    Debug.Print("[{0}] {1}", userToken, e.Error.ToString());
                    LogEmailMUX(string.Format("***** [CTIMUX - {0}] Email send error: {1}\n", userToken, "Failure sending mail"));
                }
                else
                {
                    Debug.Print("Message sent.");
                    LogEmailMUX(string.Format("***** [CTIMUX - {0}] Email send success: {1}\n", userToken, "Message sent"));
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread when a send has not completed in time, so it takes the same
        /// lock as SendEmail. It cancels the send, unhooks the handler and disposes the client, and
        /// the next SendEmail then builds a new one.
        /// </summary>
        private void OnFireEmailStatusTimer(object source, ElapsedEventArgs e)
        {
            lock (emailLock)
            {
                if (emailClient != null)
                {
                    emailClient.SendAsyncCancel();

                    emailClient.SendCompleted -= new SendCompletedEventHandler(emailClient_SendCompleted);

                    emailClient.Dispose();
                       
                    emailClient = null;
                }
            }
        }

        /// <summary>
        /// Work is done only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
                ReleaseServer();
            }
        }

        /// <summary>
        /// Sends subscribers a Disconnected notice while the channel is still registered, then
        /// unregisters the channel; the notice itself is delivered asynchronously.
        /// </summary>
        private void ReleaseServer()
        {
            OnPBXInfo((int)IMUXService.MUXInfoEventType.DISCONNECTION, "Disconnected", (int)IMUXService.MUXInfoEventIcon.ERROR);

            UnregisterChannels();
        }

		/// <summary>
		/// Releases the channel; withdrawing the published object and closing the executor are done
		/// by Stop, not here.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}

/*
 * Runs a MUXServer inside a Windows service and supplies the installer that registers that
 * service. The constructor hooks process-wide exception handlers. OnStart then builds and starts
 * the server, and OnStop stops it. Any unhandled exception, or a failure during OnStart, goes to
 * miniDump. miniDump writes a .dmp and a .log file into an ErrorDumps folder beside the
 * application, unhooks the handlers and calls Application.Exit. ProjectInstaller registers the
 * service to run as LocalSystem, to start automatically and to restart after failures.
 */
using System;
using System.ServiceProcess;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.IO;
using System.Configuration.Install;
using System.Management;


namespace MUXService
{
	#region MUXService.dll entry point interface
    public delegate void PBXInfo(int infoType, string infoMsg, int infoIcon);
    public delegate void PBXEmailInfo(int infoType, string infoMsg, int infoIcon, string pbxType);
    public delegate void CallbackEmailInfo(Int32 infoType, String infoMsg, Int32 infoIcon, String pbxType, IntPtr param);
    /// <summary>
    /// Only CallbackInfo carries the Cdecl attribute; the other delegates use the default Winapi
    /// convention when marshalled as function pointers.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CallbackInfo(Int32 infoType, String infoMsg, Int32 infoIcon, IntPtr param);
    #endregion

    #region Mini dump types
    /// <summary>
    /// Values are single-bit flags that can be combined with bitwise OR; miniDump uses only
    /// MiniDumpWithDataSegs.
    /// </summary>
    public enum MINIDUMP_TYPE : int
    {
        MiniDumpNormal = 0,
        MiniDumpWithDataSegs = 1,
        MiniDumpWithFullMemory = 2,
        MiniDumpWithHandleData = 4,
        MiniDumpFilterMemory = 8,
        MiniDumpScanMemory = 16,
        MiniDumpWithUnloadedModules = 32,
        MiniDumpWithIndirectlyReferencedMemory = 64,
        MiniDumpFilterModulePaths = 128,
        MiniDumpWithProcessThreadData = 256,
        MiniDumpWithPrivateReadWriteMemory = 512,
        MiniDumpWithoutOptionalData = 1024,
        MiniDumpWithFullMemoryInfo = 2048,
        MiniDumpWithThreadInfo = 4096,
        MiniDumpWithCodeSegs = 8192,
    }
    #endregion

    #region MUX Windows Service class
	public partial class MUXServiceWinService : ServiceBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private MUXServer muxServer;
		/// <summary>
		/// PreserveSig keeps the native BOOL as the method's return value instead of turning
		/// failures into exceptions.
		/// </summary>
		[DllImport("dbghelp.dll", EntryPoint = "MiniDumpWriteDump", CallingConvention = CallingConvention.StdCall)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		protected static extern bool MiniDumpWriteDump(
			IntPtr hProcess,
			Int32 ProcessId,
			IntPtr hFile,
			MINIDUMP_TYPE DumpType,
			ValueType ExceptionParam,
			ValueType UserStreamParam,
			ValueType CallackParam );
        /// <summary>
        /// If InitializeComponent or a handler registration throws, ok stays false and the finally
        /// block disposes the half-built component while the exception still propagates.
        /// </summary>
        public MUXServiceWinService()
		{
			// This call is required by the Windows.Forms Designer.
            bool ok = false;
            try
            {
                InitializeComponent();
                // Stays null until OnStart runs, which is why OnStop and ReleaseResources check it
                // first.
                muxServer = null;
                Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
                // Sends Windows Forms thread exceptions to OnThreadException rather than the
                // default error dialog; this mode must be set before any Windows Forms window is
                // created.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                // Exceptions on other threads still reach OnUnhandledException, where the
                // runtime terminates the process after the handler returns.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
                ok = true;
            }
            finally { if (ok==false) base.Dispose(true); }
		}

        static void Main()
        {
            // Blocks until the service stops, so it only works when the Service Control Manager
            // launches the process.
            ServiceBase.Run(new MUXServiceWinService());
        }

        public MUXServer MUX_Server
        {
            get { return muxServer; }
        }

		/// <summary>
		/// These wrappers expose the protected lifecycle methods so the service can be driven
		/// without the Service Control Manager.
		/// </summary>
		public void DebugStart(string[] args) { OnStart(args); }
		public void DebugStop() { OnStop(); }

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
        protected override void OnStart(string[] args)
		{
            try
            {
                muxServer = new MUXServer();
                muxServer.Start();
            }
            catch (Exception ex)
            {
                // Writes the dump first, which also unhooks the handlers and calls
                // Application.Exit, then rethrows so the start fails.
                miniDump(ex);
                throw new Exception(ex.Message);
            }
        }

		protected override void OnStop()
		{
			if (muxServer != null)
				muxServer.Stop();
		}

		[SecurityPermission(SecurityAction.Demand, ControlAppDomain=true)]
		protected static void OnThreadException(object sender, ThreadExceptionEventArgs threadExeptionEvent)
		{
			miniDump(threadExeptionEvent.Exception);
		}
		protected static void OnUnhandledException(object sender, UnhandledExceptionEventArgs exceptionEvent)
		{
			miniDump((Exception)exceptionEvent.ExceptionObject);           
		}
		protected static void miniDump(Exception exception)
		{
			String statusInfo = null;
            String dumpDirectory = null;
            String dumpName = null;
            String dumpFile = null;
			String logDumpFile = null;
			FileStream filestrm = null;
			FileStream filestrmLog = null;
			StreamWriter stmwrtLog = null;
			Process process = null;
			try
			{
				dumpDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorDumps") + Path.DirectorySeparatorChar;
				// Names have one-second resolution, so two failures in the same second share a
				// name, and FileMode.Create makes the later pair overwrite the earlier one.
				dumpName = dumpDirectory + System.DateTime.Now.ToString(@"yyyy-MM-dd-HH-mm-ss");
				dumpFile = dumpName + ".dmp";
				logDumpFile = dumpName + ".log";
				if (Directory.Exists(dumpDirectory) == false)
					Directory.CreateDirectory(dumpDirectory);
				filestrm = new FileStream(dumpFile, FileMode.Create);
				filestrmLog = new FileStream(logDumpFile, FileMode.Create);

				statusInfo = String.Empty;
				// The log holds only the top exception's message and stack trace; inner exceptions
				// are not written.
				statusInfo += @"Unhandled exception:" + "\n" + exception.Message + "\n" + exception.StackTrace;
				
				stmwrtLog = new StreamWriter(filestrmLog);
				stmwrtLog.Write(statusInfo);
				stmwrtLog.Flush();

				process = Process.GetCurrentProcess();
				// The raw handle stays valid because filestrm is closed only in the finally block,
				// after the native call returns.
				IntPtr handle = filestrm.SafeFileHandle.DangerousGetHandle();
				MiniDumpWriteDump(process.Handle, process.Id, handle,
					MINIDUMP_TYPE.MiniDumpWithDataSegs, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);

				// A new delegate to the same static method compares equal, so these lines remove
				// the registered handlers and a later exception will not re-enter miniDump.
				Application.ThreadException -= new ThreadExceptionEventHandler(OnThreadException);
				AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(OnUnhandledException);
				Application.Exit();
   			}
			catch (Exception ex)
			{
				// Debug.Print is compiled only in DEBUG builds, so in release builds a failure
				// here is silently swallowed.
				Debug.Print("Mini Dump exception: {0}", ex.Message);
			}
			finally
			{
				// The writer is closed before its stream; closing filestrmLog again after the
				// writer has closed it has no further effect.
				if (stmwrtLog != null) stmwrtLog.Close();
				if (filestrmLog != null) filestrmLog.Close();
				if (filestrm != null) filestrm.Close();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			// 
			// MUXServiceWinService
			// 
			CanStop = true;
			CanPauseAndContinue = true;
			AutoLog = true;
			ServiceName = "Zensaza CTIMUX";
        }
		#endregion
		#region Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				// The finally block makes sure base.Dispose runs even when MUXServer.Dispose
				// throws.
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		private void ReleaseResources()
		{
			if (muxServer != null)
			{
				muxServer.Dispose();
				// Clearing the field makes a repeated Dispose skip the server.
				muxServer = null;
			}
		}
		#endregion
	}
    #endregion

    #region ProjectInstaller for MUX Windows Service class
    /// <summary>
    /// RunInstaller(true) lets installation tools such as installutil find and run this installer.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstallerMUX;
        /// <summary>
        /// Set to restart the service after each of the first three failures with a 60,000 ms
        /// delay; the failure count resets after 86,400 seconds, that is one day.
        /// </summary>
        private InstallService.ServiceInstallerEx serviceInstallerMUX;
        private System.ComponentModel.Container components = null;

        public ProjectInstaller()
        {
            // This call is required by the Designer.
            bool ok = false;
            try
            {
                InitializeComponent();
                ok = true;
            }
            finally { if (ok==false) base.Dispose(true); }
        }

        #region Component Designer generated code
		
        /// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.serviceProcessInstallerMUX = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstallerMUX = new InstallService.ServiceInstallerEx();            

            this.serviceProcessInstallerMUX.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstallerMUX.Username = null;
            this.serviceProcessInstallerMUX.Password = null;

            this.serviceInstallerMUX.ServiceName = "Zensaza CTIMUX";
            this.serviceInstallerMUX.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.serviceInstallerMUX.StartOnInstall = true;

            this.serviceInstallerMUX.FailureActions.Add(new InstallService.FailureAction(InstallService.RecoverAction.RestartService, // First Restart the Service
                                                                    60*1000));                                                  // wait 1 min
            this.serviceInstallerMUX.FailureActions.Add(new InstallService.FailureAction(InstallService.RecoverAction.RestartService, // Then Restart the Service
                                                                    60*1000));                                                  // wait 1 min
            this.serviceInstallerMUX.FailureActions.Add(new InstallService.FailureAction(InstallService.RecoverAction.RestartService, // Then Restart the Service
                                                                    60*1000));                                                  // wait 1 min
            this.serviceInstallerMUX.FailCountResetTime = ((int)(new TimeSpan(1, 0, 0, 0).TotalSeconds));

            // ProjectInstaller
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {this.serviceProcessInstallerMUX,
																				   this.serviceInstallerMUX});
        }
        #endregion
		#region Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
			{
				if (components != null) 
					components.Dispose();
			}
			
			// Runs whether or not disposing is true, so the base installer always cleans up.
			base.Dispose(disposing);
        }
		#endregion
	}
	#endregion
}

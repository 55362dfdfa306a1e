/*
 * Wraps a native MUX library behind a designer component and relays its status and email messages
 * to two static handler delegates. InitExecution registers managed callbacks with the library and
 * then calls its Init. StartExecution, StopExecution and CloseExecution forward to the matching
 * native entry points. Dispose runs stop then close. Native messages come into OnCallbackInfo or
 * OnCallbackEmailInfo and are passed on to pbxInfo or pbxEmailInfo, which are shared by every
 * instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using IMUXService;

namespace MUXService
{
	/// <summary>
	/// Summary description for MUXExecution.
	/// </summary>
	public class MUXExecution : System.ComponentModel.Component
	{
        /// <summary>
        /// Kept in static fields so each delegate stays referenced after it is given to native
        /// code. A delegate held only by unmanaged code could be garbage collected while the
        /// library can still call through it.
        /// </summary>
        private static CallbackInfo callbackInfo;
        private static CallbackEmailInfo callbackEmailInfo;
        /// <summary>
        /// These are the subscriber hooks that the callbacks forward to. They are static, so one
        /// handler serves all instances, and assigning one replaces any earlier handler.
        /// </summary>
        public static PBXInfo pbxInfo;
        public static PBXEmailInfo pbxEmailInfo;
        private System.ComponentModel.Container components;

        [DllImport("MUXDLL.dll", EntryPoint = "Init")]
        private static extern bool Init(bool useUSB, string pbxIPAddr, int pbxPort,
            string pbxIPAddrFailover, int pbxPortFailover, int CTILinkPort, int CTILinkPortFailover, int failoverTimeout,
            string ctiLinkPassword, string ctiLinkPasswordFailover, int listenPort, bool processingLog, bool transportLog,
            bool errorLog, bool socketLog);

        [DllImport("MUXDLL.dll", EntryPoint = "Start")]
        private static extern bool Start(bool useUSB, string pbxIPAddr, int pbxPort,
            string pbxIPAddrFailover, int pbxPortFailover, int CTILinkPort, int CTILinkPortFailover, int failoverTimeout,
            string ctiLinkPassword, string ctiLinkPasswordFailover, int listenPort, bool processingLog, bool transportLog,
            bool errorLog, bool socketLog);

        [DllImport("MUXDLL.dll", EntryPoint = "ResetCTILink")]
        private static extern bool ResetCTILink(bool useUSB);

        [DllImport("MUXDLL.dll", EntryPoint = "Stop")]
        private static extern void Stop();

        [DllImport("MUXDLL.dll", EntryPoint = "Close")]
        private static extern void Close();

        /// <summary>
        /// The delegate is marshalled as a function pointer with the Cdecl convention. The lParam
        /// argument is always passed as IntPtr.Zero in this class.
        /// </summary>
        [DllImport("MUXDLL.dll", EntryPoint = "SetListener", CallingConvention = CallingConvention.Cdecl)]
        private static extern void SetListener(MulticastDelegate pCallback, IntPtr lParam);

        [DllImport("MUXDLL.dll", EntryPoint = "SetEmailListener", CallingConvention = CallingConvention.Cdecl)]
        private static extern void SetEmailListener(MulticastDelegate pCallback, IntPtr lParam);

        [DllImport("MUXDLL.dll", EntryPoint = "LicenseWasChanged")]
        private static extern void LicenseWasChanged();

        [DllImport("MUXDLL.dll", EntryPoint = "LogEmail")]
        private static extern void LogEmail(string info);

        public MUXExecution(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        public MUXExecution() : base()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            // Creating an instance with this constructor clears both static handlers, which drops
            // any handler set through an earlier instance. The container constructor leaves them
            // untouched.
            pbxInfo = null;
            pbxEmailInfo = null;
        }

        /// <summary>
        /// Passes its fifteen arguments unchanged to the native Start, in the same order, and
        /// returns its result.
        /// </summary>
        public bool StartExecution(bool useUSB, string pbxIPAddr, int pbxPort,
            string pbxIPAddrFailover, int pbxPortFailover, int CTILinkPort, int CTILinkPortFailover, int failoverTimeout,
            string ctiLinkPassword, string ctiLinkPasswordFailover, int listenPort, bool processingLog, bool transportLog,
            bool errorLog, bool socketLog)
        {
            return Start(useUSB, pbxIPAddr, pbxPort,
                pbxIPAddrFailover, pbxPortFailover, CTILinkPort, CTILinkPortFailover, failoverTimeout,
                ctiLinkPassword, ctiLinkPasswordFailover, listenPort, processingLog, transportLog,
                errorLog, socketLog);
        }

        public bool ResetCTILinkExecution(bool useUSB)
        {
            return ResetCTILink(useUSB);
        }

        public void StopExecution()
        {
            Stop();
        }

        public bool InitExecution(bool useUSB, string pbxIPAddr, int pbxPort,
            string pbxIPAddrFailover, int pbxPortFailover, int CTILinkPort, int CTILinkPortFailover, int failoverTimeout,
            string ctiLinkPassword, string ctiLinkPasswordFailover, int listenPort, bool processingLog, bool transportLog,
            bool errorLog, bool socketLog)
        {
            // Both listeners are registered before Init is called, so any message the library
            // raises during Init already has a managed target. Each call replaces the stored
            // delegate, so calling this method again rebinds both listeners.
            callbackInfo = new CallbackInfo(OnCallbackInfo);
            SetListener(callbackInfo, IntPtr.Zero);

            //Set the callback for email data
            callbackEmailInfo = new CallbackEmailInfo(OnCallbackEmailInfo);
            SetEmailListener(callbackEmailInfo, IntPtr.Zero);

            // The native Init receives the same argument list as Start. Its bool result is
            // returned as is.
            return Init(useUSB, pbxIPAddr, pbxPort,
                pbxIPAddrFailover, pbxPortFailover, CTILinkPort, CTILinkPortFailover, failoverTimeout,
                ctiLinkPassword, ctiLinkPasswordFailover, listenPort, processingLog, transportLog,
                errorLog, socketLog);
        }

        public void CloseExecution()
        {
            // Sends the quitting message through the managed relay before the library is closed,
            // so a handler set in pbxInfo receives it. The message is not sent through native
            // code.
            OnCallbackInfo(1, "CTIMUX Server Quiting...", 5, IntPtr.Zero);
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                // Debug.Print is compiled only in debug builds. In a release build, a failed Close
                // is swallowed with no record.
                Debug.Print("Can't close because: {0}", ex.Message);
            }
        }

        public void LicenseChanged()
        {
            LicenseWasChanged();
        }

        public void LogEmailExecution(string info)
        {
            LogEmail(info);

        }

        // Our Callback function from the MUX DLL interace.   The unmanaged code will call this function
        // which will in turn call the EventLog object with the needed information.
        public static void OnCallbackInfo(int infoType, string infoMsg, int infoIcon, IntPtr param)
        {
            // If no handler is set, the message is silently dropped. The param argument is not
            // used and is never forwarded.
            if (pbxInfo != null)
                pbxInfo(infoType, infoMsg, infoIcon);
        }

        // Email Callback function from the MUX DLL interace.   The unmanaged code will call this function
        // which will in turn call the EventLog object with the needed information.
        public static void OnCallbackEmailInfo(int infoType, string infoMsg, int infoIcon, string pbxType, IntPtr param)
        {
            // Works the same way as OnCallbackInfo, but also passes along the pbxType string.
            if (pbxEmailInfo != null)
                pbxEmailInfo(infoType, infoMsg, infoIcon, pbxType);
        }

        /// <summary>
        /// Stops before closing. Because it goes through CloseExecution, the quitting message is
        /// sent and any exception from the native Close is caught.
        /// </summary>
        private void StopAndClose()
        {
            StopExecution();
            CloseExecution();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block runs base.Dispose even if StopAndClose or components.Dispose
                // throws.
                try
                {
                    // call CloseExecution when disposing
                    // that way memory is cleaned up
                    StopAndClose();
                    if (components != null)
                    {
                        components.Dispose();

                    }

                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // When called from a finalizer, disposing is false. In that case no native Stop or
                // Close is made and components is not disposed.
                base.Dispose(disposing);
            }
        }
    }
}

/*
 * Starts the WinForms client. It can restart a named Windows service, then registers a TCP
 * remoting channel and gets a proxy to the IMUXServer at a fixed local address. That proxy is
 * passed to FormMUXGUI, and the channel is unregistered when the form's message loop ends.
 * remote_server and chan are static state shared by these steps, and RegisterRemotingChannels must
 * run before the proxy is requested.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using IMUXService;

namespace MUXGUI
{
    static class Program
    {
        static IMUXServer remote_server;
        static string remote_address;
        static TcpChannel chan = null;

        private static string GetRemoteServerAddress()
        {
            remote_address = string.Format("tcp://localhost:50570/CTIMUXService");
            return remote_address;
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            // A single argument is taken as a service name. A running service is stopped and
            // started again, with each wait lasting up to 10 seconds, and any error is ignored so
            // the GUI still opens.
            if (Args.Length == 1)
            {
                ServiceController ctrl = new ServiceController(Args[0]);
                try
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(10000);
                    if (ctrl.Status == ServiceControllerStatus.Running)
                    {
                        ctrl.Stop();
                        ctrl.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                    }
                    ctrl.Start();
                    ctrl.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                catch (Exception)
                {
                }
            }

            // Off makes the remoting layer pass full exception details from the server to this
            // client.
            RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;
            DevExpress.UserSkins.OfficeSkins.Register();
            DevExpress.UserSkins.BonusSkins.Register();

            DevExpress.Skins.SkinManager.EnableFormSkins();  
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            OpenMain();
            Application.Run(new FormMUXGUI(remote_server));
            UnRegisterRemotingChannels();
            remote_server = null;
        }

        private static void OpenMain()
        {
            RegisterRemotingChannels();
            try
            {
                // Activator.GetObject only builds a proxy, so a server that cannot be reached
                // shows up on the first remote call. If it throws here, remote_server stays null
                // and the form still receives null.
                remote_server = (IMUXServer)Activator.GetObject(
                typeof(IMUXServer), GetRemoteServerAddress());
            }
            catch (Exception ex)
            {
                string message = string.Format("Can't do remoting: {0}", ex.Message);
                DevExpress.XtraEditors.XtraMessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                UnRegisterRemotingChannels();
            } 
        }

        static void UnRegisterRemotingChannels()
        {
            if (chan != null)
            {
                ChannelServices.UnregisterChannel(chan);
                // chan is reset to null so a second call does nothing; this happens when
                // OpenMain's catch has already unregistered the channel before Main does.
                chan = null;
            }
        }

        static void RegisterRemotingChannels()
        {
            BinaryServerFormatterSinkProvider serverProvider =
                new BinaryServerFormatterSinkProvider();
            serverProvider.TypeFilterLevel = TypeFilterLevel.Low;
            IDictionary props = new Hashtable();
            // Port 0 lets the system pick a free listening port for incoming calls, and
            // rejectRemoteRequests limits those connections to this machine. TypeFilterLevel.Low
            // restricts which types the server sink will deserialize.
            props["port"] = 0;
            props["rejectRemoteRequests"] = true;
            BinaryClientFormatterSinkProvider clientProvider =
                                new BinaryClientFormatterSinkProvider();
            chan = new TcpChannel(props, clientProvider, serverProvider);
            ChannelServices.RegisterChannel(chan, false);
        }

    }
}

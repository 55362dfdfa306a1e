using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using IMUXService;
using MUXService;

namespace MUX.Tests
{
    /// <summary>
    /// A MUXServer as the service runs it, in a working folder of its own whose config points at
    /// a loopback PBX and a loopback SMTP server.
    /// </summary>
    public sealed class ServiceHarness : IDisposable
    {
        public const string Address = "tcp://localhost:50570/CTIMUXService";
        public readonly FakePbx Pbx = new FakePbx();
        public readonly FakeSmtp Smtp = new FakeSmtp();
        public readonly string Folder = Wait.TempFolder();
        private readonly string previousFolder = Environment.CurrentDirectory;
        public MUXServer Server;

        public ServiceHarness(string connectionString2 = ":")
        {
            Environment.CurrentDirectory = Folder;
            WriteConfig(Folder, "127.0.0.1:" + Pbx.Port, connectionString2, Smtp.Port);
        }

        public static void WriteConfig(string folder, string connectionString, string connectionString2, int smtpPort)
        {
            Directory.CreateDirectory(Path.Combine(folder, "Zensaza"));
            File.WriteAllText(Path.Combine(folder, "Zensaza", "CTIMUX.config"), string.Format(
                "<MUXSettings xmlns=\"http://tempuri.org/MUXSettings.xsd\"><MUXSettings>" +
                "<ConnectionString>{0}</ConnectionString><ConnectionString2>{1}</ConnectionString2>" +
                "<EmailServerAddress>127.0.0.1</EmailServerAddress><EmailServerPort>{2}</EmailServerPort>" +
                "<EmailUseAuth>false</EmailUseAuth></MUXSettings></MUXSettings>", connectionString, connectionString2, smtpPort));
        }

        public IMUXServer Proxy
        {
            get { return (IMUXServer)Activator.GetObject(typeof(IMUXServer), Address); }
        }

        public MUXServer Start()
        {
            Server = new MUXServer();
            Server.Start();
            return Server;
        }

        public void Stop()
        {
            if (Server != null)
            {
                Server.Stop();
                Server.Dispose();
                Server = null;
            }
        }

        public string EmailLog
        {
            get
            {
                string log = Path.Combine(Folder, "MUXEmail.log");
                return File.Exists(log) ? File.ReadAllText(log) : "";
            }
        }

        public void Dispose()
        {
            Stop();
            Pbx.Dispose();
            Smtp.Dispose();
            Environment.CurrentDirectory = previousFolder;
        }
    }

    /// <summary>
    /// The service as mono-service runs it, in a working folder of its own whose config points
    /// at a loopback PBX and a loopback SMTP server.
    /// </summary>
    public sealed class ServiceProcess : IDisposable
    {
        public readonly FakePbx Pbx = new FakePbx();
        public readonly FakeSmtp Smtp = new FakeSmtp();
        public readonly string Folder = Wait.TempFolder();
        private Process process;

        [DllImport("libc")]
        private static extern int kill(int pid, int signal);

        public ServiceProcess()
        {
            ServiceHarness.WriteConfig(Folder, "127.0.0.1:" + Pbx.Port, ":", Smtp.Port);
            Start();
        }

        public bool HasExited { get { return process.HasExited; } }

        /// <summary>
        /// Starts the service and waits until its engine has opened the link to the PBX.
        /// </summary>
        public void Start()
        {
            int accepted = Pbx.Accepted;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MUXService.exe");
            process = Process.Start(new ProcessStartInfo("mono-service", string.Format("-l:service.lock --no-daemon \"{0}\"", exe))
            {
                WorkingDirectory = Folder,
                UseShellExecute = false
            });
            Wait.Until(() => Pbx.Accepted > accepted);
            // mono-service catches SIGTERM only after OnStart has returned.
            Wait.Until(() => (Convert.ToUInt64(File.ReadAllLines("/proc/" + process.Id + "/status")
                .First(line => line.StartsWith("SigCgt:")).Substring(7).Trim(), 16) & (1UL << 14)) != 0);
        }

        /// <summary>
        /// Stops the service with SIGTERM, as a service manager does, and waits for its end.
        /// </summary>
        public bool Stop()
        {
            kill(process.Id, 15);
            return process.WaitForExit(15000);
        }

        public void Dispose()
        {
            if (!process.HasExited && !Stop())
                process.Kill();
            Pbx.Dispose();
            Smtp.Dispose();
        }
    }

    /// <summary>
    /// Joins this process to the service the way MUXGUI's Program does, and keeps what the
    /// service reports to it.
    /// </summary>
    public sealed class Subscriber : IMUXHandler
    {
        private static readonly Type Program = typeof(MUXGUI.FormMUXGUI).Assembly.GetType("MUXGUI.Program");
        private readonly List<string> messages = new List<string>();

        public static IMUXServer OpenMain()
        {
            Program.GetMethod("OpenMain", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            return Wait.Field<IMUXServer>(Program, "remote_server");
        }

        public static void UnRegisterRemotingChannels()
        {
            Program.GetMethod("UnRegisterRemotingChannels", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        public Subscriber(IMUXServer server)
        {
            server.MUXInfoEvent += new MUXInfoEventHandler(new RemoteHelper(this).MUXInfoEventCallback);
        }

        public string[] Messages
        {
            get { lock (messages) return messages.ToArray(); }
        }

        public void OnPbxConnectionEvent(PbxConnectionEventArgs pbx_connection_args)
        {
        }

        public void OnMUXInfoEvent(MUXInfoEventArgs mux_info__args)
        {
            lock (messages) messages.Add(mux_info__args.InfoMsg);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using IMUXService;

namespace MUX.Tests
{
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

        public ServiceProcess(bool start = true)
        {
            WriteConfig("<ConnectionString>127.0.0.1:" + Pbx.Port + "</ConnectionString><ConnectionString2>:</ConnectionString2>");
            if (start)
                Start();
        }

        public string ConfigFile
        {
            get { return Path.Combine(Folder, "Zensaza", "CTIMUX.config"); }
        }

        public string EmailLog
        {
            get
            {
                string log = Path.Combine(Folder, "MUXEmail.log");
                return File.Exists(log) ? File.ReadAllText(log) : "";
            }
        }

        /// <summary>
        /// Writes the config with the given fields and the loopback SMTP server.
        /// </summary>
        public void WriteConfig(string fields)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            File.WriteAllText(ConfigFile, "<MUXSettings xmlns=\"http://tempuri.org/MUXSettings.xsd\"><MUXSettings>" + fields +
                "<EmailServerAddress>127.0.0.1</EmailServerAddress><EmailServerPort>" + Smtp.Port + "</EmailServerPort>" +
                "<EmailUseAuth>false</EmailUseAuth></MUXSettings></MUXSettings>");
        }

        /// <summary>
        /// Starts the service and waits until OnStart has returned: mono-service catches SIGTERM
        /// only from then on.
        /// </summary>
        public void Start()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MUXService.exe");
            process = Process.Start(new ProcessStartInfo("mono-service", string.Format("-l:service.lock --no-daemon \"{0}\"", exe))
            {
                WorkingDirectory = Folder,
                UseShellExecute = false
            });
            Wait.Until(() => process.HasExited || (Convert.ToUInt64(File.ReadAllLines("/proc/" + process.Id + "/status")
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
    /// The remoting proxy to the service, through MUXGUI's Program and its own channel.
    /// </summary>
    public sealed class ProgramChannel : IDisposable
    {
        private static readonly Type Program = typeof(MUXGUI.FormMUXGUI).Assembly.GetType("MUXGUI.Program");
        public readonly IMUXServer Server;

        public ProgramChannel()
        {
            Program.GetMethod("OpenMain", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Server = Wait.Field<IMUXServer>(Program, "remote_server");
        }

        public Dictionary<string, string> Parameters()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            Server.GetConnectionParameters(ref parameters);
            return parameters;
        }

        public void Dispose()
        {
            Program.GetMethod("UnRegisterRemotingChannels", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    /// <summary>
    /// A MUXInfoEvent subscriber that keeps what the service reports to it.
    /// </summary>
    public sealed class Subscriber : IMUXHandler
    {
        private readonly List<string> messages = new List<string>();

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

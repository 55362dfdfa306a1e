using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using IMUXService;
using MUXService;
using Xunit;

namespace MUX.Tests
{
    public class ServiceTests
    {
        // Every key that FormMUXGUI.LoadConfig reads.
        private static readonly string[] GuiKeys = {
            "connection_string", "connection_string2", "ctilink_password", "ctilink_password2", "failover_timeout",
            "listen_port", "log_transport", "log_procesing", "email_mailserveraddr", "email_mailserverport",
            "email_username", "email_password", "email_srcaddress", "email_dstaddress", "email_usessl", "email_useauth" };

        private static Dictionary<string, string> Parameters(IMUXServer server)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            server.GetConnectionParameters(ref parameters);
            return parameters;
        }

        private static int ClosedPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void StartPublishesTheServerAndConnectsTheEngine()
        {
            using (ServiceHarness service = new ServiceHarness())
            {
                service.Start();
                Assert.True(Wait.Until(() => service.Pbx.Accepted == 1));
                Assert.True(service.Proxy.IsMUXStarted());
            }
        }

        [Fact]
        public void RemoteSettingsAreSavedRestartTheEngineAndLoadAtTheNextStart()
        {
            using (ServiceHarness service = new ServiceHarness())
            using (FakePbx other = new FakePbx())
            {
                service.Start();
                Dictionary<string, string> parameters = Parameters(service.Proxy);
                Assert.Empty(GuiKeys.Except(parameters.Keys));
                Assert.Equal("127.0.0.1:" + service.Pbx.Port, parameters["connection_string"]);

                parameters["connection_string"] = "127.0.0.1:" + other.Port;
                parameters["listen_port"] = "40000";
                parameters["ctilink_port"] = "40001";
                parameters["ctilink_port2"] = "40002";
                service.Proxy.SetConnectionParameters(parameters, true);
                Assert.True(Wait.Until(() => service.Pbx.Closed == 1 && other.Accepted == 1));
                Assert.Contains("<ListenPort>40000</ListenPort>", File.ReadAllText(Path.Combine("Zensaza", "CTIMUX.config")));

                service.Stop();
                service.Start();
                Assert.True(Wait.Until(() => other.Accepted == 2));
                parameters = Parameters(service.Proxy);
                Assert.Equal("127.0.0.1:" + other.Port, parameters["connection_string"]);
                Assert.Equal("40000", parameters["listen_port"]);
            }
        }

        [Fact]
        public void RemoteControlStopsStartsResetsAndExits()
        {
            using (ServiceHarness service = new ServiceHarness())
            {
                service.Start();
                IMUXServer proxy = service.Proxy;
                FakePbx pbx = service.Pbx;
                Assert.True(Wait.Until(() => pbx.Accepted == 1));

                proxy.StopMUX();
                Assert.False(proxy.IsMUXStarted());
                Assert.True(Wait.Until(() => pbx.Closed == 1));

                Assert.True(proxy.StartMUX());
                Assert.True(Wait.Until(() => pbx.Accepted == 2));

                Assert.True(proxy.ResetCTILinkMUX());
                Assert.True(Wait.Until(() => pbx.Closed == 2 && pbx.Accepted == 3));

                proxy.SetLicense(LicenseState.LICENSECHANGED);
                Assert.True(Wait.Until(() => pbx.Closed == 3 && pbx.Accepted == 4));
                Assert.True(proxy.IsMUXStarted());

                proxy.ExitMUX();
                Assert.False(proxy.IsMUXStarted());
                Assert.True(Wait.Until(() => pbx.Closed == 4));
            }
        }

        [Fact]
        public void EngineStatusReachesEverySubscriberInAnotherProcess()
        {
            using (ServiceProcess service = new ServiceProcess())
            {
                IMUXServer server = Subscriber.OpenMain();
                try
                {
                    Subscriber[] subscribers = { new Subscriber(server), new Subscriber(server) };
                    server.StopMUX();
                    server.StartMUX();
                    foreach (Subscriber subscriber in subscribers)
                        Assert.True(Wait.Until(() => subscriber.Messages.Contains("PBX, Master STATE: Stopped")
                            && subscriber.Messages.Contains("PBX, Master STATE: Connected")), string.Join("|", subscriber.Messages));
                }
                finally
                {
                    Subscriber.UnRegisterRemotingChannels();
                }
            }
        }

        [Fact]
        public void LostStoppedAndRejectedLinksSendMailAndRejectedResetsTheLink()
        {
            using (ServiceHarness service = new ServiceHarness())
            {
                service.Start();
                FakePbx pbx = service.Pbx;
                Assert.True(Wait.Until(() => pbx.Accepted == 1));

                pbx.CloseLinks();
                Assert.True(Wait.Until(() => service.Smtp.Mails.Length == 1));
                Assert.Contains("Subject: CTIMUX - connection lost", service.Smtp.Mails[0]);
                Assert.True(Wait.Until(() => service.EmailLog.Contains("[CTIMUX - connection lost] Email send success")));

                service.Proxy.StartMUX();
                pbx.Send("Rejected");
                Assert.True(Wait.Until(() => service.Smtp.Mails.Length == 2 && pbx.Accepted == 3));
                Assert.Contains("Subject: CTIMUX - connection rejected", service.Smtp.Mails[1]);
                Assert.True(Wait.Until(() => service.EmailLog.Contains("[CTIMUX - connection rejected] Email send success")));

                service.Proxy.StopMUX();
                Assert.True(Wait.Until(() => service.Smtp.Mails.Length == 3));
                Assert.Contains("Subject: CTIMUX - stopped", service.Smtp.Mails[2]);
            }
        }

        [Fact]
        public void ThirdRejectedInARowEndsTelnetClientAndALostLinkStartsTheCountAgain()
        {
            string folder = Wait.TempFolder();
            string telnetClient = Path.Combine(folder, "TelnetClient");
            File.Copy("/bin/sleep", telnetClient);
            using (ServiceHarness service = new ServiceHarness())
            using (Process client = Process.Start(telnetClient, "60"))
            {
                service.Start();
                FakePbx pbx = service.Pbx;
                Func<int> sent = () => service.EmailLog.Split(new[] { "Email send success" }, StringSplitOptions.None).Length - 1;
                Action reject = () =>
                {
                    int accepted = pbx.Accepted, mails = sent();
                    pbx.Send("Rejected");
                    Assert.True(Wait.Until(() => pbx.Accepted == accepted + 1 && sent() == mails + 1));
                };
                Assert.True(Wait.Until(() => pbx.Accepted == 1));
                reject();
                reject();
                pbx.CloseLinks();
                Assert.True(Wait.Until(() => sent() == 3));
                service.Proxy.StartMUX();
                reject();
                reject();
                Assert.False(client.HasExited);
                reject();
                Assert.True(client.WaitForExit(5000));
            }
        }

        [Fact]
        public void FailoverIsTakenOnlyWhenItHasAnAddress()
        {
            string master = "127.0.0.1:" + ClosedPort();
            using (FakePbx failover = new FakePbx())
            {
                foreach (string connectionString2 in new[] { ":", "0.0.0.0:0" })
                {
                    using (ServiceHarness service = new ServiceHarness(connectionString2))
                    {
                        ServiceHarness.WriteConfig(service.Folder, master, connectionString2, service.Smtp.Port);
                        service.Start();
                        Assert.False(service.Proxy.IsMUXStarted());
                    }
                }
                using (ServiceHarness service = new ServiceHarness())
                {
                    ServiceHarness.WriteConfig(service.Folder, master, "127.0.0.1:" + failover.Port, service.Smtp.Port);
                    service.Start();
                    Assert.True(service.Proxy.IsMUXStarted());
                    Assert.True(Wait.Until(() => failover.Accepted == 1));
                }
            }
        }

        [Fact]
        public void ConfigWithMissingFieldsTakesTheDefaults()
        {
            using (ServiceHarness service = new ServiceHarness())
            {
                File.WriteAllText(Path.Combine("Zensaza", "CTIMUX.config"),
                    "<MUXSettings xmlns=\"http://tempuri.org/MUXSettings.xsd\"><MUXSettings><ConnectionString>127.0.0.1:1</ConnectionString></MUXSettings></MUXSettings>");
                using (MUXServer server = new MUXServer())
                {
                    Dictionary<string, string> parameters = Parameters(server);
                    Assert.Equal("127.0.0.1:1", parameters["connection_string"]);
                    Assert.Equal(":", parameters["connection_string2"]);
                    Assert.Equal("33334", parameters["listen_port"]);
                    Assert.Equal("5", parameters["failover_timeout"]);
                    Assert.Equal("1234", parameters["ctilink_password2"]);
                    Assert.Equal("25", parameters["email_mailserverport"]);
                    Assert.Equal("True", parameters["email_useauth"]);
                    Assert.Equal("False", parameters["log_transport"]);
                }
            }
        }

        [Fact]
        public void SigtermStopsTheServiceWhichClosesTheEngineAndSavesTheConfig()
        {
            using (ServiceProcess service = new ServiceProcess())
            {
                Assert.Equal(1, service.Pbx.Accepted);
                string config = Path.Combine(service.Folder, "Zensaza", "CTIMUX.config");
                File.Delete(config);

                Assert.True(service.Stop());
                Assert.True(Wait.Until(() => service.Pbx.Closed == 1));
                Assert.Contains("127.0.0.1:" + service.Pbx.Port, File.ReadAllText(config));
            }
        }

        [Fact]
        public void FailedStartWritesACrashLog()
        {
            string dumps = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorDumps");
            if (Directory.Exists(dumps))
                Directory.Delete(dumps, true);
            TcpListener taken = new TcpListener(IPAddress.Any, 50570);
            taken.Start();
            try
            {
                using (ServiceHarness service = new ServiceHarness())
                using (MUXServiceWinService winService = new MUXServiceWinService())
                {
                    Exception failure = Assert.ThrowsAny<Exception>(() => winService.DebugStart(new string[0]));
                    string log = File.ReadAllText(Directory.GetFiles(dumps, "*.log").Single());
                    Assert.StartsWith("Unhandled exception:\n" + failure.Message + "\n", log);
                    Assert.Contains("RegisterRemotingChannels", log);
                }
            }
            finally
            {
                taken.Stop();
            }
        }

        [Fact]
        public void InstallUtilRunsTheProjectInstaller()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe MUXService.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process installUtil = Process.Start(start))
            {
                string output = installUtil.StandardOutput.ReadToEnd();
                installUtil.WaitForExit();
                Assert.Equal(0, installUtil.ExitCode);
                Assert.Contains("OnAfterInstall", output);
                Assert.Contains("OnCommitted", output);
            }
        }
    }
}

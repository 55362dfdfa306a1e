/*
 * Starts the MUX service with its config, its remoting channel and a fake PBX, then checks what it
 * does from outside. It checks engine start and stop, saving settings remotely, status messages to
 * subscribers, alert mails, failover choice, config defaults, shutdown, crash logs and
 * installation. Each test holds a ServiceProcess, which owns the fake PBX and the config file,
 * together with a ProgramChannel to its remoting server. Most checks poll counters such as the
 * PBX's Accepted and Closed connections or the mails sent, because the engine reacts on its own
 * threads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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

        /// <summary>
        /// Counts successful sends by splitting the email log on the success marker: n markers give
        /// n + 1 pieces. For example, a log holding the marker twice splits into 3 pieces and
        /// returns 2, and an empty log splits into one piece and returns 0.
        /// </summary>
        private static int MailsSent(ServiceProcess service)
        {
            return service.EmailLog.Split(new[] { "Email send success" }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void StartPublishesTheServerAndConnectsTheEngine()
        {
            using (ServiceProcess service = new ServiceProcess())
            using (ProgramChannel channel = new ProgramChannel())
            {
                Assert.True(Wait.Until(() => service.Pbx.Accepted == 1));
                Assert.True(channel.Server.IsMUXStarted());
                // The remoting port listens on 127.0.0.1 only.
                Assert.Contains("0100007F:C58A 00000000:0000 0A", File.ReadAllText("/proc/net/tcp"));
            }
        }

        [Fact]
        public void RemoteSettingsAreSavedRestartTheEngineAndLoadAtTheNextStart()
        {
            using (ServiceProcess service = new ServiceProcess())
            using (ProgramChannel channel = new ProgramChannel())
            using (FakePbx other = new FakePbx())
            {
                // Except being empty means every GUI key is present; extra keys in the parameters
                // are allowed.
                Dictionary<string, string> parameters = channel.Parameters();
                Assert.Empty(GuiKeys.Except(parameters.Keys));
                Assert.Equal("127.0.0.1:" + service.Pbx.Port, parameters["connection_string"]);

                // Pointing the master connection at a second PBX shows the restart: the first PBX
                // sees its link close and the other sees a new one.
                parameters["connection_string"] = "127.0.0.1:" + other.Port;
                parameters["listen_port"] = "40000";
                parameters["ctilink_port"] = "40001";
                parameters["ctilink_port2"] = "40002";
                // The ctilink_port keys are not among the GUI keys but are sent together with the
                // changes above.
                channel.Server.SetConnectionParameters(parameters, true);
                Assert.True(Wait.Until(() => service.Pbx.Closed == 1 && other.Accepted == 1));
                Assert.Contains("<ListenPort>40000</ListenPort>", File.ReadAllText(service.ConfigFile));

                // A full process stop and start proves the settings were loaded from the saved
                // file: the other PBX is accepted a second time and the listen port comes back as
                // 40000.
                Assert.True(service.Stop());
                service.Start();
                Assert.True(Wait.Until(() => other.Accepted == 2));
                parameters = channel.Parameters();
                Assert.Equal("127.0.0.1:" + other.Port, parameters["connection_string"]);
                Assert.Equal("40000", parameters["listen_port"]);
            }
        }

        [Fact]
        public void RemoteControlStopsStartsResetsAndExits()
        {
            using (ServiceProcess service = new ServiceProcess())
            using (ProgramChannel channel = new ProgramChannel())
            {
                IMUXServer server = channel.Server;
                FakePbx pbx = service.Pbx;
                // The PBX counters rise by one per action below: stop closes the link (Closed 1),
                // start reconnects (Accepted 2), and reset and a license change each close and
                // reopen it (Closed 3, Accepted 4), so the engine is still running after them.
                Assert.True(Wait.Until(() => pbx.Accepted == 1));

                server.StopMUX();
                Assert.False(server.IsMUXStarted());
                Assert.True(Wait.Until(() => pbx.Closed == 1));

                Assert.True(server.StartMUX());
                Assert.True(Wait.Until(() => pbx.Accepted == 2));

                Assert.True(server.ResetCTILinkMUX());
                Assert.True(Wait.Until(() => pbx.Closed == 2 && pbx.Accepted == 3));

                server.SetLicense(LicenseState.LICENSECHANGED);
                Assert.True(Wait.Until(() => pbx.Closed == 3 && pbx.Accepted == 4));
                Assert.True(server.IsMUXStarted());

                // Unlike StopMUX, exit is checked only for the final close (Closed 4) and the
                // engine reporting itself stopped.
                server.ExitMUX();
                Assert.False(server.IsMUXStarted());
                Assert.True(Wait.Until(() => pbx.Closed == 4));
            }
        }

        [Fact]
        public void EngineStatusReachesEverySubscriberInAnotherProcess()
        {
            using (ServiceProcess service = new ServiceProcess())
            using (ProgramChannel channel = new ProgramChannel())
            {
                // Two subscribers on the same remote server must each get both the Stopped and the
                // Connected states that the stop and start below cause; on failure the message
                // lists what a subscriber got, joined by "|".
                Subscriber[] subscribers = { new Subscriber(channel.Server), new Subscriber(channel.Server) };
                channel.Server.StopMUX();
                channel.Server.StartMUX();
                foreach (Subscriber subscriber in subscribers)
                    Assert.True(Wait.Until(() => subscriber.Messages.Contains("PBX, Master STATE: Stopped")
                        && subscriber.Messages.Contains("PBX, Master STATE: Connected")), string.Join("|", subscriber.Messages));
            }
        }

        [Fact]
        public void LostStoppedAndRejectedLinksSendMailAndRejectedResetsTheLink()
        {
            using (ServiceProcess service = new ServiceProcess())
            using (ProgramChannel channel = new ProgramChannel())
            {
                FakePbx pbx = service.Pbx;
                Assert.True(Wait.Until(() => pbx.Accepted == 1));

                // Mails are checked in the order they are sent: lost link (0), rejected link (1),
                // stopped engine (2).
                pbx.CloseLinks();
                Assert.True(Wait.Until(() => MailsSent(service) == 1));
                Assert.Contains("Subject: CTIMUX - connection lost", service.Smtp.Mails[0]);
                Assert.Contains("[CTIMUX - connection lost] Email send success", service.EmailLog);

                // After a lost link the engine only reconnects once it is started again, so
                // Accepted goes from 1 to 2 here.
                channel.Server.StartMUX();
                Assert.True(Wait.Until(() => pbx.Accepted == 2));
                // A rejected link sends a mail and resets the link, so both the mail count and
                // Accepted rise by one (to 2 and 3).
                pbx.Send("Rejected");
                Assert.True(Wait.Until(() => MailsSent(service) == 2 && pbx.Accepted == 3));
                Assert.Contains("Subject: CTIMUX - connection rejected", service.Smtp.Mails[1]);

                channel.Server.StopMUX();
                Assert.True(Wait.Until(() => MailsSent(service) == 3));
                Assert.Contains("Subject: CTIMUX - stopped", service.Smtp.Mails[2]);
            }
        }

        [Fact]
        public void ThirdRejectedInARowEndsTelnetClientAndALostLinkStartsTheCountAgain()
        {
            // Copying /bin/sleep under the name TelnetClient gives a process with that name that
            // lives for 60 seconds unless something ends it.
            string telnetClient = Path.Combine(Wait.TempFolder(), "TelnetClient");
            File.Copy("/bin/sleep", telnetClient);
            using (ServiceProcess service = new ServiceProcess())
            using (ProgramChannel channel = new ProgramChannel())
            using (Process client = Process.Start(telnetClient, "60"))
            {
                FakePbx pbx = service.Pbx;
                // The lambda records Accepted and the mail count before sending, so it waits for
                // exactly one more of each after the rejection.
                Action reject = () =>
                {
                    int accepted = pbx.Accepted, mails = MailsSent(service);
                    pbx.Send("Rejected");
                    Assert.True(Wait.Until(() => pbx.Accepted == accepted + 1 && MailsSent(service) == mails + 1));
                };
                Assert.True(Wait.Until(() => pbx.Accepted == 1));
                reject();
                reject();
                // Counts so far are Accepted 3 (initial link plus one per rejection) and 2 mails;
                // the lost link adds a third mail and no reconnection, so StartMUX brings Accepted
                // to 4.
                pbx.CloseLinks();
                Assert.True(Wait.Until(() => MailsSent(service) == 3));
                channel.Server.StartMUX();
                Assert.True(Wait.Until(() => pbx.Accepted == 4));
                reject();
                reject();
                // Two rejections after the lost link leave the client running, although they are
                // the third and fourth overall; only the third in a row after the restart ends it.
                Assert.False(client.HasExited);
                reject();
                Assert.True(client.WaitForExit(5000));
            }
        }

        [Fact]
        public void FailoverIsTakenOnlyWhenItHasAnAddress()
        {
            // The master address is a closed port, so the master link fails and only the failover
            // entry can give a connection.
            string master = "<ConnectionString>127.0.0.1:" + Wait.ClosedPort() + "</ConnectionString>";
            foreach (string failover in new[] { ":", "0.0.0.0:0", null })
            {
                using (ServiceProcess service = new ServiceProcess(false))
                using (ProgramChannel channel = new ProgramChannel())
                {
                    // The service built with false is started only after WriteConfig, so it loads
                    // this config.
                    service.WriteConfig(master + "<ConnectionString2>" + (failover ?? "127.0.0.1:" + service.Pbx.Port) + "</ConnectionString2>");
                    service.Start();
                    Assert.Equal(failover == null, channel.Server.IsMUXStarted());
                    Assert.Equal(failover == null ? 1 : 0, service.Pbx.Accepted);
                }
            }
        }

        [Fact]
        public void ConfigWithMissingFieldsTakesTheDefaults()
        {
            using (ServiceProcess service = new ServiceProcess(false))
            using (ProgramChannel channel = new ProgramChannel())
            {
                // The config sets only the master address; every other value read below is a
                // default. The ":" failover default is one of the values the failover test treats
                // as no address.
                service.WriteConfig("<ConnectionString>127.0.0.1:" + service.Pbx.Port + "</ConnectionString>");
                service.Start();
                Dictionary<string, string> parameters = channel.Parameters();
                Assert.Equal("127.0.0.1:" + service.Pbx.Port, parameters["connection_string"]);
                Assert.Equal(":", parameters["connection_string2"]);
                Assert.Equal("33334", parameters["listen_port"]);
                Assert.Equal("5", parameters["failover_timeout"]);
                Assert.Equal("1234", parameters["ctilink_password2"]);
                Assert.Equal("username", parameters["email_username"]);
                Assert.Equal("False", parameters["log_transport"]);
                Assert.Equal("False", parameters["email_usessl"]);
            }
        }

        [Fact]
        public void SigtermStopsTheServiceWhichClosesTheEngineAndSavesTheConfig()
        {
            using (ServiceProcess service = new ServiceProcess())
            {
                Assert.Equal(1, service.Pbx.Accepted);
                // The config file is deleted first, so finding the PBX address in it after Stop
                // shows that stopping wrote the file again.
                File.Delete(service.ConfigFile);

                Assert.True(service.Stop());
                Assert.True(Wait.Until(() => service.Pbx.Closed == 1));
                Assert.Contains("127.0.0.1:" + service.Pbx.Port, File.ReadAllText(service.ConfigFile));
            }
        }

        [Fact]
        public void FailedStartWritesACrashLog()
        {
            // Deleting the dump folder leaves only the log from this start, so Single() below
            // finds exactly one file.
            string dumps = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorDumps");
            if (Directory.Exists(dumps))
                Directory.Delete(dumps, true);
            // Holding port 50570 on all interfaces makes DebugStart throw, as the assertion
            // requires. The log must begin with the exception message and name
            // RegisterRemotingChannels.
            TcpListener taken = new TcpListener(IPAddress.Any, 50570);
            taken.Start();
            try
            {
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
                // The listener is stopped even when an assertion fails, so the port is not left
                // taken for other tests.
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
                // Standard output is read to its end before WaitForExit, so installutil cannot
                // block on a full output pipe. Exit code 0 and both installer hook names in the
                // output show the project installer ran.
                string output = installUtil.StandardOutput.ReadToEnd();
                installUtil.WaitForExit();
                Assert.Equal(0, installUtil.ExitCode);
                Assert.Contains("OnAfterInstall", output);
                Assert.Contains("OnCommitted", output);
            }
        }
    }
}

/*
 * Drives the TelnetClient window through its named controls and runs the client unattended as a
 * separate mono process, each time against a fake PBX. The window tests fill the address, port and
 * timeout boxes, press buttons and read the text the log box gains. The unattended tests script
 * the PBX prompts and compare everything the client sent back, in order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using TelnetClient;
using Xunit;

namespace MUX.Tests
{
    public class TelnetClientTests
    {
        /// <summary>
        /// Find searches child controls too. If no control has the name, indexing the empty result
        /// throws, and a control of another type fails the cast.
        /// </summary>
        private static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string Connect(Form1 form, string port, string timeout)
        {
            RichTextBox log = Control<RichTextBox>(form, "richTextBoxLog");
            // The log length is noted first so that only the text this click appends is returned;
            // the asserts rely on the click writing its lines before PerformClick returns.
            int start = log.Text.Length;
            Control<TextBox>(form, "textBoxServerIP").Text = "127.0.0.1";
            Control<TextBox>(form, "textBoxServerPort").Text = port;
            Control<TextBox>(form, "textBoxConnectionTimeout").Text = timeout;
            Control<Button>(form, "buttonConnect").PerformClick();
            return log.Text.Substring(start);
        }

        public static Process StartUnattended(int port, string password)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TelnetClient.exe");
            // Runs the client under mono with arguments address, port, "false" and password; the
            // exe path is quoted so a base directory with spaces stays one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" 127.0.0.1 {1} false {2}", exe, port, password))
            {
                UseShellExecute = false
            };
            return Process.Start(start);
        }

        [Fact]
        public void WindowConnectsSendsReceivesAndDisconnects()
        {
            using (FakePbx pbx = new FakePbx())
            using (Form1 form = new Form1(new string[0]))
            {
                form.Show();
                RichTextBox log = Control<RichTextBox>(form, "richTextBoxLog");
                Assert.Contains("connected to: 127.0.0.1:" + pbx.Port, Connect(form, pbx.Port.ToString(), "2000"));

                Control<TextBox>(form, "textBoxMessage").Text = "STATUS";
                Control<Button>(form, "buttonSendMessage").PerformClick();
                // The PBX's Received holds all text the client sent so far, so each reply is
                // appended: STATUS now, then " \r\n" after the prompt below.
                Assert.True(Wait.Until(() => pbx.Received == "STATUS\r\n"));

                pbx.Send("PBX ready");
                Assert.True(Wait.Until(() => log.Text.Contains("<---received: PBX ready")));

                // The reply to a prompt is logged on the window's thread and the link stays.
                int formThread = System.Threading.Thread.CurrentThread.ManagedThreadId, logThread = formThread;
                // Any log change made off the test's thread sets logThread to 0, which the
                // equality check below would catch.
                log.TextChanged += delegate { if (System.Threading.Thread.CurrentThread.ManagedThreadId != formThread) logThread = 0; };
                pbx.Send(" ");
                Assert.True(Wait.Until(() => pbx.Received == "STATUS\r\n \r\n" && log.Text.Contains("--->sent:  ")));
                Assert.Equal(formThread, logThread);

                // A silent poll starts the exit timer, which Disconnect stops.
                System.Timers.Timer exit = Wait.Field<System.Timers.Timer>(form, "timerExit");
                Assert.True(Wait.Until(() => exit.Enabled));
                Control<Button>(form, "buttonDisconnect").PerformClick();
                Assert.False(exit.Enabled);
                Assert.Contains("disconnected", log.Text);
                Assert.True(Wait.Until(() => pbx.Closed == 1));
            }
        }

        [Fact]
        public void WindowLogsRefusedTimedOutAndBadPortConnections()
        {
            using (Form1 form = new Form1(new string[0]))
            {
                form.Show();
                RichTextBox log = Control<RichTextBox>(form, "richTextBoxLog");

                // A non-numeric port fails before any connection attempt and is logged as failed.
                string text = Connect(form, "port", "300");
                Assert.Contains("connection to: 127.0.0.1:port failed", text);
                Assert.Contains("Cannot connected to: 127.0.0.1:port", text);

                // Refused: the attempt ends at once and is reported as failed.
                int closedPort = Wait.ClosedPort();
                text = Connect(form, closedPort.ToString(), "2000");
                Assert.Contains("connection to: 127.0.0.1:" + closedPort + " failed", text);
                Assert.Contains("Cannot connected to: 127.0.0.1:" + closedPort, text);

                // Timed out: a listener whose queue is full lets the attempt hang.
                Socket full = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                full.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                full.Listen(0);
                int fullPort = ((IPEndPoint)full.LocalEndPoint).Port;
                for (int i = 0; i < 4; i++)
                    new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp).BeginConnect(IPAddress.Loopback, fullPort, null, null);
                System.Threading.Thread.Sleep(200);
                text = Connect(form, fullPort.ToString(), "300");
                Assert.Contains("connection to: 127.0.0.1:" + fullPort + " timed out", text);
                Assert.Contains("Cannot connected to: 127.0.0.1:" + fullPort, text);

                full.Close();
            }
        }

        [Fact]
        public void UnattendedRunResetsTheCtiLinkAndEnds()
        {
            using (FakePbx pbx = new FakePbx())
            using (Process client = StartUnattended(pbx.Port, "4321"))
            {
                Assert.True(Wait.Until(() => pbx.Accepted == 1));
                string expected = "";
                // Each step is a PBX prompt and the reply it must get. Expected grows
                // cumulatively: after two steps it is " \r\nLOGIN\r\n". The password reply uses
                // the 4321 given on the command line.
                foreach (string[] step in new[] {
                    new[] { " ", " \r\n" }, new[] { " \r-", "LOGIN\r\n" }, new[] { "Enter Password:", "4321\r\n" },
                    new[] { "MPR", "CTIDSC\r\n" }, new[] { "OK", "LOGOUT\r\n" } })
                {
                    pbx.Send(step[0]);
                    expected += step[1];
                    Assert.True(Wait.Until(() => pbx.Received == expected), pbx.Received);
                }
                // After LOGOUT the client must end within 10 seconds, having closed its one link.
                Assert.True(client.WaitForExit(10000));
                Assert.Equal(1, pbx.Closed);
            }
        }

        [Fact]
        public void UnattendedRunEndsWhenRejected()
        {
            using (FakePbx pbx = new FakePbx())
            using (Process client = StartUnattended(pbx.Port, "4321"))
            {
                Assert.True(Wait.Until(() => pbx.Accepted == 1));
                pbx.Send("Rejected.");
                Assert.True(client.WaitForExit(10000));
                // On rejection the client ends without having sent anything, so Received stays
                // empty.
                Assert.Equal("", pbx.Received);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IMUXService;
using MUXGUI;
using Xunit;

namespace MUX.Tests
{
    public class GuiTests
    {
        [Fact]
        public void StartLoadsTheServiceSettingsSkinsAndTray()
        {
            using (ServiceProcess service = new ServiceProcess())
            using (GuiHarness gui = new GuiHarness())
            {
                Assert.Equal("127.0.0.1", gui.Control<TextEdit>("textEditTCPIP").Text);
                Assert.Equal(service.Pbx.Port.ToString(), gui.Control<TextEdit>("textEditTCPPort").Text);
                Assert.Equal("0.0.0.0", gui.Control<TextEdit>("textEditTCPIP2").Text);
                Assert.Equal("0", gui.Control<TextEdit>("textEditTCPPort2").Text);
                Assert.True(gui.Control<TextEdit>("textEditTCPIP").Enabled);
                Assert.Equal("33334", gui.Control<TextEdit>("textEditListenPort").Text);
                Assert.False(gui.Control<CheckEdit>("checkEditTransportLayer").Checked);
                Assert.Equal("127.0.0.1", gui.Control<TextEdit>("textEditEmailServer").Text);
                Assert.Equal(service.Smtp.Port.ToString(), gui.Control<TextEdit>("textEditEmailServerPort").Text);
                Assert.False(gui.Control<CheckEdit>("checkEditEmailUseAuth").Checked);
                Assert.Equal(service.Pbx.Port.ToString(), GuiHarness.Setting("PbxPort"));

                ContextMenuStrip skins = gui.Field<ContextMenuStrip>("contextMenuStripSkins");
                Assert.Equal(DevExpress.Skins.SkinManager.Default.Skins.Select(skin => skin.SkinName),
                    skins.Items.Cast<ToolStripItem>().Select(item => item.Text));
                Assert.Contains("Office 2007 Blue", skins.Items.Cast<ToolStripItem>().Select(item => item.Text));

                NotifyIcon tray = gui.Field<NotifyIcon>("notifyIconMUX");
                Assert.True(tray.Visible);
                Assert.Equal(new[] { "Start", "Stop", "Settings...", "About", "Exit" },
                    tray.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
                Assert.False(gui.MenuItem("startToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void UsbConnectionDisablesTheTcpFieldsWhichAreNotValidated()
        {
            using (ServiceProcess service = new ServiceProcess())
            {
                using (ProgramChannel channel = new ProgramChannel())
                {
                    Dictionary<string, string> parameters = channel.Parameters();
                    parameters["connection_string"] = "USB:PC";
                    channel.Server.SetConnectionParameters(parameters, false);
                }

                using (GuiHarness gui = new GuiHarness())
                {
                    Assert.True(gui.Field<RadioButton>("radioButtonUSB").Checked);
                    TextEdit ip = gui.Control<TextEdit>("textEditTCPIP");
                    Assert.False(ip.Enabled);
                    Assert.False(gui.Control<TextEdit>("textEditFailoverTimeout").Enabled);
                    ip.Text = "";
                    Assert.True(gui.Form.ValidateChildren(ValidationConstraints.None));
                    Assert.Equal("", ip.ErrorText);

                    gui.Control<SimpleButton>("simpleButtonCancel").PerformClick();
                    Assert.True(gui.Field<RadioButton>("radioButtonUSB").Checked);
                    using (new Dialogs(DialogResult.Yes))
                        gui.Control<SimpleButton>("simpleButtonOK").PerformClick();
                    Assert.Equal("USB:PC", gui.Channel.Parameters()["connection_string"]);
                }
            }
        }

        [Fact]
        public void InvalidFieldsShowTheirErrorAndKeepTheFocus()
        {
            using (GuiHarness gui = new GuiHarness())
            {
                TextEdit ip = gui.Control<TextEdit>("textEditTCPIP");
                TextEdit port = gui.Control<TextEdit>("textEditTCPPort");
                Action<TextEdit, string, string> leave = (field, text, error) =>
                {
                    field.Focus();
                    field.Text = text;
                    gui.Control<TextEdit>("textEditListenPort").Focus();
                    Assert.Equal(error, field.ErrorText);
                    Assert.Equal(error.Length > 0, field.Focused);
                };
                gui.Form.Activate();
                leave(ip, "", "Enter a valid IP address to continue.");
                leave(ip, "127.0.0", "The value does not match the mask.");
                leave(ip, "127.0.0.1", "");
                leave(port, "65536", "Port Range Error. Valid range is from 0 to 65535");
                leave(port, "port", "Port Range Error. Valid range is from 0 to 65535");
                leave(port, "0", "");
                leave(gui.Control<TextEdit>("textEditFailoverTimeout"), "", "Range Error. Valid range is from 0 to 65535");
            }
        }

        [Fact]
        public void OkAsksWhileTheMuxRunsThenSendsSavesAndHides()
        {
            using (ServiceProcess service = new ServiceProcess())
            using (GuiHarness gui = new GuiHarness())
            {
                gui.Control<TextEdit>("textEditListenPort").Text = "40000";
                using (Dialogs dialogs = new Dialogs(DialogResult.No))
                {
                    gui.Control<SimpleButton>("simpleButtonOK").PerformClick();
                    Assert.Equal("CTIMUX: The operation you selected will disconnect all the current clients. Do you want to continue?", dialogs.Shown.Single());
                }
                Assert.True(gui.Form.Visible);
                Assert.Equal("33334", gui.Channel.Parameters()["listen_port"]);

                using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
                    gui.Control<SimpleButton>("simpleButtonOK").PerformClick();
                Assert.False(gui.Form.Visible);
                Assert.Equal("40000", gui.Channel.Parameters()["listen_port"]);
                Assert.Equal("40000", GuiHarness.Setting("ListenPort"));
                Assert.True(Wait.Until(() => service.Pbx.Closed == 1 && service.Pbx.Accepted == 2));
                Assert.Contains("<ListenPort>40000</ListenPort>", File.ReadAllText(Path.Combine(service.Folder, "Zensaza", "CTIMUX.config")));
            }
        }

        [Fact]
        public void WithoutTheServiceOkFailsCancelRestoresCloseHidesAndExitEnds()
        {
            using (GuiHarness gui = new GuiHarness())
            {
                using (Dialogs dialogs = new Dialogs(DialogResult.OK))
                {
                    gui.Control<SimpleButton>("simpleButtonOK").PerformClick();
                    Assert.Equal("Error: CTIMUX Service is not started.", dialogs.Shown.Single());
                }
                Assert.True(gui.Form.Visible);

                using (Dialogs dialogs = new Dialogs(DialogResult.OK))
                {
                    gui.MenuItem("stopToolStripMenuItem").PerformClick();
                    gui.MenuItem("startToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "Error: CTIMUX Service is not started.", "Error: CTIMUX Service is not started." }, dialogs.Shown);
                }

                TextEdit listenPort = gui.Control<TextEdit>("textEditListenPort");
                listenPort.Text = "1";
                gui.Control<SimpleButton>("simpleButtonCancel").PerformClick();
                Assert.Equal(GuiHarness.Setting("ListenPort"), listenPort.Text);
                Assert.False(gui.Form.Visible);

                gui.MenuItem("settingsToolStripMenuItem").PerformClick();
                Assert.True(gui.Form.Visible);
                gui.Form.Close();
                Assert.False(gui.Form.Visible);
                Assert.False(gui.Form.IsDisposed);

                NotifyIcon tray = gui.Field<NotifyIcon>("notifyIconMUX");
                bool trayReleased = false;
                tray.Disposed += delegate { trayReleased = true; };
                gui.MenuItem("exitToolStripMenuItem").PerformClick();
                Assert.True(gui.Form.IsDisposed);
                Assert.True(trayReleased);
            }
        }

        [Fact]
        public void TrayMenuStopsStartsAndOpensAbout()
        {
            using (ServiceProcess service = new ServiceProcess())
            using (GuiHarness gui = new GuiHarness())
            {
                ToolStripMenuItem start = gui.MenuItem("startToolStripMenuItem");
                using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
                {
                    gui.MenuItem("stopToolStripMenuItem").PerformClick();
                    Assert.Single(dialogs.Shown);
                }
                Assert.False(gui.Server.IsMUXStarted());
                Assert.True(start.Enabled);
                Assert.True(Wait.Until(() => service.Pbx.Closed == 1));

                start.PerformClick();
                Assert.True(gui.Server.IsMUXStarted());
                Assert.False(start.Enabled);
                Assert.True(Wait.Until(() => service.Pbx.Accepted == 2));

                using (Dialogs dialogs = new Dialogs(form => form.Close()))
                {
                    gui.MenuItem("aboutToolStripMenuItem").PerformClick();
                    Assert.Equal("About: ", dialogs.Shown.Single());
                }
                Assert.Null(gui.Field<About>("about"));
            }
        }

        [Fact]
        public void StatusFromTheServiceSetsTheTrayAndErrorsShowABox()
        {
            using (ServiceProcess service = new ServiceProcess())
            using (GuiHarness gui = new GuiHarness())
            {
                NotifyIcon tray = gui.Field<NotifyIcon>("notifyIconMUX");
                gui.Server.StopMUX();
                Assert.True(Wait.Until(() => tray.Text == "127.0.0.1 Master: Stopped"), tray.Text);
                gui.Server.StartMUX();
                Assert.True(Wait.Until(() => tray.Text == "127.0.0.1 Master: Connected"), tray.Text);
                Assert.NotNull(tray.Icon);

                using (Dialogs dialogs = new Dialogs(DialogResult.OK))
                {
                    gui.Form.OnMUXInfoEvent(new MUXInfoEventArgs(2, "Engine failed", 0));
                    Assert.Equal("Error: Engine failed", dialogs.Shown.Single());
                }

                Assert.True(service.Stop());
                Assert.True(Wait.Until(() => gui.Field<System.Timers.Timer>("serverStatusTimer").Enabled));
            }
        }

        [Fact]
        public void StartedWithoutTheServiceItPollsUntilTheServiceAnswers()
        {
            using (GuiHarness gui = new GuiHarness())
            {
                Assert.True(gui.Form.Visible);
                Assert.True(gui.Field<System.Timers.Timer>("serverStatusTimer").Enabled);
                using (ServiceProcess service = new ServiceProcess())
                {
                    NotifyIcon tray = gui.Field<NotifyIcon>("notifyIconMUX");
                    Assert.True(Wait.Until(() => gui.Control<TextEdit>("textEditTCPPort").Text == service.Pbx.Port.ToString(), 20000));
                    Assert.False(gui.Field<System.Timers.Timer>("serverStatusTimer").Enabled);
                    gui.Server.StopMUX();
                    Assert.True(Wait.Until(() => tray.Text == "127.0.0.1 Master: Stopped"), tray.Text);
                }
            }
        }

        [Fact]
        public void ProgramGoesOnWhenTheServiceNamedCannotBeRestarted()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MUXGUI.exe");
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"Zensaza CTIMUX\"") { UseShellExecute = false }))
            {
                Assert.False(program.WaitForExit(5000));
                program.Kill();
            }
        }

        [Fact]
        public void ChosenSkinIsAppliedCheckedAndSaved()
        {
            using (GuiHarness gui = new GuiHarness())
            {
                ToolStripItem[] items = gui.Field<ContextMenuStrip>("contextMenuStripSkins").Items.Cast<ToolStripItem>().ToArray();
                ToolStripMenuItem coffee = (ToolStripMenuItem)items.Single(item => item.Text == "Coffee");
                ToolStripMenuItem blue = (ToolStripMenuItem)items.Single(item => item.Text == "Blue");
                coffee.PerformClick();
                blue.PerformClick();
                Assert.True(blue.Checked);
                Assert.False(coffee.Checked);
                Assert.Equal("Blue", GuiHarness.Setting("LastSkinSet"));
                Assert.Equal("Blue", gui.Field<DevExpress.LookAndFeel.DefaultLookAndFeel>("defaultLookAndFeelMUx").LookAndFeel.SkinName);
            }
        }

        [Fact]
        public void TestMailReportsSuccessFailureTimeoutAndSettingsErrors()
        {
            using (FakeSmtp smtp = new FakeSmtp())
            using (GuiHarness gui = new GuiHarness())
            {
                DevExpress.XtraTab.XtraTabControl tabs = gui.Field<DevExpress.XtraTab.XtraTabControl>("xtraTabControlSettings");
                tabs.SelectedTabPage = gui.Field<DevExpress.XtraTab.XtraTabPage>("xtraTabPageEmailSettings");
                SimpleButton test = gui.Control<SimpleButton>("simpleButtonTestConnection");
                Func<string, string> send = port =>
                {
                    gui.Control<TextEdit>("textEditEmailServer").Text = "127.0.0.1";
                    gui.Control<TextEdit>("textEditEmailServerPort").Text = port;
                    using (Dialogs dialogs = new Dialogs(DialogResult.OK))
                    {
                        test.PerformClick();
                        Assert.True(Wait.Until(() => dialogs.Shown.Count == 1, 30000));
                        Assert.True(test.Enabled);
                        return dialogs.Shown[0];
                    }
                };
                gui.Control<CheckEdit>("checkEditEmailUseAuth").Checked = false;
                gui.Control<TextEdit>("textEditSourceEmailAddress").Text = "mux@example.com";
                gui.Control<TextEdit>("textEditDestinationEmailAddress").Text = "admin@example.com";

                Assert.Equal("Test connection: Test message sent successfully.", send(smtp.Port.ToString()));
                Assert.Contains("Subject: Test e-mail settings", smtp.Mails.Single());

                Assert.Equal("Test connection: Test message sent failed.", send(Wait.ClosedPort().ToString()));

                // After 20 s the button comes back; Mono's mail client neither times out nor
                // cancels a send that the server never answers, so no box comes until it closes.
                TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
                silent.Start();
                gui.Control<TextEdit>("textEditEmailServerPort").Text = ((IPEndPoint)silent.LocalEndpoint).Port.ToString();
                int formThread = System.Threading.Thread.CurrentThread.ManagedThreadId, buttonThread = 0;
                test.EnabledChanged += delegate { buttonThread = System.Threading.Thread.CurrentThread.ManagedThreadId; };
                using (Dialogs dialogs = new Dialogs(DialogResult.OK))
                {
                    test.PerformClick();
                    Assert.False(test.Enabled);
                    Assert.Equal("Sending message...", test.Text);
                    Assert.True(Wait.Until(() => test.Enabled, 25000));
                    Assert.Equal(formThread, buttonThread);
                    Assert.Equal("Test connection", test.Text);
                    Assert.Empty(dialogs.Shown);
                    silent.Stop();
                    Assert.True(Wait.Until(() => dialogs.Shown.Count == 1));
                }

                gui.Control<TextEdit>("textEditDestinationEmailAddress").Text = "no address";
                Assert.Equal("Test connection: Email settings error", send(smtp.Port.ToString()));
                gui.Control<TextEdit>("textEditDestinationEmailAddress").Text = "admin@example.com";
                Assert.Equal("Test connection: Email settings error", send("port"));
            }
        }

        [Fact]
        public void AboutShowsProductBuildAndLicenceAndRefusesAnyKey()
        {
            using (About about = new About())
            {
                bool licenceChanged = false;
                about.LicenseStateEvent += delegate { licenceChanged = true; };
                about.Show();
                Application.DoEvents();
                Func<string, string> text = name => about.Controls.Find(name, true)[0].Text;
                Assert.StartsWith("MUX Configuration\r\nAssembly version: 1.0.0.0\r\nFile version: 1.0.0.0", text("memoEditVersion"));
                Assert.Equal("Copyright 2009 - 2013\r\nSample Telecom Company\r\n All Rights Reserved.", text("textBoxCopyright"));
                Assert.StartsWith("BuildNo: 1\r\n Date: ", text("textBoxBuildInfo"));
                Assert.StartsWith(text("textBoxAuthKey"), Environment.MachineName);
                Assert.Equal("\r\n0 Maximum Clients Connections", text("textBoxLicenceDetails"));

                ((SimpleButton)about.Controls.Find("simpleButtonCopy", true)[0]).PerformClick();
                Assert.True(Wait.Until(() => Clipboard.GetText() == text("textBoxAuthKey")));

                using (Dialogs dialogs = new Dialogs(form =>
                {
                    ChangeLicence change = (ChangeLicence)form;
                    Assert.Equal(text("textBoxAuthKey"), change.textBoxAuthKey.Text);
                    change.textBoxLicenceKey.Text = "ABCD-EFGH-IJKL-MNOP";
                    ((SimpleButton)change.Controls.Find("buttonOK", true)[0]).PerformClick();
                }))
                {
                    ((SimpleButton)about.Controls.Find("simpleButtonChangeLicence", true)[0]).PerformClick();
                    Assert.Equal("Change License: ", dialogs.Shown.Single());
                }
                Assert.Equal("Invalid License", text("textBoxLicenceDetails"));
                Assert.False(licenceChanged);
            }
        }
    }
}

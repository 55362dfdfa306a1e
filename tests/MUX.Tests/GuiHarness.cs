using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IMUXService;
using MUXGUI;

namespace MUX.Tests
{
    /// <summary>
    /// The settings window as MUXGUI's Program opens it: skins registered, the remoting proxy
    /// connected through Program's own channel, and the window shown.
    /// </summary>
    public sealed class GuiHarness : IDisposable
    {
        public readonly ProgramChannel Channel;
        public readonly FormMUXGUI Form;
        private readonly SynchronizationContext previousContext = SynchronizationContext.Current;

        public GuiHarness()
        {
            // Application.Run gives the program's thread this context; asynchronous mail sends
            // report back through it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            DevExpress.UserSkins.OfficeSkins.Register();
            DevExpress.UserSkins.BonusSkins.Register();
            Channel = new ProgramChannel();
            Form = new FormMUXGUI(Channel.Server);
            Form.Show();
            Application.DoEvents();
        }

        public IMUXServer Server
        {
            get { return Channel.Server; }
        }

        public T Control<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public T Field<T>(string name)
        {
            return Wait.Field<T>(Form, name);
        }

        public ToolStripMenuItem MenuItem(string name)
        {
            return Field<ToolStripMenuItem>(name);
        }

        public static object Setting(string name)
        {
            Type settings = typeof(FormMUXGUI).Assembly.GetType("MUXGUI.Properties.Settings");
            object instance = settings.GetProperty("Default", BindingFlags.Static | BindingFlags.Public).GetValue(null, null);
            return settings.GetProperty(name).GetValue(instance, null);
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                MenuItem("exitToolStripMenuItem").PerformClick();
            Field<System.Timers.Timer>("serverStatusTimer").Stop();
            Channel.Dispose();
            SynchronizationContext.SetSynchronizationContext(previousContext);
        }
    }
}

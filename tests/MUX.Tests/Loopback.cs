using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MUX.Tests
{
    /// <summary>
    /// Plays a PBX on 127.0.0.1: takes links, keeps what they send, sends to or closes them.
    /// </summary>
    public sealed class FakePbx : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<TcpClient> links = new List<TcpClient>();
        private readonly StringBuilder received = new StringBuilder();
        /// <summary>
        /// Counts links whose reader has ended; it is guarded by the links lock, not by a lock of
        /// its own.
        /// </summary>
        private int closed;

        public FakePbx()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; private set; }
        public string Received { get { lock (received) return received.ToString(); } }
        public int Accepted { get { lock (links) return links.Count; } }
        public int Closed { get { lock (links) return closed; } }

        private void Accept()
        {
            // The loop ends only when listener.Stop in Dispose makes AcceptTcpClient throw, and
            // the swallowed exception lets the thread exit quietly.
            try
            {
                while (true)
                {
                    TcpClient link = listener.AcceptTcpClient();
                    lock (links) links.Add(link);
                    new Thread(() => Read(link)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private void Read(TcpClient link)
        {
            byte[] buffer = new byte[1024];
            int n;
            try
            {
                // Read returns 0 when the peer closes. Chunks from all links go into one builder,
                // so Received is everything sent, in arrival order.
                while ((n = link.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                    lock (received) received.Append(Encoding.ASCII.GetString(buffer, 0, n));
            }
            catch (Exception) { }
            // Reached after both a clean close and an error, so Closed counts every ended link.
            lock (links) closed++;
        }

        public void Send(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            // Writes to the most recently accepted link. With no link yet, the index is -1 and the
            // list indexer throws.
            lock (links) links[links.Count - 1].GetStream().Write(data, 0, data.Length);
        }

        public void CloseLinks()
        {
            lock (links) links.ForEach(link => link.Close());
        }

        public void Dispose()
        {
            listener.Stop();
            CloseLinks();
        }
    }

    /// <summary>
    /// An SMTP server on 127.0.0.1 that takes every mail and keeps it.
    /// </summary>
    public sealed class FakeSmtp : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<string> mails = new List<string>();

        public FakeSmtp()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; private set; }
        public string[] Mails { get { lock (mails) return mails.ToArray(); } }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Commands are matched on their first four characters, upper-cased, so "quit"
                    // matches QUIT. Lines shorter than four characters are compared whole, and
                    // every other command gets 250.
                    string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line;
                    if (command == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        StringBuilder mail = new StringBuilder();
                        // The body runs up to a line holding only a dot. Lines starting with two
                        // dots are kept as received.
                        while ((line = reader.ReadLine()) != null && line != ".")
                            mail.AppendLine(line);
                        lock (mails) mails.Add(mail.ToString());
                        writer.WriteLine("250 kept");
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        return;
                    }
                    else
                    {
                        writer.WriteLine("250 ok");
                    }
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    public static class Wait
    {
        /// <summary>
        /// Waits for a condition while the window messages of this thread go on.
        /// </summary>
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                // Runs pending window messages on this thread, so WinForms timers and controls
                // created here keep working during the wait; with the default 10000 ms, a
                // condition that never holds gives false after about ten seconds of 20 ms steps.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static T Field<T>(object target, string name)
        {
            // Given a Type, this reads a static field of that type. Otherwise it reads the field
            // on the object's runtime type, where private fields declared on a base class are not
            // found.
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(target is Type ? null : target);
        }

        /// <summary>
        /// A loopback port that nothing listens on.
        /// </summary>
        public static int ClosedPort()
        {
            // The OS picks a free port, and the listener stops at once, so nothing answers on that
            // port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mux-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>
    /// Answers the modal windows the program opens: each is handed to the handler, which
    /// closes it, and a message box is kept as "caption: text".
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the thread that created it, so the handler runs on the UI
        /// thread and can close forms directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly List<Form> seen = new List<Form>();
        public readonly List<string> Shown = new List<string>();

        /// <summary>
        /// Setting DialogResult on a modal form closes it, and ShowDialog returns that answer.
        /// </summary>
        public Dialogs(DialogResult answer) : this(form => form.DialogResult = answer)
        {
        }

        public Dialogs(Action<Form> handler)
        {
            timer.Tick += delegate
            {
                // The open forms are copied first because the handler may close forms, which
                // changes Application.OpenForms while it is walked.
                foreach (Form form in new List<Form>(EnumerateForms()))
                {
                    // Each modal form is handled once, even if it stays visible for several ticks.
                    if (!form.Modal || !form.Visible || seen.Contains(form))
                        continue;
                    seen.Add(form);
                    // The non-public field is read by name. A form without it is recorded as its
                    // caption followed by ": ".
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Shown.Add(form.Text + ": " + (text != null ? text.GetValue(form) : ""));
                    handler(form);
                }
            };
            timer.Start();
        }

        private static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}

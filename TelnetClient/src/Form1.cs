/*
 * A TCP client that connects to one host and port, polls the socket for text and answers a fixed
 * login and logout exchange, with or without a window. The constructor reads ip, port, a GUI flag
 * and an optional password from its arguments, and without a window it connects at once.
 * ConnectToHost starts an asynchronous connect and waits on autoEvent, which tcpConnectCallback
 * sets, then starts timerReceive on success. Each poll reads the bytes waiting, logs them and
 * hands them to ProcessReceivedMessage, whose replies go out through SendMessage. The field client
 * is shared by every path and set to null wherever the connection is dropped, so each user checks
 * it first.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

namespace TelnetClient
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reset by ConnectToHost before each attempt and set by tcpConnectCallback on every
        /// outcome, so the connecting thread is released whether or not the connect worked.
        /// </summary>
        AutoResetEvent autoEvent = new AutoResetEvent(false);
        /// <summary>
        /// When false, InitializeComponent is skipped, every control field stays null and LogText
        /// writes nothing; buttonConnect_Click sets it back to true.
        /// </summary>
        Boolean bUseGUI = true;
        String ip = "";
        String port = "";
        /// <summary>
        /// Sent as the reply whenever received text contains "Enter Password:"; a fourth
        /// command-line argument replaces the default.
        /// </summary>
        String CTILinkPassword = "1234";
        /// <summary>
        /// Null means no connection. ConnectToHost sets it; Disconnect, a failed send, a poll that
        /// finds the socket closed, and "Rejected." text in UpdateControl set it back to null.
        /// </summary>
        TcpClient client;

        /// <summary>
        /// The arguments are used only when there are at least three; otherwise ip and port stay
        /// empty and the window is shown. Convert.ToBoolean accepts "true" or "false" in any case,
        /// and any other third argument throws FormatException out of the constructor.
        /// </summary>
        public Form1(string [] args)
        {
            if (args.Length >= 3)
            {
                ip = args[0];
                port = args[1];
                bUseGUI = Convert.ToBoolean(args[2]);
                if (args.Length >= 4)
                {
                    CTILinkPassword = args[3];
                }
            }
            if (bUseGUI)
            {
                InitializeComponent();
            }
            // Field initializers run before the constructor body, so both timers already exist
            // here even though they are declared further down.
            timerReceive.Stop();
            timerReceive.Elapsed += new System.Timers.ElapsedEventHandler(timerReceive_Elapsed);
            // The poll interval is in milliseconds. Elapsed can fire again while a previous
            // handler is still running; that poll is skipped.
            timerReceive.Interval = 500;
            // 60000 ms is one minute with no received data before ForceExit runs.
            timerExit.Elapsed += new System.Timers.ElapsedEventHandler(timerExit_Elapsed);
            timerExit.Interval = 60000;
            if (!bUseGUI)
            {
                // Without a window the connect uses a fixed 5000 ms timeout; a failure is only
                // passed to LogText, which writes nothing in this mode, and no retry follows.
                ConnectToHost(ip, port, "5000");
            }
        }
        System.Timers.Timer timerReceive = new System.Timers.Timer();
        System.Timers.Timer timerExit = new System.Timers.Timer();

        void timerExit_Elapsed(object sender, ElapsedEventArgs e)
        {
            ForceExit();
        }


        /// <summary>
        /// Closes the socket and stops both timers through Disconnect, then ends the application;
        /// timerExit calls it in either mode.
        /// </summary>
        void ForceExit()
        {
            Disconnect();
            Application.Exit();
        }

        private delegate void OnExecutionEvent(object control, object text);
        /// <summary>
        /// The control argument is ignored. The text must be a string, since "as" would give null
        /// and Contains would then throw. Received text containing "Rejected." closes the socket
        /// and stops polling here, on the window's thread.
        /// </summary>
        void UpdateControl(object control, object text)
        {
            // code to update the controls
            LogText(string.Format("\n{0}\n", text));
            if ((text as string).Contains("Rejected."))
            {
                client.Close();
                timerReceive.Stop();
                client = null;
            }
        }
        /// <summary>
        /// Only the catch in SendMessage sets this, and no shown code clears it; once set, sends
        /// made while client is null are no longer logged.
        /// </summary>
        bool connectionClosed = false;
        /// <summary>
        /// Held for the whole of each poll so that timer callbacks on pool threads never read the
        /// stream together.
        /// </summary>
        object receiveLock = new object();
        void timerReceive_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A poll that starts while another still runs is skipped, so only one reads the
            // stream and changes client or bLogout at a time.
            if (!Monitor.TryEnter(receiveLock))
            {
                return;
            }
            try
            {
                if (client != null)
                {
                    if (client.Connected == true)
                    {
                        // Available counts bytes already buffered, so the Read below returns
                        // without waiting; a poll with nothing buffered starts the exit countdown
                        // instead.
                        if (client.Available > 0)
                        {
                            // Any arrival stops the countdown; the next idle poll starts it again
                            // from a full minute.
                            timerExit.Stop();
                            NetworkStream stream = client.GetStream();
                            if (stream.CanRead)
                            {
                                // ConnectToHost sets ReceiveBufferSize to 1024, so one poll takes
                                // at most 1024 bytes; a longer message arrives over several polls
                                // and each piece is matched on its own by ProcessReceivedMessage.
                                Byte[] buffer = new Byte[client.ReceiveBufferSize];
                                try
                                {
                                    Int32 numOfBytesRead = 0;
                                    // Read returns 0 only when the peer has closed the stream;
                                    // then nothing is logged or processed.
                                    if ((numOfBytesRead = stream.Read(buffer, 0, client.ReceiveBufferSize)) != 0)
                                    {
                                        String readData;
                                        // ASCII decoding turns each byte above 127 into '?'.
                                        readData = System.Text.Encoding.ASCII.GetString(buffer, 0, numOfBytesRead);
                                        if (bUseGUI)
                                        {
                                            string txt = string.Format("\n<---received: {0}\n", readData);
                                            // Invoke is synchronous: the timer thread waits here
                                            // until UpdateControl has run on the window's thread,
                                            // so a "Rejected." reply has already dropped client
                                            // before ProcessReceivedMessage runs.
                                            if (this.InvokeRequired)
                                            {
                                                this.Invoke(new OnExecutionEvent(UpdateControl), new object[] { richTextBoxLog, txt });
                                            }
                                            else
                                            {
                                                UpdateControl(richTextBoxLog, txt);
                                            }
                                        }
                                        // Runs on the timer thread while receiveLock is held, so
                                        // replies are written before the next poll can read.
                                        ProcessReceivedMessage(readData);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (bUseGUI)
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.Invoke(new OnExecutionEvent(UpdateControl), new object[] { richTextBoxLog, string.Format("\nerror reading: {0}\n", ex.Message) });
                                        }
                                        else
                                        {
                                            UpdateControl(richTextBoxLog, string.Format("\nerror receive: {0}\n", "read error"));
                                        }
                                    }
                                    else
                                    {
                                        LogText(string.Format("\nerror receive: {0}. reason{1}\n", "read error", ex.Message));
                                    }
                                }
                            }
                            else
                            {
                                if (bUseGUI)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.Invoke(new OnExecutionEvent(UpdateControl), new object[] { richTextBoxLog, string.Format("\nerror reading: {0}\n", "read error") });
                                    }
                                    else
                                    {
                                        UpdateControl(richTextBoxLog, string.Format("\nerror reading: {0}\n", "read error"));
                                    }
                                }
                                else
                                {
                                    LogText(string.Format("\nerror reading: {0}. reason{1}\n", "read error", ""));
                                }
                            }
                        }
                        else
                        {
                            // Start on a timer that is already running does not restart it, so the
                            // minute counts from the first idle poll after the last data, not from
                            // the latest one.
                            timerExit.Start();
                        }
                    }
                    else
                    {
                        if (bUseGUI)
                        {
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new OnExecutionEvent(UpdateControl), new object[] { richTextBoxLog, string.Format("\nerror receive: {0}\n", "connection closed") });
                            }
                            else
                            {
                                UpdateControl(richTextBoxLog, string.Format("\nerror receive: {0}\n", "connection closed"));
                            }
                        }
                        else
                        {
                            LogText(string.Format("\nerror receive: {0}\n", "connection closed"));
                        }
                        // Connected becomes false once a socket operation has seen the connection
                        // lost; the client is discarded and polling stops, so a new ConnectToHost
                        // builds a fresh TcpClient.
                        client.Close();
                        timerReceive.Stop();
                        client = null;
                    }
                }
                else
                {
                    if (bUseGUI)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new OnExecutionEvent(UpdateControl), new object[] { richTextBoxLog, string.Format("\nerror receive: {0}\n", "connection error") });
                        }
                        else
                        {
                            UpdateControl(richTextBoxLog, string.Format("\nerror receive: {0}\n", "connection error"));
                        }
                    }
                    else
                    {
                        LogText(string.Format("\nerror receive: {0}\n", "connection error"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from Available or GetStream land here; the finally below still releases
                // the lock, so later polls are not skipped forever.
                LogText(string.Format("\nerror receive: {0}\n", ex.Message));
            }
            finally
            {
                Monitor.Exit(receiveLock);
            }
        }

        /// <summary>
        /// Set after the reply to text containing "MPR"; the next message of any content is
        /// answered with LOGOUT instead of being matched.
        /// </summary>
        private bool bLogout = false;
        /// <summary>
        /// A typical exchange: " \r-" gets LOGIN, text with "Enter Password:" gets the password,
        /// text with "MPR" gets CTIDSC, and the message after that gets LOGOUT. The first two tests
        /// need the whole message to be equal, the rest look for a substring, and only the first
        /// match in this order is answered.
        /// </summary>
        void ProcessReceivedMessage(string message)
        {
            if (bLogout)
            {
                SendMessage("LOGOUT");
                bLogout = false;
                if (!bUseGUI)
                {
                    Disconnect();
                    Application.Exit();
                }
            }
            else
            {
                if (message == " ")
                {
                    // A message that is exactly one space is echoed back unchanged.
                    SendMessage(" ");
                }
                else if (message == " \r-")
                {
                    SendMessage("LOGIN");
                }
                else if (message.Contains("Enter Password:"))
                {
                    SendMessage(CTILinkPassword);
                }
                else if (message.Contains("MPR"))
                {
                    if (!bLogout)
                    {
                        SendMessage("CTIDSC");
                    }
                    bLogout = true;
                }
                else if (message.Contains("Rejected"))
                {
                    // Without a window the program exits here; with a window the "Rejected." check
                    // in UpdateControl has already closed the socket.
                    if (!bUseGUI)
                    {
                        Disconnect();
                        Application.Exit();
                    }
                }

            }
        }

        /// <summary>
        /// The address, port and timeout are taken from the text boxes as typed; a non-numeric port
        /// or timeout fails inside ConnectToHost and is logged there as well as here.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            bUseGUI = true;
            if (!ConnectToHost(textBoxServerIP.Text, textBoxServerPort.Text, textBoxConnectionTimeout.Text))
            {
                LogText(string.Format("\nCannot connected to: {0}:{1}\n", textBoxServerIP.Text, textBoxServerPort.Text));
            }
        }

        private void buttonSendMessage_Click(object sender, EventArgs e)
        {
            SendMessage(textBoxMessage.Text);
        }

        /// <summary>
        /// With no client, Close throws and the empty catch swallows it, skipping the timer stop in
        /// that case.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                client.Close();
                timerReceive.Stop();
            }
            catch (Exception)
            {
            }
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            // Disconnect returns false when no client exists, so pressing the button twice logs
            // this message the second time.
            if (!Disconnect())
            {
                LogText(string.Format("\nCannot disconnect from: {0}:{1}\n", textBoxServerIP.Text, textBoxServerPort.Text));
            }
        }

        /// <summary>
        /// Returns true only when the socket is connected and polling has started. An existing
        /// client that is not connected is reused; an already connected one makes the method return
        /// false with no attempt.
        /// </summary>
        bool ConnectToHost(string ip, string port, string timeout)
        {
            try
            {
                if (this.client == null)
                {
                    // An IPv4 socket. The 500 ms timeouts bound how long a blocking Write or Read
                    // can wait, and the 1024-byte receive size is also the most one poll reads.
                    this.client = new TcpClient(AddressFamily.InterNetwork);
                    this.client.SendTimeout = 500;
                    this.client.SendBufferSize = 1024;
                    this.client.ReceiveTimeout = 500;
                    this.client.ReceiveBufferSize = 1024;
                }
                else if (this.client.Connected)
                {
                    return false;
                }
                // Clears a signal left over from an earlier attempt, so this wait cannot return
                // before the new callback runs.
                autoEvent.Reset();
                LogText(string.Format("\ntrying to connect to: {0}:{1}\n", ip, port));
                // A port or timeout that is not a number throws FormatException here, before the
                // attempt starts, which the general catch logs.
                int nTimeout = Convert.ToInt32(timeout);
                // The client is passed as the callback's state; tcpConnectCallback reads it back
                // from AsyncState to call EndConnect.
                client.BeginConnect(ip, Convert.ToInt32(port),
                    new AsyncCallback(tcpConnectCallback), client);
                // The callback sets the event whether or not the connect succeeded, so a signalled
                // wait means the attempt finished, not that it worked; Connected tells which. The
                // wait is one millisecond longer than asked; the default "5000" waits up to 5001 ms.
                bool bConnected = autoEvent.WaitOne(1 + nTimeout);

                // The wait can time out just as the connect completes, so Connected is checked
                // again before the attempt is counted as failed.
                if (!bConnected)
                {
                    if (client.Connected)
                    {
                        LogText(string.Format("\nconnected2 to: {0}:{1}\n", ip, port));
                        timerReceive.Start();
                    }
                    else
                    {
                        LogText(string.Format("\nconnection to: {0}:{1} timed out\n", ip, port));
                        // The failed client is closed and dropped so the next call creates a fresh
                        // one.
                        client.Close();
                        this.client = null;
                        return false;
                    }
                }
                else if (client.Connected)
                {
                    LogText(string.Format("\nconnected to: {0}:{1}\n", ip, port));
                    timerReceive.Start();
                }
                else
                {
                    LogText(string.Format("\nconnection to: {0}:{1} failed\n", ip, port));
                    client.Close();
                    this.client = null;
                    return false;
                }
                return true;
            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                System.Net.Sockets.SocketError scErr = sockEx.SocketErrorCode;
                // Only these four socket error codes are logged; every socket error returns false.
                if ((scErr == System.Net.Sockets.SocketError.WouldBlock) || (scErr == System.Net.Sockets.SocketError.TimedOut))
                {
                    LogText(string.Format("\n{0}\n", "connection timed out"));
                }
                else if ((scErr == System.Net.Sockets.SocketError.ConnectionAborted) || (scErr == System.Net.Sockets.SocketError.ConnectionReset))
                {
                    LogText(string.Format("\n{0}\n", "client not connected"));
                }
            }
            catch (Exception ex)
            {
                LogText(string.Format("\nconnection to: {0}:{1} failed. reason {2}\n", ip, port, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Every outcome signals the waiting ConnectToHost; EndConnect throws the attempt's error.
        /// </summary>
        void tcpConnectCallback(IAsyncResult ar)
        {
            try
            {
                (ar.AsyncState as TcpClient).EndConnect(ar);
                if ((ar.AsyncState as TcpClient).Connected)
                {
                    autoEvent.Set();
                }
                else
                {
                    autoEvent.Set();
                }

            }
            catch (System.Net.Sockets.SocketException sockEx)
            {
                System.Net.Sockets.SocketError scErr = sockEx.SocketErrorCode;
                if ((scErr == System.Net.Sockets.SocketError.WouldBlock) || (scErr == System.Net.Sockets.SocketError.TimedOut))
                {
                    LogText(string.Format("\n{0}\n", "connection timed out"));
                }
                else if ((scErr == System.Net.Sockets.SocketError.ConnectionAborted) || (scErr == System.Net.Sockets.SocketError.ConnectionReset))
                {
                    LogText(string.Format("\n{0}\n", "client not connected"));
                }
                autoEvent.Set();
            }
            catch (Exception ex)
            {
                LogText(string.Format("\nconnection to: ip:port failed. reason {0}\n", ex.Message));
                autoEvent.Set();
            }
        }

        /// <summary>
        /// Sends the message followed by CR LF. ASCII encoding gives one byte per character, so
        /// message.Length + 2 is the full buffer: "LOGIN" becomes 7 bytes.
        /// </summary>
        void SendMessage(String message)
        {
            try
            {
                if (client != null)
                {
                    if (client.Connected)
                    {
                        NetworkStream stream = client.GetStream();
                        if (stream.CanWrite)
                        {
                            string snd = message + "\r\n";
                            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(snd);
                            // Write can block for up to the 500 ms SendTimeout before throwing
                            // into the catch below.
                            stream.Write(buffer, 0, message.Length + 2);
                            LogText(string.Format("\n--->sent: {0}\n", message));
                        }
                        else
                        {
                            LogText(string.Format("\nnot sent: {0}. cannot write to socket\n", message));
                        }
                    }
                    else
                    {
                        LogText(string.Format("\nnot sent: {0}. not connected\n", message));
                    }
                }
                else
                {
                    if (!connectionClosed)
                    {
                        LogText(string.Format("\nnot sent: {0}\n", message));
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while sending marks the connection closed, stops polling and drops
                // the client.
                connectionClosed = true;
                LogText(string.Format("\nconnection closed. {0}\n", ""));
                timerReceive.Stop();
                client.Close();
                client = null;
            }
        }


        /// <summary>
        /// Returns true only when a client existed to close; stopping timerExit here also cancels a
        /// pending idle exit.
        /// </summary>
        bool Disconnect()
        {
            try
            {
                if (client != null)
                {
                    client.Close();
                    timerReceive.Stop();
                    timerExit.Stop();
                    this.client = null;
                    LogText(string.Format("\n{0}\n", "disconnected"));
                    return true;
                }
            }
            catch (Exception)
            {
                LogText(string.Format("\n{0}\n", "disconnect error"));
            }
            return false;
        }

        /// <summary>
        /// Without a window the text is discarded.
        /// </summary>
        void LogText(string text)
        {
            if (bUseGUI)
            {
                // The connect callback and replies sent from the receive poll log from pool
                // threads; the text box is written on its own thread only.
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the call and returns at once, so logging from the
                    // callback or timer thread does not wait for the window's thread.
                    this.BeginInvoke(new Action<string>(LogText), text);
                    return;
                }
                richTextBoxLog.AppendText(text);
                // Moving the caret to the end before ScrollToCaret keeps the newest text in view.
                richTextBoxLog.SelectionStart = richTextBoxLog.Text.Length;
                richTextBoxLog.ScrollToCaret();
            }
        }
    }
}

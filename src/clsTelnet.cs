/*
 * Holds the DX cluster settings, which LoadSettings and SaveSettings move to and from
 * MainWorker.Settings under fixed keys, and runs the cluster connection. OpenTelnet closes any old
 * link, captures the UI SynchronizationContext and starts a background thread that connects and
 * reads. The reader decodes Latin-1 text, splits it into lines, passes each through ToUI to the UI
 * thread, and sends the login call once it sees a prompt. Send can be called from either thread.
 * CloseTelnet ends a session by clearing client and closing it. A minute-by-minute counter, driven
 * by the caller, sends keep-alive lines.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ZalleDor
{
    /// <summary>The DX cluster link (MainWorker.telnetWorker): settings, and a TCP connection that logs
    /// in with the call and hands each line to the subscriber on the UI thread.</summary>
    public class clsTelnet
    {
        public delegate void UpdateLogCallback(string line);

        public bool Enabled;
        public string Host = "127.0.0.1";
        public int Port = 7300;
        public string LoginCall = "";
        public int DataSource;
        public bool KeepAlive;
        public int KeepAliveMinutes = 10;
        public bool ShowAF = true, ShowAS = true, ShowEU = true, ShowNA = true, ShowOC = true, ShowSA = true;
        public bool SpeakSpots, DXSound, NeededSpotSound;

        private UpdateLogCallback callback;
        private TcpClient client;
        private SynchronizationContext ui;
        /// <summary>
        /// Minutes counted since the last reset; IncrementKeepAliveCounter compares it with
        /// KeepAliveMinutes.
        /// </summary>
        private int keepAliveCounter;
        private frmDXSpotting form;
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>One subscriber: a new one replaces it.</summary>
        public void Subscribe(UpdateLogCallback callback)
        {
            this.callback = callback;
        }

        public void LoadSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            Enabled = MainWorker.ReadBool(p, "TelnetEnabled", false);
            Host = p.GetUserPerferences("TelnetHost", "127.0.0.1");
            Port = MainWorker.ReadInt(p, "TelnetPort", 7300);
            LoginCall = p.GetUserPerferences("TelnetLoginCall", "");
            DataSource = MainWorker.ReadInt(p, "TelnetDXDataSource", 0);
            KeepAlive = MainWorker.ReadBool(p, "TelnetKeepAlive", false);
            KeepAliveMinutes = MainWorker.ReadInt(p, "TelnetKeepAliveMinutes", 10);
            ShowAF = MainWorker.ReadBool(p, "TelnetShowAF", true);
            ShowAS = MainWorker.ReadBool(p, "TelnetShowAS", true);
            ShowEU = MainWorker.ReadBool(p, "TelnetShowEU", true);
            ShowNA = MainWorker.ReadBool(p, "TelnetShowNA", true);
            ShowOC = MainWorker.ReadBool(p, "TelnetShowOC", true);
            ShowSA = MainWorker.ReadBool(p, "TelnetShowSA", true);
            SpeakSpots = MainWorker.ReadBool(p, "TelnetSpeakSpots", false);
            DXSound = MainWorker.ReadBool(p, "TelnetDXSound", false);
            NeededSpotSound = MainWorker.ReadBool(p, "TelnetNeededSpotSound", false);
            DXFiltering.JumpToNextDXSpotOnEntry = MainWorker.ReadBool(p, "JumpToNextDXSpotOnEntry", false);
        }

        public void SaveSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            p.UpdateUserPreferences("TelnetEnabled", Enabled.ToString());
            p.UpdateUserPreferences("TelnetHost", Host);
            p.UpdateUserPreferences("TelnetPort", Port.ToString());
            p.UpdateUserPreferences("TelnetLoginCall", LoginCall);
            p.UpdateUserPreferences("TelnetDXDataSource", DataSource.ToString());
            p.UpdateUserPreferences("TelnetKeepAlive", KeepAlive.ToString());
            p.UpdateUserPreferences("TelnetKeepAliveMinutes", KeepAliveMinutes.ToString());
            p.UpdateUserPreferences("TelnetShowAF", ShowAF.ToString());
            p.UpdateUserPreferences("TelnetShowAS", ShowAS.ToString());
            p.UpdateUserPreferences("TelnetShowEU", ShowEU.ToString());
            p.UpdateUserPreferences("TelnetShowNA", ShowNA.ToString());
            p.UpdateUserPreferences("TelnetShowOC", ShowOC.ToString());
            p.UpdateUserPreferences("TelnetShowSA", ShowSA.ToString());
            p.UpdateUserPreferences("TelnetSpeakSpots", SpeakSpots.ToString());
            p.UpdateUserPreferences("TelnetDXSound", DXSound.ToString());
            p.UpdateUserPreferences("TelnetNeededSpotSound", NeededSpotSound.ToString());
            p.UpdateUserPreferences("JumpToNextDXSpotOnEntry", DXFiltering.JumpToNextDXSpotOnEntry.ToString());
        }

        /// <summary>With spotting on and the cluster as source: connects on a background thread (a slow host
        /// does not hold the window), logs in, reads until CloseTelnet. Call on the UI thread.</summary>
        public void OpenTelnet()
        {
            CloseTelnet();
            // Only DataSource 0 opens a connection; an earlier link is closed even when nothing
            // new opens.
            if (!Enabled || DataSource != 0) return;
            // If this runs where Current is null, ToUI delivers directly on the reader thread
            // instead.
            ui = SynchronizationContext.Current;
            TcpClient c = new TcpClient();
            client = c;
            // An empty LoginCall falls back to the station call.
            string call = LoginCall.Length > 0 ? LoginCall : Variables.userCall;
            // Copied to locals so the thread keeps the values in force at open time, even if the
            // settings change later.
            string host = Host;
            int port = Port;
            Thread reader = new Thread(() => Read(c, host, port, call));
            reader.IsBackground = true;
            reader.Start();
        }

        private void Read(TcpClient c, string host, int port, string call)
        {
            try
            {
                ToUI("Connecting to " + host + ":" + port + "...", false);
                c.Connect(host, port);
                NetworkStream stream = c.GetStream();
                byte[] buffer = new byte[4096];
                StringBuilder pending = new StringBuilder();
                bool loggedIn = false;
                int n;
                // Read returns 0 when the cluster closes the link, which ends the loop with the
                // disconnected note.
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Latin-1 turns each byte into one character, so a chunk boundary can never
                    // split a character.
                    pending.Append(Latin1.GetString(buffer, 0, n));
                    string text = pending.ToString();
                    int end;
                    // Example: "DX de A\r\nDX" gives the line "DX de A", and "DX" waits for the
                    // next chunk.
                    while ((end = text.IndexOf('\n')) > -1)
                    {
                        string line = text.Substring(0, end).TrimEnd('\r');
                        text = text.Substring(end + 1);
                        ToUI(line, true);
                        // loggedIn makes sure the call is sent at most once per connection.
                        if (!loggedIn && IsLoginPrompt(line))
                        {
                            Send(call);
                            loggedIn = true;
                        }
                    }
                    // A prompt may come without a line end ("login: ").
                    if (!loggedIn && IsLoginPrompt(text))
                    {
                        // A prompt without a line end goes only to the raw text, not to the
                        // subscriber, and is then dropped so it is not shown again.
                        ToUI(text, false);
                        Send(call);
                        loggedIn = true;
                        text = "";
                    }
                    // Only the unfinished tail stays buffered.
                    pending.Clear().Append(text);
                }
                ToUI("Disconnected from " + host + ".", false);
            }
            catch (Exception ex)
            {
                // A client that CloseTelnet has replaced or cleared reports nothing, so a
                // deliberate close stays silent.
                if (client == c) ToUI("Cluster connection: " + ex.Message, false);
            }
        }

        private static bool IsLoginPrompt(string text)
        {
            // Trimmed and lower-cased, so "Please enter your Call: " matches on "call:".
            string t = text.Trim().ToLower();
            return t.EndsWith("login:") || t.EndsWith("call:");
        }

        /// <summary>To the spotting form's raw text and, for the cluster's lines, the subscriber.</summary>
        private void ToUI(string line, bool fromCluster)
        {
            // Runs on the UI thread when posted; the form may have been disposed by then, and the
            // callback is read at delivery time.
            SendOrPostCallback deliver = s =>
            {
                if (form != null && !form.IsDisposed) form.AddRawText(line);
                if (fromCluster && callback != null) callback(line);
            };
            if (ui != null) ui.Post(deliver, null);
            else deliver(null);
        }

        /// <summary>False when there is no connection.</summary>
        public bool Send(string line)
        {
            // A local copy, because CloseTelnet on the UI thread may clear client while the reader
            // thread is sending.
            TcpClient c = client;
            try
            {
                if (c == null || !c.Connected) return false;
                // CRLF is appended, so Send("") sends a bare line end.
                byte[] bytes = Latin1.GetBytes(line + "\r\n");
                c.GetStream().Write(bytes, 0, bytes.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void CloseTelnet()
        {
            TcpClient c = client;
            // Cleared before closing so the reader's catch sees that its client was replaced and
            // stays quiet.
            client = null;
            if (c != null) c.Close();
        }

        public bool TelnetEnabled()
        {
            return Enabled;
        }

        public int TelnetDXDataSource()
        {
            return DataSource;
        }

        public bool TelnetKeepAliveEnabled()
        {
            return KeepAlive;
        }

        public void ResetKeepAliveCounter()
        {
            keepAliveCounter = 0;
        }

        /// <summary>Each minute: after the set minutes of silence, an empty line keeps the link alive.</summary>
        public void IncrementKeepAliveCounter()
        {
            // With KeepAliveMinutes 10, the tenth call sends an empty line and restarts the count;
            // a value of 0 or less sends on every call.
            keepAliveCounter++;
            if (keepAliveCounter >= KeepAliveMinutes)
            {
                Send("");
                keepAliveCounter = 0;
            }
        }

        public bool DisplayAF() { return ShowAF; }
        public bool DisplayAS() { return ShowAS; }
        public bool DisplayEU() { return ShowEU; }
        public bool DisplayNA() { return ShowNA; }
        public bool DisplayOC() { return ShowOC; }
        public bool DisplaySA() { return ShowSA; }

        public bool PlayDXSpeak() { return SpeakSpots; }
        public bool PlayDXAudio() { return DXSound; }
        public bool PlayNeededSpotAudio() { return NeededSpotSound; }

        public void ShowDXSpottingForm()
        {
            StartDXSpottingFormInvisibly();
            form.ShowSettings();
        }

        /// <summary>So the raw text is gathered from the start.</summary>
        public void StartDXSpottingFormInvisibly()
        {
            // The form is remade after it is closed, and it is given this object so it can reach
            // the connection.
            if (form == null || form.IsDisposed)
            {
                form = new frmDXSpotting(this);
            }
        }
    }
}

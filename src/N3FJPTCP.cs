/*
 * Runs a loopback TCP server through which other programs drive the entry form and the log.
 * Initialize must come first, because the form, the watched controls and the dialogue label are
 * used while commands are served. Open starts an accept thread, which gives each client a thread
 * of its own; that thread cuts the incoming text into records and hands each batch to Process. UI
 * work goes through the form's Invoke or BeginInvoke, while replies and the CHANGE and KEYPRESS
 * broadcasts go out through Answer, which locks each client so that writes from different threads
 * do not interleave. The clients list is shared by all of these threads and is locked at every
 * use.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The API for other programs: TCP on 127.0.0.1:Port. A command is one record
    /// &lt;CMD&gt;&lt;NAME&gt;...&lt;/CMD&gt; (text outside ignored; may come in pieces):
    ///   READ (CONTROL)            -> READRESPONSE (CONTROL, VALUE)
    ///   UPDATE (CONTROL, VALUE)   the entry box takes the value as if typed
    ///   CLEAR                     empties the entry boxes, as Esc
    ///   ENTER                     logs the contact, as Enter
    ///   LISTCALLS (COUNT)         lists the calls in the main list (COUNT as ListCallsAPI takes it)
    ///   PROGRAM                   -> PROGRAMRESPONSE (PGM, VER)
    ///   READBMF                   -> READBMFRESPONSE (BAND, MODE, FREQ)
    ///   CHECKWORKED (FIELD, VALUE) -> CHECKWORKEDRESPONSE (FIELD, VALUE, WORKED TRUE/FALSE)
    ///   ADDADIFRECORD (VALUE)     adds the ADIF record -> ADDADIFRECORDRESPONSE (VALUE OK)
    /// Else ERROR (VALUE). CONTROL names a watched control (TXTENTRYCALL). Sent: CHANGE (CONTROL,
    /// VALUE) per change of a watched control, band or mode; KEYPRESS (KEY, MODIFIERS) per key when
    /// SendKeypressValues is above 0.
    /// </summary>
    static class N3FJPTCP
    {
        public static int SendKeypressValues;
        public static int Port = 1100;

        private static Form1 form;
        private static List<Control> watched = new List<Control>();
        private static Label dialogue;
        private static RigInterface rig;
        private static TcpListener listener;
        /// <summary>
        /// Shared by the accept thread, the serve threads and Send; each access holds its lock.
        /// </summary>
        private static readonly List<TcpClient> clients = new List<TcpClient>();

        public static void LoadSettings()
        {
            Port = MainWorker.ReadInt(MainWorker.Settings, "N3FJPTCPPort", 1100);
            SendKeypressValues = MainWorker.ReadInt(MainWorker.Settings, "N3FJPTCPSendKeypressValues", 0);
        }

        public static void SaveSettings()
        {
            MainWorker.Settings.UpdateUserPreferences("N3FJPTCPPort", Port.ToString());
            MainWorker.Settings.UpdateUserPreferences("N3FJPTCPSendKeypressValues", SendKeypressValues.ToString());
        }

        public static void Initialize(Form1 f, List<Control> controls, Label dialogueLabel, RigInterface rigInterface)
        {
            form = f;
            watched = controls;
            dialogue = dialogueLabel;
            rig = rigInterface;
        }

        /// <summary>Closes a running server first; a port that does not open is told in the dialogue.</summary>
        public static void Open()
        {
            // Closing first means a second Open never leaves an older listener running.
            Close();
            TcpListener server = new TcpListener(IPAddress.Loopback, Port);
            try
            {
                // A restart may reopen the port while connections of the last run wait to end.
                server.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                server.Start();
            }
            catch (SocketException ex)
            {
                Report("The API could not open port " + Port + ": " + ex.Message);
                return;
            }
            // Set only after Start succeeded; the thread holds this instance, so a later Close
            // that stops it makes AcceptTcpClient throw and ends the thread.
            listener = server;
            new Thread(() => Accept(server)) { IsBackground = true }.Start();
        }

        public static void Close()
        {
            if (listener != null)
            {
                // Stopping the listener ends Accept; closing each client makes its Serve Read
                // throw, and Serve then removes it.
                listener.Stop();
                listener = null;
            }
            lock (clients)
            {
                clients.ForEach(c => c.Close());
                clients.Clear();
            }
        }

        public static void UpdateAllTextboxChanges(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // The control is named in upper case, e.g. txtEntryCall goes out as TXTENTRYCALL, with
            // its text exactly as it stands.
            Send("<CMD><CHANGE><CONTROL>" + c.Name.ToUpperInvariant() + "</CONTROL><VALUE>" + c.Text + "</VALUE></CMD>");
        }

        public static void SendKeypress(string key, string modifiers)
        {
            Send("<CMD><KEYPRESS><KEY>" + key + "</KEY><MODIFIERS>" + modifiers + "</MODIFIERS></CMD>");
        }

        /// <summary>From any thread.</summary>
        internal static void Report(string text)
        {
            // BeginInvoke moves the write onto the label's thread; before Initialize there is no
            // label and nothing is shown.
            if (dialogue != null && !dialogue.IsDisposed) dialogue.BeginInvoke((Action)(() => dialogue.Text = text));
        }

        private static void Accept(TcpListener server)
        {
            try
            {
                while (true)
                {
                    TcpClient client = server.AcceptTcpClient();
                    // A client that stops reading can hold up a write for at most 2 s; then the
                    // write throws, and Send closes that client.
                    client.SendTimeout = 2000;
                    lock (clients) clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>A record is taken once its &lt;/CMD&gt; has come.</summary>
        private static void Serve(TcpClient client)
        {
            // The Decoder keeps a multibyte UTF-8 character that is split across two reads whole.
            Decoder decoder = Encoding.UTF8.GetDecoder();
            byte[] bytes = new byte[4096];
            char[] chars = new char[4096];
            StringBuilder buffer = new StringBuilder();
            try
            {
                NetworkStream stream = client.GetStream();
                int read;
                while ((read = stream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    buffer.Append(chars, 0, decoder.GetChars(bytes, 0, read, chars, 0));
                    List<string> records = new List<string>();
                    int end;
                    // The end tag is matched in any case. Only the text after the last "<CMD>"
                    // before it is kept: "x<CMD><READ><CONTROL>a</CONTROL></CMD>" gives
                    // "<READ><CONTROL>a</CONTROL>". A piece with no "<CMD>" is dropped, and the
                    // text after the end tag waits for more.
                    while ((end = buffer.ToString().IndexOf("</CMD>", StringComparison.OrdinalIgnoreCase)) > -1)
                    {
                        string text = buffer.ToString(0, end);
                        buffer.Remove(0, end + 6);
                        int start = text.LastIndexOf("<CMD>", StringComparison.OrdinalIgnoreCase);
                        if (start > -1) records.Add(text.Substring(start + 5));
                    }
                    // Called after every read, even with no records; an empty list does nothing.
                    Process(client, records);
                }
            }
            catch (Exception)
            {
            }
            // Reached at end of stream or on any exception, including a failed Answer inside
            // Process.
            lock (clients) clients.Remove(client);
            client.Close();
        }

        /// <summary>ADIF records go into the file with the file timer stopped; its tick then reads them
        /// as contacts other stations saved and updates list, multipliers and score.</summary>
        private static void Process(TcpClient client, List<string> records)
        {
            bool adding = false;
            foreach (string record in records)
            {
                // The name between the first "<" and the first ">", upper-cased: "<read>…" gives
                // READ; a record without it gives "", which falls to the default case.
                string command = record.StartsWith("<") && record.IndexOf('>') > 0 ? record.Substring(1, record.IndexOf('>') - 1).ToUpperInvariant() : "";
                string control = StringFunctions.ParseFieldInXMLRecord(record, "CONTROL");
                string value = StringFunctions.ParseFieldInXMLRecord(record, "VALUE");
                // Matched by name in any case among the watched controls; null when none matches.
                Control target = watched.Find(c => c.Name.Equals(control, StringComparison.OrdinalIgnoreCase));
                string error = "";
                switch (command)
                {
                    case "READ":
                        if (target == null) { error = "Unknown control " + control; break; }
                        string text = "";
                        // Invoke blocks this thread until the UI thread has read the text, so the
                        // reply carries the current value.
                        form.Invoke((Action)(() => text = target.Text));
                        Answer(client, "<CMD><READRESPONSE><CONTROL>" + control.ToUpperInvariant() + "</CONTROL><VALUE>" + text + "</VALUE></CMD>");
                        break;
                    case "UPDATE":
                        if (target == null) { error = "Unknown control " + control; break; }
                        // Queued without waiting, and no reply is sent when it succeeds.
                        form.BeginInvoke((Action)(() => target.Text = value));
                        break;
                    case "CLEAR":
                        // Relies on the form having a control named txtEntryCall.
                        form.BeginInvoke((Action)(() => { FormFunctions.ClearAllEntryTextBoxes(form); form.Controls["txtEntryCall"].Focus(); }));
                        break;
                    case "ENTER":
                        form.BeginInvoke((Action)form.LogTheContact);
                        break;
                    case "LISTCALLS":
                        int count;
                        // A missing or non-numeric COUNT is passed on as -1.
                        if (!int.TryParse(StringFunctions.ParseFieldInXMLRecord(record, "COUNT"), out count)) count = -1;
                        form.BeginInvoke((Action)(() => form.ListCallsAPI(count)));
                        break;
                    case "PROGRAM":
                        Answer(client, "<CMD><PROGRAMRESPONSE><PGM>" + Constants.FullTitle + "</PGM><VER>" + Constants.ProgramVersion + "</VER></CMD>");
                        break;
                    case "READBMF":
                        Answer(client, "<CMD><READBMFRESPONSE><BAND>" + Variables.currentBand + "</BAND><MODE>" + Variables.currentMode + "</MODE><FREQ>" + RigInterface.strFrequency + "</FREQ></CMD>");
                        break;
                    case "CHECKWORKED":
                        string field = StringFunctions.ParseFieldInXMLRecord(record, "FIELD");
                        // FIELD names a public field with "fld" in front, in any case: CALL finds
                        // fldCall. Each contact's value, turned to a string, is compared with
                        // VALUE ignoring case.
                        FieldInfo info = typeof(VariablesQSORecord).GetField("fld" + field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (info == null) { error = "Unknown field " + field; break; }
                        bool worked;
                        lock (QSOList.QSOlist) worked = QSOList.QSOlist.Exists(q => string.Equals(Convert.ToString(info.GetValue(q)), value, StringComparison.OrdinalIgnoreCase));
                        Answer(client, "<CMD><CHECKWORKEDRESPONSE><FIELD>" + field + "</FIELD><VALUE>" + value + "</VALUE><WORKED>" + (worked ? "TRUE" : "FALSE") + "</WORKED></CMD>");
                        break;
                    case "ADDADIFRECORD":
                        List<VariablesQSORecord> contacts = ADIF.ReadADIF(value).ConvertAll(ADIF.RecordFromADIF);
                        if (contacts.Count == 0) { error = "No ADIF record"; break; }
                        // adding spans every ADDADIFRECORD in this batch, so the file timer is
                        // stopped once and restarted once after the loop.
                        if (!adding) form.SetFileTimerAPI(false);
                        adding = true;
                        try
                        {
                            contacts.ForEach(contact => MainWorker.AddRecord(contact, 0));
                        }
                        catch (Exception ex)
                        {
                            error = "Not added: " + ex.Message;
                            // Leaves the switch without sending OK; contacts added before the
                            // failure stay, and the timer is still restarted below because adding
                            // is already true.
                            break;
                        }
                        Answer(client, "<CMD><ADDADIFRECORDRESPONSE><VALUE>OK</VALUE></CMD>");
                        break;
                    default:
                        error = "Unknown command " + command;
                        break;
                }
                if (error.Length > 0)
                {
                    Answer(client, "<CMD><ERROR><VALUE>" + error + "</VALUE></CMD>");
                }
            }
            if (adding)
            {
                form.SetFileTimerAPI(true);
                // The tick runs at once on the UI thread, so the new records are taken up without
                // waiting for the timer.
                form.BeginInvoke((Action)(() => form.fileTimer_Tick(form, EventArgs.Empty)));
            }
        }

        private static void Answer(TcpClient client, string record)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(record + "\r\n");
            // The lock on the client keeps this thread's reply and a broadcast from another thread
            // from mixing on one stream.
            lock (client)
            {
                client.GetStream().Write(bytes, 0, bytes.Length);
            }
        }

        private static void Send(string record)
        {
            List<TcpClient> all;
            // Writes go to a copy, so a slow client never holds the list lock.
            lock (clients) all = new List<TcpClient>(clients);
            foreach (TcpClient client in all)
            {
                try
                {
                    Answer(client, record);
                }
                catch (Exception)
                {
                    // Closing makes that client's Serve Read fail, and Serve then takes it out of
                    // the list.
                    client.Close();
                }
            }
        }
    }
}

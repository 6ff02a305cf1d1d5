/*
 * Talks as a client to another logbook program's API over TCP, using the same record format that
 * N3FJPTCP serves. AddDirect copies the whole log out as ADIF records on a thread of its own, over
 * a connection of its own. CheckMasterFileForEntity asks a CHECKWORKED question over one
 * connection kept in static state (logbook with its receive buffer), and it backs off for a while
 * after a failure. Connect, Send and Answer are shared by both paths: each command is sent as one
 * UTF-8 line, and the answer is read up to the matching response record.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>The link to the general logbook: a program answering the API (see N3FJPTCP) on Host:Port.</summary>
    static class N3FJPAPIClient
    {
        public static string Host = "127.0.0.1";
        public static int Port = 1101;
        /// <summary>
        /// Milliseconds: ConnectTimeout bounds each Connect, and AnswerTimeout becomes the read
        /// timeout for each worked check.
        /// </summary>
        private const int ConnectTimeout = 300;
        private const int AnswerTimeout = 500;
        // After a failed connection the logbook is not asked again for this long.
        private static readonly TimeSpan RetryAfter = TimeSpan.FromSeconds(60);
        /// <summary>
        /// The kept connection and the text read after its last answer; received belongs to that
        /// connection only and is cleared whenever a new one is made.
        /// </summary>
        private static TcpClient logbook;
        private static StringBuilder received = new StringBuilder();
        /// <summary>
        /// failedAt is set only when a fresh connection fails; failureReported keeps the dialogue
        /// message to one per run of failures.
        /// </summary>
        private static DateTime failedAt = DateTime.MinValue;
        private static bool failureReported;

        public static void LoadSettings()
        {
            Host = MainWorker.Settings.GetUserPerferences("N3FJPAPIClientHost", "127.0.0.1");
            Port = MainWorker.ReadInt(MainWorker.Settings, "N3FJPAPIClientPort", 1101);
        }

        public static void SaveSettings()
        {
            MainWorker.Settings.UpdateUserPreferences("N3FJPAPIClientHost", Host);
            MainWorker.Settings.UpdateUserPreferences("N3FJPAPIClientPort", Port.ToString());
        }

        /// <summary>"TRUE": the whole log, as ADIF records on a thread of its own; the dialogue tells how many.</summary>
        public static void AddDirect(string all)
        {
            List<VariablesQSORecord> contacts;
            // The list is copied under its lock, so the thread walks a snapshot while logging goes
            // on.
            lock (QSOList.QSOlist) contacts = new List<VariablesQSORecord>(QSOList.QSOlist);
            // Copied so that a settings change made during the transfer leaves this one untouched.
            string host = Host;
            int port = Port;
            new Thread(() =>
            {
                int taken = 0;
                try
                {
                    using (TcpClient client = Connect(host, port))
                    {
                        StringBuilder answers = new StringBuilder();
                        foreach (VariablesQSORecord contact in contacts)
                        {
                            Send(client, "<CMD><ADDADIFRECORD><VALUE>" + ADIFRecord(contact) + "</VALUE></CMD>");
                            // Each record waits up to 5000 ms for its own answer; only a VALUE of
                            // OK counts, and any other answer just leaves taken as it is.
                            if (StringFunctions.ParseFieldInXMLRecord(Answer(client, answers, "ADDADIFRECORDRESPONSE", 5000), "VALUE") == "OK") taken++;
                        }
                    }
                    N3FJPTCP.Report("Transfer via API: " + taken + " of " + contacts.Count + " contacts added to the logbook at " + host + ":" + port + ".");
                }
                catch (Exception ex)
                {
                    // An exception ends the transfer, and the count so far is still reported.
                    N3FJPTCP.Report("Transfer via API: " + taken + " of " + contacts.Count + " contacts added; the logbook at " + host + ":" + port + " did not answer (" + ex.Message + ").");
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>"New one!" when the logbook has not worked it (field as CHECKWORKED names it). No logbook
        /// answering is said once, and asked again only after RetryAfter.</summary>
        public static void CheckMasterFileForEntity(string entity, Label dialogue, string field)
        {
            // Nothing is asked when the API is off, the entity is empty, or a fresh connection
            // failed less than RetryAfter ago.
            if (!Variables.N3FJPTCPEnabled || entity.Length == 0 || DateTime.Now - failedAt < RetryAfter) return;
            string answer;
            while (true)
            {
                // A kept connection the logbook dropped gets one new try.
                bool fresh = logbook == null;
                try
                {
                    if (fresh)
                    {
                        logbook = Connect(Host, Port);
                        received.Clear();
                    }
                    Send(logbook, "<CMD><CHECKWORKED><FIELD>" + field + "</FIELD><VALUE>" + entity + "</VALUE></CMD>");
                    answer = Answer(logbook, received, "CHECKWORKEDRESPONSE", AnswerTimeout);
                    break;
                }
                catch (Exception)
                {
                    CloseClient();
                    if (!fresh) continue;
                    // Starts the RetryAfter wait that the guard at the top of the method checks.
                    failedAt = DateTime.Now;
                    if (!failureReported)
                    {
                        failureReported = true;
                        dialogue.Text = "Your logbook does not answer at " + Host + ":" + Port + " (Settings > Application Program Interface).";
                    }
                    return;
                }
            }
            // A good answer re-arms the one-time failure message.
            failureReported = false;
            // Only FALSE changes the dialogue; TRUE or any other answer leaves it as it is.
            if (StringFunctions.ParseFieldInXMLRecord(answer, "WORKED") == "FALSE")
            {
                dialogue.Text = "New one!  " + entity + " is not in your logbook.";
            }
        }

        public static void CloseClient()
        {
            if (logbook != null)
            {
                logbook.Close();
                logbook = null;
            }
        }

        // The settings changed.
        internal static void Reset()
        {
            // Clearing failedAt lets the next check connect at once rather than after the wait.
            CloseClient();
            failedAt = DateTime.MinValue;
            failureReported = false;
        }

        private static TcpClient Connect(string host, int port)
        {
            TcpClient client = new TcpClient();
            // The connect is started asynchronously so the wait can be bounded; EndConnect then
            // throws if the attempt itself failed.
            IAsyncResult connecting = client.BeginConnect(host, port, null, null);
            if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeout))
            {
                client.Close();
                throw new TimeoutException("no connection within " + ConnectTimeout + " ms");
            }
            client.EndConnect(connecting);
            return client;
        }

        private static void Send(TcpClient client, string record)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(record + "\r\n");
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        // Passes over the logbook's CHANGE and KEYPRESS records.
        private static string Answer(TcpClient client, StringBuilder buffer, string name, int timeout)
        {
            // Read throws once this many milliseconds pass without data, and the callers catch
            // that as a failure.
            client.ReceiveTimeout = timeout;
            byte[] bytes = new byte[4096];
            while (true)
            {
                int end;
                // The buffer is split at each ordinal "</CMD>"; the record is the text before it,
                // and removing end + 6 drops the tag too. Records without "<CMD><name>" are
                // discarded, and any text left after a returned record stays for the next call.
                while ((end = buffer.ToString().IndexOf("</CMD>", StringComparison.Ordinal)) > -1)
                {
                    string record = buffer.ToString(0, end);
                    buffer.Remove(0, end + 6);
                    if (record.Contains("<CMD><" + name + ">")) return record;
                }
                int read = client.GetStream().Read(bytes, 0, bytes.Length);
                // A read of 0 bytes means the peer closed; it is thrown so the caller treats it
                // like any other failure.
                if (read == 0) throw new SocketException((int)SocketError.ConnectionReset);
                buffer.Append(Encoding.UTF8.GetString(bytes, 0, read));
            }
        }

        // The fields a general logbook takes, and the points (ADIF's reader takes APP_FENVIDEX_ back).
        private static string ADIFRecord(VariablesQSORecord q)
        {
            // Names and values alternate in pairs, which is why the loop below steps by 2.
            string[] fields =
            {
                "CALL", q.fldCall, "QSO_DATE", q.fldDateStr, "TIME_ON", q.fldTimeOnStr, "BAND", q.fldBand, "MODE", q.fldMode, "FREQ", q.fldFrequency,
                "RST_SENT", q.fldRstS, "RST_RCVD", q.fldRstR, "CQZ", q.fldCQZone, "ITUZ", q.fldITUZone, "CONT", q.fldContinent,
                "COUNTRY", q.fldCountryWorked, "PFX", q.fldPrefix, "NAME", q.fldNameR, "OPERATOR", q.fldOperator,
                "CONTEST_ID", q.fldContestID, "STX_STRING", q.fldSerialNoS, "SRX_STRING", q.fldSerialNoR, "COMMENT", q.fldComments,
                "APP_FENVIDEX_POINTS", q.fldPoints.ToString(System.Globalization.CultureInfo.InvariantCulture),
            };
            StringBuilder adif = new StringBuilder();
            for (int i = 0; i < fields.Length; i += 2)
            {
                // Empty values are left out of the record; each value goes through ADIF.ToADIF
                // under its field name before it is wrapped.
                if (fields[i + 1].Length > 0) adif.Append(ADIF.Field(fields[i], ADIF.ToADIF(fields[i], fields[i + 1])));
            }
            return adif.Append("<EOR>").ToString();
        }
    }
}

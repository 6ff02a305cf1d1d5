/*
 * Tests of the program's TCP API. Most tests start the main form with the API turned on through
 * its settings dialog. An ApiPeer then either connects to Port as a client program or listens on
 * Port + 1 as the logbook the form calls. ApiPeer gathers everything it receives on a background
 * thread and can answer it, while the test pumps the form's messages until the expected text or
 * state appears. Every exchange is framed as <CMD>…</CMD> records, and results are checked both in
 * those records and in the shared static QSOList.QSOlist and Variables.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    /// <summary>
    /// A program connected to the API (or, listening, standing as the logbook); what it receives
    /// is gathered on a thread while the test pumps the form.
    /// </summary>
    sealed class ApiPeer : IDisposable
    {
        /// <summary>
        /// Set only in listening mode; client is then filled in on the reading thread once the form
        /// connects.
        /// </summary>
        private readonly TcpListener listener;
        private TcpClient client;
        private readonly StringBuilder received = new StringBuilder();

        public ApiPeer(int port, bool listen = false, Func<string, string> answer = null)
        {
            // In listening mode the constructor only starts listening: the connection is accepted
            // on the reading thread, so the constructor does not block before the form has
            // connected.
            if (listen) (listener = new TcpListener(IPAddress.Loopback, port)).Start();
            else client = new TcpClient("127.0.0.1", port);
            // The reading thread is a background thread, so one still blocked in a read does not
            // keep the test process alive.
            new Thread(() => Read(answer)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Locked because the reading thread appends to the same builder while the test reads it.
        /// </summary>
        public string Received
        {
            get { lock (received) return received.ToString(); }
        }

        /// <summary>
        /// Needs client set, which in listening mode happens only after the form has connected.
        /// </summary>
        public void Send(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        /// <summary>Waits, pumping the form, for a record that holds the text.</summary>
        public string WaitFor(string text)
        {
            // Waits up to 5000 ms.
            PumpUntil(() => Received.Contains(text), 5000);
            string all = Received;
            int at = all.IndexOf(text);
            // Cuts out the whole record around the first match: from the last "<CMD>" at or before
            // it to the end of the first "</CMD>" after it (+6 is the length of "</CMD>"). For
            // "<CMD><A></CMD><CMD><B>x</B></CMD>" and text "<B>", at = 19, start = 14, end = 27,
            // and the length 27 + 6 − 14 = 19 gives "<CMD><B>x</B></CMD>".
            return all.Substring(all.LastIndexOf("<CMD>", at), all.IndexOf("</CMD>", at) + 6 - all.LastIndexOf("<CMD>", at));
        }

        private void Read(Func<string, string> answer)
        {
            byte[] bytes = new byte[4096];
            int read;
            // Any exception, such as the read failing once Dispose closes the socket, ends the
            // thread quietly.
            try
            {
                // Listening mode: the first connection the form makes becomes the peer's client.
                if (client == null) client = listener.AcceptTcpClient();
                while ((read = client.GetStream().Read(bytes, 0, bytes.Length)) > 0)
                {
                    lock (received) received.Append(Encoding.UTF8.GetString(bytes, 0, read));
                    // The answer sees all text received so far, not just this chunk, and a null
                    // reply sends nothing; it is asked again after every read.
                    string reply = answer == null ? null : answer(Received);
                    if (reply != null) Send(reply);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closing the client ends the reading loop. Stopping the listener also ends an
        /// AcceptTcpClient that is still waiting.
        /// </summary>
        public void Dispose()
        {
            if (client != null) client.Close();
            if (listener != null) listener.Stop();
        }
    }

    public class ApiTests
    {
        /// <summary>
        /// The API listens here and the logbook defaults to Port + 1. The no-logbook test uses Port
        /// + 9, where no test listens.
        /// </summary>
        private const int Port = 42210;

        /// <summary>The main form with the API on (Settings > Application Program Interface).</summary>
        private static MainFormHarness StartWithApi(int logbookPort = Port + 1)
        {
            MainFormHarness start = new MainFormHarness();
            // Set before the menu click, so it is in place when the click opens the API dialog,
            // which it fills to enable the API on these ports.
            start.OnDialog = Fill<frmN3FJPTCP>("chkEnabled", true, "numPort", Port, "numLogbookPort", logbookPort);
            start.Invoke("applicationProgramInterfaceAPIToolStripMenuItem_Click");
            Variables.userCall = "N1ZZ";
            return start;
        }

        /// <summary>
        /// For example, Update("TXTENTRYCALL", "W1AW") gives
        /// "&lt;CMD&gt;&lt;UPDATE&gt;&lt;CONTROL&gt;TXTENTRYCALL&lt;/CONTROL&gt;&lt;VALUE&gt;W1AW&lt;/VALUE&gt;&lt;/CMD&gt;".
        /// </summary>
        private static string Update(string control, string value)
        {
            return "<CMD><UPDATE><CONTROL>" + control + "</CONTROL><VALUE>" + value + "</VALUE></CMD>";
        }

        [Fact]
        public void ClientSetsTheFieldsAndLogsTheContact()
        {
            using (MainFormHarness start = StartWithApi())
            using (ApiPeer program = new ApiPeer(Port))
            {
                // Four updates in one write. One control name is in lower case, and the later
                // assertion on fldRstS expects it to be applied all the same.
                program.Send(Update("TXTENTRYCALL", "DL1ABC") + Update("txtEntryRSTS", "599") + Update("TXTENTRYRSTR", "579") + Update("TXTENTRYCQZONE", "14") + "\r\n");
                program.Send("<CMD><READ><CONTROL>TXTENTRYCQZONE</CONTROL></CMD>");
                // The READ is answered with the value set by the earlier UPDATE, so the test
                // expects commands to be handled in the order they arrive.
                Assert.Equal("<CMD><READRESPONSE><CONTROL>TXTENTRYCQZONE</CONTROL><VALUE>14</VALUE></CMD>", program.WaitFor("READRESPONSE"));
                Assert.Equal("DL1ABC", start["txtEntryCall"]);

                program.Send("<CMD><ENTER></CMD>");
                PumpUntil(() => QSOList.QSOlist.Any(q => q.fldCall == "DL1ABC"), 5000);
                VariablesQSORecord contact = QSOList.QSOlist.Single(q => q.fldCall == "DL1ABC");
                Assert.Equal(new[] { "599", "579", "14" }, new[] { contact.fldRstS, contact.fldRstR, contact.fldCQZone });
                // After logging, the call box is expected to be empty and the list's fifth column
                // to show the call.
                Assert.Equal("", start["txtEntryCall"]);
                Assert.Equal("DL1ABC", start.List.Items[0].SubItems[4].Text);

                // Two commands in one write, each expected to get its own response record.
                program.Send("<CMD><PROGRAM></CMD><CMD><READBMF></CMD>");
                Assert.Contains("<VER>" + Constants.ProgramVersion + "</VER>", program.WaitFor("PROGRAMRESPONSE"));
                Assert.Contains("<BAND>" + Variables.currentBand + "</BAND><MODE>" + Variables.currentMode + "</MODE>", program.WaitFor("READBMFRESPONSE"));
            }
        }

        [Fact]
        public void ChangeOfTheCallFieldReachesConnectedClients()
        {
            using (MainFormHarness start = StartWithApi())
            using (ApiPeer program = new ApiPeer(Port))
            {
                // Gives the form time to accept the connection before the change, so the change
                // has a connected client to reach.
                Pump(200);
                start["txtEntryCall"] = "K1ABC";
                program.WaitFor("<CMD><CHANGE><CONTROL>TXTENTRYCALL</CONTROL><VALUE>K1ABC</VALUE></CMD>");
            }
        }

        [Fact]
        public void TransferViaApiSendsEveryContactAsAdifToTheLogbook()
        {
            using (MainFormHarness start = StartWithApi())
            using (ApiPeer logbook = new ApiPeer(Port + 1, true, r => r.EndsWith("</CMD>\r\n") ? "<CMD><CHANGE><CONTROL>LBLDIALOGUE</CONTROL><VALUE></VALUE></CMD><CMD><ADDADIFRECORDRESPONSE><VALUE>OK</VALUE></CMD>" : null))
            {
                // The expected ADIF below is derived from these fields. "2024/11/30" becomes
                // 20241130, "12:01" becomes 1201, band "20" becomes 20M, mode "PH" becomes SSB,
                // and each length is the value's character count (DL1ABC → CALL:6). The second
                // contact sets no fldPoints, so its points are 0.
                QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "DL1ABC", fldBand = "20", fldMode = "PH", fldDateStr = "2024/11/30", fldTimeOnStr = "12:01", fldCQZone = "14", fldPoints = 3 });
                QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "JA1ABC", fldBand = "15", fldMode = "CW", fldDateStr = "2024/11/30", fldTimeOnStr = "12:02", fldCQZone = "25" });
                start.Invoke("transferViaAPIToolStripMenuItem_Click");

                // Waits for the progress text showing that both contacts have gone.
                PumpUntil(() => start["lblDialogue"].StartsWith("Transfer via API: 2 of 2"), 5000);
                Assert.Contains("<CMD><ADDADIFRECORD><VALUE><CALL:6>DL1ABC <QSO_DATE:8>20241130 <TIME_ON:4>1201 <BAND:3>20M <MODE:3>SSB <CQZ:2>14 <APP_FENVIDEX_POINTS:1>3 <EOR></VALUE></CMD>", logbook.Received);
                Assert.Contains("<CALL:6>JA1ABC <QSO_DATE:8>20241130 <TIME_ON:4>1202 <BAND:3>15M <MODE:2>CW <CQZ:2>25 <APP_FENVIDEX_POINTS:1>0 <EOR>", logbook.Received);
            }
        }

        [Fact]
        public void AddAdifRecordCommandAddsToTheLog()
        {
            using (MainFormHarness start = StartWithApi())
            using (ApiPeer program = new ApiPeer(Port))
            {
                // The lengths must match the values: "Fed. Rep. of Germany" is 20 characters. The
                // logged band is expected as "20" from 20M, and RST_RCVD goes to fldRstR.
                program.Send("<CMD><ADDADIFRECORD><VALUE><CALL:6>DL1ABC <BAND:3>20M <MODE:2>CW <CQZ:2>14 <ITUZ:2>28 <RST_RCVD:3>599 <COUNTRY:20>Fed. Rep. of Germany <EOR></VALUE></CMD>");
                Assert.Equal("<CMD><ADDADIFRECORDRESPONSE><VALUE>OK</VALUE></CMD>", program.WaitFor("ADDADIFRECORDRESPONSE"));
                PumpUntil(() => QSOList.QSOlist.Any(q => q.fldCall == "DL1ABC"), 5000);
                Assert.Equal(new[] { "20", "CW", "14", "599" }, QSOList.QSOlist.Where(q => q.fldCall == "DL1ABC").Select(q => new[] { q.fldBand, q.fldMode, q.fldCQZone, q.fldRstR }).Single());
                // Counting the log file as well as the in-memory list shows the record was also
                // written to disk.
                Assert.Equal(1, MainWorker.CheckQSOCount(MainWorker.userPathFile));
                Assert.Equal("DL1ABC", start.List.Items[0].SubItems[4].Text);
                Assert.Equal(new[] { "1", "2" }, new[] { start["lblQSO1"], start["lblQSO3"] });
            }
        }

        /// <summary>Types the call and leaves the call box for the received report.</summary>
        private static string LeaveCall(MainFormHarness start, string call)
        {
            start["txtEntryCall"] = call;
            start.Form.ActiveControl = start.Control<TextBox>("txtEntryRSTR");
            // Returns whatever the Leave handler left in the dialogue label.
            start.Invoke("txtEntryCall_Leave", null, EventArgs.Empty);
            return start["lblDialogue"];
        }

        [Fact]
        public void CountryNeverWorkedInTheLogbookIsReportedNew()
        {
            // The logbook is this program's own API, so it answers from this log.
            using (MainFormHarness start = StartWithApi(Port))
            {
                // The log holds only a German contact, so Japan is expected to be reported new and
                // Germany not.
                QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "DL2XX", fldCountryWorked = "Fed. Rep. of Germany" });
                Assert.Equal("New one!  Japan is not in your logbook.", LeaveCall(start, "JA1ABC"));
                Assert.DoesNotContain("New one!", LeaveCall(start, "DL1ABC"));
            }
        }

        [Fact]
        public void UnknownCommandIsAnsweredWithAnErrorAndChangesNothing()
        {
            using (MainFormHarness start = StartWithApi())
            using (ApiPeer program = new ApiPeer(Port))
            {
                program.Send("<CMD><DELETEALL><CONTROL>TXTENTRYCALL</CONTROL><VALUE>X</VALUE></CMD>");
                // Waits on "<ERROR>" because the reply is only expected to name the unknown
                // command.
                Assert.Equal("<CMD><ERROR><VALUE>Unknown command DELETEALL</VALUE></CMD>", program.WaitFor("<ERROR>"));
                program.Send(Update("TXTNOSUCHBOX", "X"));
                Assert.Contains("Unknown control TXTNOSUCHBOX", program.WaitFor("TXTNOSUCHBOX"));
                // Gives the form time to act on anything it wrongly accepted before checking that
                // nothing changed.
                Pump(200);
                Assert.Equal("", start["txtEntryCall"]);
                Assert.Empty(QSOList.QSOlist);
            }
        }

        [Fact]
        public void CommandSplitAcrossTwoReadsIsReadWhole()
        {
            using (MainFormHarness start = StartWithApi())
            using (ApiPeer program = new ApiPeer(Port))
            {
                // The record is cut inside a tag, and the 300 ms pump between the writes keeps the
                // halves from arriving together. The form must hold the first part until the
                // closing </CMD> arrives.
                program.Send("<CMD><UPDATE><CONTROL>TXTENTRYCALL</CONT");
                Pump(300);
                program.Send("ROL><VALUE>W1AW</VALUE></CMD>");
                PumpUntil(() => start["txtEntryCall"] == "W1AW", 3000);
            }
        }

        [Fact]
        public void NoLogbookListeningIsReportedOnceWithoutBlocking()
        {
            // The client is enabled directly and pointed at Port + 9, where nothing listens. Reset
            // runs here and again in finally, so neither this test nor a later one starts from a
            // state left by the other.
            Variables.N3FJPTCPEnabled = true;
            N3FJPAPIClient.Port = Port + 9;
            N3FJPAPIClient.Reset();
            Label dialogue = new Label();
            try
            {
                Stopwatch first = Stopwatch.StartNew();
                N3FJPAPIClient.CheckMasterFileForEntity("Japan", dialogue, "COUNTRYWORKED");
                // The refused connection must be reported within a second rather than hanging.
                Assert.True(first.ElapsedMilliseconds < 1000);
                Assert.Equal("Your logbook does not answer at 127.0.0.1:" + (Port + 9) + " (Settings > Application Program Interface).", dialogue.Text);

                dialogue.Text = "";
                Stopwatch second = Stopwatch.StartNew();
                N3FJPAPIClient.CheckMasterFileForEntity("Spain", dialogue, "COUNTRYWORKED");
                // The second lookup is expected to return in under 50 ms and write nothing, so the
                // failure is reported once and not retried.
                Assert.True(second.ElapsedMilliseconds < 50);
                Assert.Equal("", dialogue.Text);
            }
            finally
            {
                Variables.N3FJPTCPEnabled = false;
                N3FJPAPIClient.Reset();
            }
        }
    }
}

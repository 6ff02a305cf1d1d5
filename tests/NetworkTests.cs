/*
 * Runs the main form as one networked logging station on the loopback address and checks what
 * in-process NetworkBandAndChat stations receive from it and what it does with their transactions.
 * Station writes a Settings.xml for the server or client role before opening the form on it. Other
 * builds a windowless station whose Peer records transactions, chat messages and band overlaps.
 * Tests send hand-built envelopes from the peers, then pump the message loop until the expected
 * record, list row or label text appears. Dispose stops the peers and resets the static network
 * state for the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    /// <summary>
    /// The network on 127.0.0.1: the main form is one station (the server or a client); the
    /// others are NetworkBandAndChat instances that record what reaches them.
    /// </summary>
    public sealed class NetworkTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test takes the next port (42101,
        /// 42102, ...) and no test reuses an earlier test's port.
        /// </summary>
        private static int lastPort = 42100;
        private readonly int port = ++lastPort;
        private readonly List<Peer> peers = new List<Peer>();

        /// <summary>
        /// What one windowless station received, in arrival order; Transactions holds entries such
        /// as "ADD DL1ABC" or "DELETE 1".
        /// </summary>
        sealed class Peer
        {
            public NetworkBandAndChat Net;
            public List<string> Transactions = new List<string>();
            public List<string> Messages = new List<string>();
            public List<string> Overlaps = new List<string>();
        }

        /// <summary>
        /// The network flags, client name and contact list are static, so they must be put back
        /// here or the next test starts on this test's state.
        /// </summary>
        public void Dispose()
        {
            foreach (Peer p in peers) p.Net.StopService();
            NetworkBandAndChat.NetworkFunctionsEnabled = NetworkLogging.TCPNetworkLogging = NetworkLogging.TCPNetworkClient = false;
            NetworkBandAndChat.thisClientName = Dns.GetHostName();
            QSOList.QSOlist.Clear();
        }

        /// <summary>The main form as the server SERVER or the client CLIENT of 127.0.0.1.</summary>
        private MainFormHarness Station(bool server, bool tcp = true)
        {
            // Only these keys are written, and the harness is opened with fresh set to false so
            // this file is not deleted before the form reads it.
            if (Directory.Exists(SettingsFolder)) Directory.Delete(SettingsFolder, true);
            Directory.CreateDirectory(SettingsFolder);
            UserPreferencesGeneric settings = new UserPreferencesGeneric();
            string[] keys = { "NetworkFunctionsEnabled", "True", "NetworkServerName", server ? Dns.GetHostName() : "127.0.0.1", "NetworkStationName", server ? "SERVER" : "CLIENT",
                "NetworkPort", port.ToString(), "TCPNetworkLogging", tcp.ToString(), "userCall", "W5ABC" };
            for (int i = 0; i < keys.Length; i += 2) settings.UpdateUserPreferences(keys[i], keys[i + 1]);
            settings.SaveSettingsFile(Path.Combine(SettingsFolder, "Settings.xml"));
            QSOList.QSOlist.Clear();
            return new MainFormHarness(false);
        }

        /// <summary>Another station, without a window; a client waits until it is connected.</summary>
        private Peer Other(string name, bool server = false)
        {
            // These NetworkBandAndChat settings are static, so they are set only for the
            // constructor and then restored to the main form's values; Port stays because both
            // sides share it.
            string[] kept = { NetworkBandAndChat.ServerName, NetworkBandAndChat.thisClientName };
            bool network = NetworkBandAndChat.NetworkFunctionsEnabled;
            NetworkBandAndChat.NetworkFunctionsEnabled = true;
            NetworkBandAndChat.ServerName = server ? Dns.GetHostName() : "127.0.0.1";
            NetworkBandAndChat.thisClientName = name;
            NetworkBandAndChat.Port = port;
            Peer p = new Peer { Net = new NetworkBandAndChat() };
            NetworkBandAndChat.NetworkFunctionsEnabled = network;
            NetworkBandAndChat.ServerName = kept[0];
            NetworkBandAndChat.thisClientName = kept[1];
            // A DELETE carries only a key and is recorded as is; other transactions record their
            // FLDCALL, which is empty for CLEAR and LIST, giving "CLEAR " and "LIST ".
            p.Net.NewNetworkTransaction += (from, t, data) => p.Transactions.Add(t + " " + (t == "DELETE" ? data : StringFunctions.ParseFieldInXMLRecord(data, "FLDCALL")));
            p.Net.NewMessage += (message, to, from) => p.Messages.Add(message);
            p.Net.NewBandOverlap += from => p.Overlaps.Add(from);
            peers.Add(p);
            PumpUntil(() => p.Net.ClientConnectionStatus(), 5000);
            return p;
        }

        /// <summary>A transaction as Form1 sends it.</summary>
        private static string Transaction(string transaction, string data)
        {
            // FROM is always this machine's host name, which is why the file-share warning below
            // names it.
            return "<BOR><NTWK><FROM>" + Dns.GetHostName() + "</FROM><TRANSACTION>" + transaction + "</TRANSACTION><XMLDATA>" + data + "</XMLDATA><EOR>";
        }

        private static void LogByHand(MainFormHarness h, string call)
        {
            // The report and zone boxes are filled directly, so no Enter handler supplies
            // defaults, and the contact is logged at once.
            Set(h.Form, "txtEntryCall", call, "txtEntryRSTR", "599", "txtEntryRSTS", "599", "txtEntryCQZone", "05");
            h.Invoke("LogTheContact");
        }

        [Fact]
        public void ClientContactIsSavedByTheServerListedAtBothAndEditedAndDeletedThere()
        {
            // The client's ADD must come back to it, be saved under key 1, reach QSOList and fill
            // sub-item 4, the call, of the server's list; EDIT on key 1 and DELETE "1" must then
            // change and remove it in both list and file.
            using (MainFormHarness server = Station(true))
            {
                Peer client = Other("CLIENT1");
                client.Net.SendFromClientToServer(Transaction("ADD", NetworkLogging.CreateStringRecord(Contact("DL1ABC"))));

                PumpUntil(() => client.Transactions.Contains("ADD DL1ABC"), 5000);
                PumpUntil(() => InFile().Count == 1, 5000);
                Assert.Equal("1:DL1ABC", InFile()[0].fldPrimaryKey + ":" + InFile()[0].fldCall);
                Assert.Equal(new[] { "DL1ABC" }, QSOList.QSOlist.Select(q => q.fldCall));
                Assert.Equal("DL1ABC", server.List.Items[0].SubItems[4].Text);

                client.Net.SendFromClientToServer(Transaction("EDIT", NetworkLogging.CreateStringRecord(Contact("DL1ABD", key: 1))));
                PumpUntil(() => client.Transactions.Contains("EDIT DL1ABD"), 5000);
                PumpUntil(() => QSOList.QSOlist[0].fldCall == "DL1ABD" && InFile()[0].fldCall == "DL1ABD", 5000);

                client.Net.SendFromClientToServer(Transaction("DELETE", "1"));
                PumpUntil(() => client.Transactions.Contains("DELETE 1"), 5000);
                PumpUntil(() => QSOList.QSOlist.Count == 0 && InFile().Count == 0, 5000);

                // A key deleted already: no error, and the log's timers come back on.
                server.OnDialog = f => IsMessageBox(f) && Press(f, "OK");
                // Message boxes are answered OK so none can block the pump; the repeated DELETE
                // must still be echoed.
                client.Net.SendFromClientToServer(Transaction("DELETE", "1"));
                PumpUntil(() => client.Transactions.Count(t => t == "DELETE 1") == 2, 5000);
                Pump(500);
                Assert.True(server.Field<Timer>("fileTimer").Enabled && server.Field<Timer>("tmrTCPCheckRequest").Enabled);
            }
        }

        [Fact]
        public void StationJoiningLateGetsTheWholeLog()
        {
            using (MainFormHarness server = Station(true))
            {
                Peer early = Other("CLIENT1");
                early.Net.SendFromClientToServer(Transaction("ADD", NetworkLogging.CreateStringRecord(Contact("DL1ABC"))));
                PumpUntil(() => InFile().Count == 1, 5000);
                // A contact logged on the server itself must also be sent to the early client as
                // ADD.
                LogByHand(server, "K1ABC");
                PumpUntil(() => early.Transactions.Contains("ADD K1ABC") && InFile().Count == 2, 5000);

                Peer late = Other("CLIENT2");
                // After OPEN the late station must get CLEAR, one GET per contact in key order and
                // a closing LIST, nothing more.
                late.Net.SendFromClientToServer("<BOR><NTWK><OPEN>");
                PumpUntil(() => late.Transactions.Contains("LIST "), 5000);
                Assert.Equal(new[] { "CLEAR ", "GET DL1ABC", "GET K1ABC", "LIST " }, late.Transactions);
            }
        }

        [Fact]
        public void TwoStationsOnOneBandAreWarnedOfEachOther()
        {
            using (MainFormHarness server = Station(true))
            {
                // The server moves to 20 before the client joins; both then sit on 20 CW, so the
                // client must hear an overlap from SERVER and the server must name CLIENT1.
                server.Invoke("mnuBand20_Click");
                Peer client = Other("CLIENT1");

                PumpUntil(() => client.Overlaps.Contains("SERVER"), 5000);
                PumpUntil(() => server["lblDialogue"] == "Careful, CLIENT1 is also on 20!", 5000);
                server.Invoke("mnuShowFormNetwork_Click");
                ListView stations = (ListView)server.Field<frmNetworkDisplay>("formNetworkDisplay").Controls["lvStations"];
                Assert.Equal(new[] { "SERVER 20 CW", "CLIENT1 20 CW" }, stations.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text));
            }
        }

        [Fact]
        public void ChatReachesOnlyItsAddressee()
        {
            using (MainFormHarness server = Station(true))
            {
                Peer one = Other("CLIENT1");
                Peer two = Other("CLIENT2");
                server.Invoke("mnuShowFormNetwork_Click");
                Form window = server.Field<frmNetworkDisplay>("formNetworkDisplay");
                // Waiting for CLIENT2 in the addressee box ensures both clients are known before
                // the message is sent.
                PumpUntil(() => ((ComboBox)window.Controls["cboTo"]).Items.Contains("CLIENT2"), 5000);
                ((ComboBox)window.Controls["cboTo"]).Text = "CLIENT1";
                // The angle brackets must survive the chat envelope, and only CLIENT1 may get it,
                // prefixed "MESSAGE FROM SERVER:  ".
                Set(window, "txtMessage", "QSY to 40 <now>");
                Press(window, "Send");

                PumpUntil(() => one.Messages.Count == 1, 5000);
                Assert.Equal("MESSAGE FROM SERVER:  QSY to 40 <now>", one.Messages[0]);
                // A message to SERVER must show on the server's label without being passed back to
                // its sender or on to CLIENT1.
                two.Net.SendFromClientToServer("<BOR><MESG><TO>SERVER</TO><FROM>CLIENT2</FROM><MSGTXT>Need a multiplier on 15</MSGTXT><EOR>");
                PumpUntil(() => server["lblDialogue"] == "Need a multiplier on 15", 5000);
                Assert.Empty(two.Messages);
                Assert.Single(one.Messages);
            }
        }

        [Fact]
        public void EveryFieldSurvivesTheRecordString()
        {
            // Every string field of Full holds "<EOR>", an ampersand, quotes and angle brackets,
            // so no raw "<EOR>" may remain and every field must come back equal.
            VariablesQSORecord full = Full(42);

            string text = NetworkLogging.CreateStringRecord(full);
            VariablesQSORecord back = NetworkLogging.CreateQSORecord(text);

            Assert.DoesNotContain("<EOR>", text);
            AssertSameFields(full, back);
        }

        [Fact]
        public void ClientAsksForTheWholeLogOnlyWhenTheCheckDoesNotMatch()
        {
            // Roles swap here: a windowless server on this host's name starts first and the main
            // form joins it as CLIENT.
            Peer server = Other("SERVER", true);
            using (MainFormHarness client = Station(false))
            {
                NetworkBandAndChat network = client.Field<NetworkBandAndChat>("networkBandAndChat");
                PumpUntil(() => network.ClientConnectionStatus(), 5000);
                List<string> arrived = new List<string>();
                network.NewNetworkTransaction += (from, t, data) => arrived.Add(t);
                // Two contacts with the counter and last key both 2 make the first CHECK match, so
                // no CLEAR may follow it.
                QSOList.QSOlist.AddRange(new[] { Contact("DL1ABC", key: 1), Contact("K1ABC", key: 2) });
                MainWorker.CCounter = MainWorker.LastLoadedPrimaryKeyNumberIncrement = 2;

                server.Net.SendFromServerToClients(Transaction("CHECK", "<COUNT>2</COUNT><LAST>2</LAST>"));
                Pump(500);
                Assert.Contains("CHECK", arrived);
                Assert.DoesNotContain("CLEAR", arrived);

                // COUNT 3 and LAST 3 do not match, so a full reload of CLEAR, two GETs and LIST
                // must arrive, leaving CCounter at 2.
                server.Net.SendFromServerToClients(Transaction("CHECK", "<COUNT>3</COUNT><LAST>3</LAST>"));
                PumpUntil(() => arrived.Contains("LIST"), 5000);
                Assert.Equal(new[] { "CLEAR", "GET", "GET", "LIST" }, arrived.Where(t => t != "CHECK"));
                Assert.Equal(2, MainWorker.CCounter);
            }
        }

        [Fact]
        public void ContactIsRefusedWhileTheServerIsGone()
        {
            // No server runs, so logging must raise "TCP Server Connection Lost"; refused records
            // that OK was pressed, and the call stays in its box without reaching the list.
            using (MainFormHarness client = Station(false))
            {
                bool refused = false;
                client.OnDialog = f => f.Text == "TCP Server Connection Lost" && (refused = Press(f, "OK"));
                LogByHand(client, "DL1ABC");

                Assert.True(refused);
                Assert.Equal("DL1ABC", client["txtEntryCall"]);
                Assert.Empty(QSOList.QSOlist);
            }
        }

        [Fact]
        public void FileShareServerWarnsTheStationThatSentATransaction()
        {
            // With TCP logging off, the server must refuse the ADD, warn the sender and its own
            // operator, and write nothing to the log file.
            using (MainFormHarness server = Station(true, false))
            {
                Peer client = Other("CLIENT1");
                client.Net.SendFromClientToServer(Transaction("ADD", NetworkLogging.CreateStringRecord(Contact("DL1ABC"))));

                PumpUntil(() => client.Messages.Count == 1, 5000);
                Assert.StartsWith("MESSAGE FROM SERVER:  WARNING, " + Dns.GetHostName() + " attempted a transaction by TCP Networking", client.Messages[0]);
                Assert.StartsWith("Warning, a PC on your network attempted a transaction by TCP", server["lblDialogue"]);
                Assert.Empty(InFile());
            }
        }
    }
}

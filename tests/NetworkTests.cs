using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    /// <summary>
    /// The network on 127.0.0.1: the main form is one station (the server, its host name being
    /// ServerName, or a client of 127.0.0.1), and the other stations are NetworkBandAndChat
    /// instances started with their own names, which record what reaches them.
    /// </summary>
    public sealed class NetworkTests : IDisposable
    {
        private static int lastPort = 42100;
        private readonly int port = ++lastPort;
        private readonly List<Peer> peers = new List<Peer>();

        sealed class Peer
        {
            public NetworkBandAndChat Net;
            public List<string> Transactions = new List<string>();
            public List<string> Messages = new List<string>();
            public List<string> Overlaps = new List<string>();
        }

        public void Dispose()
        {
            foreach (Peer p in peers) p.Net.StopService();
            NetworkBandAndChat.NetworkFunctionsEnabled = NetworkLogging.TCPNetworkLogging = NetworkLogging.TCPNetworkClient = false;
            NetworkBandAndChat.thisClientName = Dns.GetHostName();
            QSOList.QSOlist.Clear();
        }

        /// <summary>
        /// Starts the main form with the network settings in its settings file: the server SERVER
        /// or the client CLIENT of 127.0.0.1.
        /// </summary>
        private MainFormHarness Station(bool server, bool tcp = true)
        {
            if (Directory.Exists(MainFormHarness.SettingsFolder)) Directory.Delete(MainFormHarness.SettingsFolder, true);
            Directory.CreateDirectory(MainFormHarness.SettingsFolder);
            UserPreferencesGeneric settings = new UserPreferencesGeneric();
            settings.UpdateUserPreferences("NetworkFunctionsEnabled", "True");
            settings.UpdateUserPreferences("NetworkServerName", server ? Dns.GetHostName() : "127.0.0.1");
            settings.UpdateUserPreferences("NetworkStationName", server ? "SERVER" : "CLIENT");
            settings.UpdateUserPreferences("NetworkPort", port.ToString());
            settings.UpdateUserPreferences("TCPNetworkLogging", tcp.ToString());
            settings.UpdateUserPreferences("userCall", "W5ABC");
            settings.SaveSettingsFile(Path.Combine(MainFormHarness.SettingsFolder, "Settings.xml"));
            QSOList.QSOlist.Clear();
            return new MainFormHarness(false);
        }

        /// <summary>
        /// Another station, without a window; a client waits until it is connected.
        /// </summary>
        private Peer Other(string name, bool server = false)
        {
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
            p.Net.NewNetworkTransaction += (from, t, data) => p.Transactions.Add(t + " " + (t == "DELETE" ? data : StringFunctions.ParseFieldInXMLRecord(data, "FLDCALL")));
            p.Net.NewMessage += (message, to, from) => p.Messages.Add(message);
            p.Net.NewBandOverlap += from => p.Overlaps.Add(from);
            peers.Add(p);
            MainFormHarness.PumpUntil(() => p.Net.ClientConnectionStatus(), 5000);
            return p;
        }

        private static VariablesQSORecord Contact(string call, int key = 0)
        {
            return new VariablesQSORecord { fldPrimaryKey = key, fldCall = call, fldBand = "20", fldModeContest = "CW", fldDateStr = "2024/11/30", fldTimeOnStr = "12:00", fldRstR = "599", fldRstS = "599", fldCQZone = "14", fldPoints = 3 };
        }

        /// <summary>A transaction as Form1 sends it.</summary>
        private static string Transaction(string transaction, string data)
        {
            return "<BOR><NTWK><FROM>" + Dns.GetHostName() + "</FROM><TRANSACTION>" + transaction + "</TRANSACTION><XMLDATA>" + data + "</XMLDATA><EOR>";
        }

        private static List<VariablesQSORecord> LogFile()
        {
            return MainWorker.ReadRecords(MainWorker.userPathFile, "SELECT * FROM tblContacts ORDER BY fldPrimaryKey");
        }

        private static void LogByHand(MainFormHarness h, string call)
        {
            h.Control<TextBox>("txtEntryCall").Text = call;
            h.Control<TextBox>("txtEntryRSTR").Text = "599";
            h.Control<TextBox>("txtEntryRSTS").Text = "599";
            h.Control<TextBox>("txtEntryCQZone").Text = "05";
            h.Invoke("LogTheContact");
        }

        private static bool Press(Form dialog, string button)
        {
            Button b = dialog.Controls.OfType<Button>().FirstOrDefault(c => c.Text.Replace("&", "") == button);
            if (b != null) b.PerformClick();
            return b != null;
        }

        [Fact]
        public void ClientContactIsSavedByTheServerAndListedAtBoth()
        {
            using (MainFormHarness server = Station(true))
            {
                Peer client = Other("CLIENT1");
                client.Net.SendFromClientToServer(Transaction("ADD", NetworkLogging.CreateStringRecord(Contact("DL1ABC"))));

                MainFormHarness.PumpUntil(() => client.Transactions.Contains("ADD DL1ABC"), 5000);
                MainFormHarness.PumpUntil(() => LogFile().Count == 1, 5000);
                Assert.Equal("DL1ABC", LogFile()[0].fldCall);
                Assert.Equal(1, LogFile()[0].fldPrimaryKey);
                Assert.Equal(new[] { "DL1ABC" }, QSOList.QSOlist.Select(q => q.fldCall));
                Assert.Equal("DL1ABC", server.Control<ListView>("listView1").Items[0].SubItems[4].Text);
            }
        }

        [Fact]
        public void EditAndDeleteFromAClientReachTheServerAndComeBack()
        {
            using (MainFormHarness server = Station(true))
            {
                Peer client = Other("CLIENT1");
                client.Net.SendFromClientToServer(Transaction("ADD", NetworkLogging.CreateStringRecord(Contact("DL1ABC"))));
                MainFormHarness.PumpUntil(() => LogFile().Count == 1, 5000);

                client.Net.SendFromClientToServer(Transaction("EDIT", NetworkLogging.CreateStringRecord(Contact("DL1ABD", 1))));
                MainFormHarness.PumpUntil(() => client.Transactions.Contains("EDIT DL1ABD"), 5000);
                MainFormHarness.PumpUntil(() => QSOList.QSOlist[0].fldCall == "DL1ABD" && LogFile()[0].fldCall == "DL1ABD", 5000);

                client.Net.SendFromClientToServer(Transaction("DELETE", "1"));
                MainFormHarness.PumpUntil(() => client.Transactions.Contains("DELETE 1"), 5000);
                MainFormHarness.PumpUntil(() => QSOList.QSOlist.Count == 0 && LogFile().Count == 0, 5000);
            }
        }

        [Fact]
        public void StationJoiningLateGetsTheWholeLog()
        {
            using (MainFormHarness server = Station(true))
            {
                Peer early = Other("CLIENT1");
                early.Net.SendFromClientToServer(Transaction("ADD", NetworkLogging.CreateStringRecord(Contact("DL1ABC"))));
                MainFormHarness.PumpUntil(() => LogFile().Count == 1, 5000);
                LogByHand(server, "K1ABC");
                MainFormHarness.PumpUntil(() => early.Transactions.Contains("ADD K1ABC") && LogFile().Count == 2, 5000);

                Peer late = Other("CLIENT2");
                late.Net.SendFromClientToServer("<BOR><NTWK><OPEN>");
                MainFormHarness.PumpUntil(() => late.Transactions.Contains("LIST "), 5000);
                Assert.Equal(new[] { "CLEAR ", "GET DL1ABC", "GET K1ABC", "LIST " }, late.Transactions);
            }
        }

        [Fact]
        public void TwoStationsOnOneBandAreWarnedOfEachOther()
        {
            using (MainFormHarness server = Station(true))
            {
                server.Invoke("mnuBand20_Click", null, null);
                Peer client = Other("CLIENT1");

                MainFormHarness.PumpUntil(() => client.Overlaps.Contains("SERVER"), 5000);
                MainFormHarness.PumpUntil(() => server.Control<Label>("lblDialogue").Text == "Careful, CLIENT1 is also on 20!", 5000);
                server.Invoke("mnuShowFormNetwork_Click", null, null);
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
                server.Invoke("mnuShowFormNetwork_Click", null, null);
                Form window = server.Field<frmNetworkDisplay>("formNetworkDisplay");
                MainFormHarness.PumpUntil(() => ((ComboBox)window.Controls["cboTo"]).Items.Contains("CLIENT2"), 5000);
                ((ComboBox)window.Controls["cboTo"]).Text = "CLIENT1";
                window.Controls["txtMessage"].Text = "QSY to 40 <now>";
                Press(window, "Send");

                MainFormHarness.PumpUntil(() => one.Messages.Count == 1, 5000);
                Assert.Equal("MESSAGE FROM SERVER:  QSY to 40 <now>", one.Messages[0]);
                two.Net.SendFromClientToServer("<BOR><MESG><TO>SERVER</TO><FROM>CLIENT2</FROM><MSGTXT>Need a multiplier on 15</MSGTXT><EOR>");
                MainFormHarness.PumpUntil(() => server.Control<Label>("lblDialogue").Text == "Need a multiplier on 15", 5000);
                Assert.Empty(two.Messages);
                Assert.Single(one.Messages);
            }
        }

        [Fact]
        public void EveryFieldSurvivesTheRecordString()
        {
            VariablesQSORecord full = Contact("DL1ABC", 42);
            foreach (FieldInfo field in typeof(VariablesQSORecord).GetFields().Where(f => f.FieldType == typeof(string)))
            {
                field.SetValue(full, field.Name + " <EOR> & \"'<" + field.Name + ">");
            }
            full.fldPoints = 2.5;

            string text = NetworkLogging.CreateStringRecord(full);
            VariablesQSORecord back = NetworkLogging.CreateQSORecord(text);

            Assert.DoesNotContain("<EOR>", text);
            foreach (FieldInfo field in typeof(VariablesQSORecord).GetFields())
            {
                Assert.Equal(field.GetValue(full), field.GetValue(back));
            }
        }

        [Fact]
        public void ClientAsksForTheWholeLogOnlyWhenTheCheckDoesNotMatch()
        {
            Peer server = Other("SERVER", true);
            using (MainFormHarness client = Station(false))
            {
                NetworkBandAndChat network = client.Field<NetworkBandAndChat>("networkBandAndChat");
                MainFormHarness.PumpUntil(() => network.ClientConnectionStatus(), 5000);
                List<string> arrived = new List<string>();
                network.NewNetworkTransaction += (from, t, data) => arrived.Add(t);
                QSOList.QSOlist.AddRange(new[] { Contact("DL1ABC", 1), Contact("K1ABC", 2) });
                MainWorker.CCounter = MainWorker.LastLoadedPrimaryKeyNumberIncrement = 2;

                server.Net.SendFromServerToClients(Transaction("CHECK", "<COUNT>2</COUNT><LAST>2</LAST>"));
                MainFormHarness.Pump(500);
                Assert.Contains("CHECK", arrived);
                Assert.DoesNotContain("CLEAR", arrived);

                server.Net.SendFromServerToClients(Transaction("CHECK", "<COUNT>3</COUNT><LAST>3</LAST>"));
                MainFormHarness.PumpUntil(() => arrived.Contains("LIST"), 5000);
                Assert.Equal(new[] { "CLEAR", "GET", "GET", "LIST" }, arrived.Where(t => t != "CHECK"));
                Assert.Equal(2, MainWorker.CCounter);
            }
        }

        [Fact]
        public void ContactIsRefusedWhileTheServerIsGone()
        {
            using (MainFormHarness client = Station(false))
            {
                bool refused = false;
                client.OnDialog = f => f.Text == "TCP Server Connection Lost" && (refused = Press(f, "OK"));
                LogByHand(client, "DL1ABC");

                Assert.True(refused);
                Assert.Equal("DL1ABC", client.Control<TextBox>("txtEntryCall").Text);
                Assert.Empty(QSOList.QSOlist);
            }
        }

        [Fact]
        public void FileShareServerWarnsTheStationThatSentATransaction()
        {
            using (MainFormHarness server = Station(true, false))
            {
                Peer client = Other("CLIENT1");
                client.Net.SendFromClientToServer(Transaction("ADD", NetworkLogging.CreateStringRecord(Contact("DL1ABC"))));

                MainFormHarness.PumpUntil(() => client.Messages.Count == 1, 5000);
                Assert.StartsWith("MESSAGE FROM SERVER:  WARNING, " + Dns.GetHostName() + " attempted a transaction by TCP Networking", client.Messages[0]);
                Assert.StartsWith("Warning, a PC on your network attempted a transaction by TCP", server.Control<Label>("lblDialogue").Text);
                Assert.Empty(LogFile());
            }
        }
    }
}

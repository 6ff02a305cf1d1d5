/*
 * Tests DX spotting. A Python cluster script runs on a local port, and the main form logs into it
 * as K1TEST through the spotting settings dialog. Spots posted by a second client then show up in
 * the form's spot list. ClusterStandIn owns the script process and that second client, which logs
 * in as W1AW, sends lines to the cluster and keeps every line it receives, so tests can check what
 * the program sent. DXTests drives the form through MainFormHarness, pumps messages until a
 * condition holds, and reads spot rows by their column text; some tests feed spot lines straight
 * into the form without a cluster.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    /// <summary>
    /// The DX cluster stand-in (stubs/dx_cluster.py) on 127.0.0.1, with a second client logged in
    /// as W1AW that posts spot commands and keeps the lines the cluster sends it.
    /// </summary>
    sealed class ClusterStandIn : IDisposable
    {
        private static int count;
        /// <summary>
        /// count is shared by all instances, so ports cycle through 42010 to 42049 and instances in
        /// one run get different ports until forty have been made.
        /// </summary>
        public readonly int Port = 42010 + count++ % 40;
        public readonly List<string> Lines = new List<string>();
        private readonly Process cluster;
        private TcpClient observer;

        public ClusterStandIn()
        {
            cluster = Serve(Stub("dx_cluster.py") + " " + Port, Port);
            observer = new TcpClient("127.0.0.1", Port);
            StreamReader reader = new StreamReader(observer.GetStream());
            // A background thread does the reading, so it cannot keep the process alive; it ends
            // when the stream ends or the read throws IOException, and it locks Lines because
            // Received reads the list from the test thread.
            new Thread(() => { try { string l; while ((l = reader.ReadLine()) != null) lock (Lines) Lines.Add(l); } catch (IOException) { } }) { IsBackground = true }.Start();
            // The first line sent is the login call.
            Post("W1AW");
        }

        public void Post(string line)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(line + "\n");
            observer.GetStream().Write(bytes, 0, bytes.Length);
        }

        public bool Received(string start)
        {
            lock (Lines) return Lines.Any(l => l.StartsWith(start));
        }

        public void Dispose()
        {
            // The client is closed before the process is killed, and Dispose waits for the process
            // to end before returning.
            observer.Close();
            cluster.Kill();
            cluster.WaitForExit();
        }
    }

    public class DXTests
    {
        /// <summary>The main form, no spots kept, spotting from the cluster stand-in as K1TEST.</summary>
        private static MainFormHarness StartSpotting(ClusterStandIn cluster, bool relayed = false, bool eu = true, bool keepAlive = false)
        {
            DXSpotsList.DXSpotslist.Clear();
            DXFiltering.BandMapSpots.Clear();
            // Drops the handlers that earlier tests' forms put on the static CompletedClicking
            // event, through its private backing field.
            typeof(DXFiltering).GetField("CompletedClicking", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            MainFormHarness start = new MainFormHarness();
            start.Invoke("dXSpottingToolStripMenuItem_Click");
            Form settings = Open<frmDXSpotting>();
            // With no cluster the port is 42009, outside the range ClusterStandIn uses; rdoNetwork
            // takes spots from the network server instead of logging into the cluster.
            Set(settings, "chkEnabled", true, "txtHost", "127.0.0.1", "numPort", cluster == null ? 42009 : cluster.Port, "txtLoginCall", "K1TEST",
                relayed ? "rdoNetwork" : "rdoCluster", true, "chkEU", eu, "chkKeepAlive", keepAlive, "numKeepAliveMinutes", 1, "txtRaw", "");
            Press(settings, "OK");
            // A direct login is ready only once the cluster's greeting appears in the raw text
            // box; a relayed start never logs in, so there is nothing to wait for.
            if (cluster != null && !relayed) PumpUntil(() => Raw().Contains("Hello K1TEST"), 5000);
            return start;
        }

        private static string Raw()
        {
            return Open<frmDXSpotting>().Controls["txtRaw"].Text;
        }

        private static ListView Spots(MainFormHarness start)
        {
            return start.Control<ListView>("lvDXSpot");
        }

        private static string[] Row(ListView spots, string call)
        {
            // The row is found by the call in column 1, and index 0 is kept, so the column numbers
            // used in the tests match the list's own.
            return spots.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == call).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        private static void WaitForSpot(MainFormHarness start, string call)
        {
            PumpUntil(() => Spots(start).Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == call), 5000);
        }

        [Fact]
        public void SpotFromTheClusterIsListedWithCountryZoneBearingAndNeed()
        {
            using (ClusterStandIn cluster = new ClusterStandIn())
            using (MainFormHarness start = StartSpotting(cluster))
            {
                ListView spots = Spots(start);
                Assert.True(spots.Visible);
                Assert.True(start.List.Bottom < spots.Top);

                cluster.Post("DX 14025.0 DL1ABC CQ");
                WaitForSpot(start, "DL1ABC");
                string[] row = Row(spots, "DL1ABC");
                // The frequency is shown in MHz with four decimals in the current culture; with
                // nothing worked, both zone 14 and the country are needed.
                Assert.Equal(new[] { "DL1ABC", 14.025.ToString("N4"), "Fed. Rep. of Germany", "Need 14 & Cntry!", "CQ" }, row.Skip(1).Take(5));
                Assert.Equal("EU", row[8]);
                Assert.NotEqual("", row[9]);
                // The newest spot is at the top, and a needed spot is drawn in
                // MultiplierColorNeededSpot.
                Assert.Equal(Variables.MultiplierColorNeededSpot, spots.Items[0].ForeColor);

                // Germany worked on 20 but not zone 14; then zone 14 too.
                OtherMultiplierLists.OtherMultipliersDX20.Add("Fed. Rep. of Germany");
                cluster.Post("DX 14026.0 DL2ABC CQ");
                WaitForSpot(start, "DL2ABC");
                Assert.Equal("Need Zone 14!", Row(spots, "DL2ABC")[4]);
                OtherMultiplierLists.OtherMultipliersSections20.Add("14");
                cluster.Post("DX 14027.0 DL3ABC CQ");
                WaitForSpot(start, "DL3ABC");
                // Once zone 14 is also worked, the Need column is empty, and the list is still
                // newest first.
                Assert.Equal("", Row(spots, "DL3ABC")[4]);
                Assert.Equal("DL3ABC", spots.Items[0].SubItems[1].Text);
                // The multiplier lists are static and are cleared so later tests do not see these
                // entries.
                OtherMultiplierLists.ClearMultiplierLists();
            }
        }

        [Fact]
        public void FilteredContinentAndRepeatsAreDropped()
        {
            using (ClusterStandIn cluster = new ClusterStandIn())
            using (MainFormHarness start = StartSpotting(cluster, eu: false))
            {
                cluster.Post("DX 14025.0 DL1ABC CQ");
                cluster.Post("DX 14030.0 JA1XYZ CQ");
                cluster.Post("DX 14030.8 JA1XYZ CQ again");
                cluster.Post("DX 14032.0 JA1XYZ QSY");
                cluster.Post("DX 21025.0 K1ABC CQ");
                WaitForSpot(start, "K1ABC");
                // DL1ABC is dropped by the continent filter, and the three JA1XYZ spots give only
                // two rows; rows are newest first, so K1ABC leads.
                Assert.Equal(new[] { "K1ABC", "JA1XYZ", "JA1XYZ" }, Spots(start).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }

        [Fact]
        public void KeepAliveAndSpotLastGoToTheCluster()
        {
            using (ClusterStandIn cluster = new ClusterStandIn())
            using (MainFormHarness start = StartSpotting(cluster, keepAlive: true))
            {
                // Keep-alive after one minute of silence: the cluster answers the line it sends.
                start.Invoke("tmrMinute_Tick");
                PumpUntil(() => Raw().Contains("K1TEST de STAND-IN"), 5000);

                // Spot Last uses the last contact in QSOlist: 21.0255 MHz becomes 21025.5 kHz in
                // the spot.
                QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "VK2ABC", fldFrequency = 21.0255.ToString("N5"), fldMode = "CW" });
                start.Invoke("btnSpotLast_Click");
                Assert.Equal("Spotted: DX 21025.5 VK2ABC CW", start["lblDialogue"]);
                // The observer receiving the post shows it went to the cluster, which sends it
                // back out, so VK2ABC is also listed.
                PumpUntil(() => cluster.Received("DX de K1TEST:    21025.5  VK2ABC       CW"), 5000);
                WaitForSpot(start, "VK2ABC");

                // Spot and jump on entry, after a contact (on the saving thread).
                start.Invoke("spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click");
                start.Invoke("jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click");
                Variables.currentBand = "15";
                QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "PY1AA", fldFrequency = 21.02.ToString("N5"), fldMode = "CW" });
                TextBox call = start.Control<TextBox>("txtEntryCall");
                // PostEnterProcessing runs off the UI thread, as it does after a contact is
                // entered; it spots PY1AA at 21020.0 and moves the call box to VK2ABC, the only
                // spot on 15 m.
                System.Threading.Tasks.Task.Run(() => MainWorker.PostEnterProcessing(start.Form, call, start.Control<TextBox>("txtEntryFrequency")));
                PumpUntil(() => cluster.Received("DX de K1TEST:    21020.0  PY1AA") && call.Text == "VK2ABC", 5000);
                // The list is static and is emptied so these contacts do not carry over to the
                // next test.
                QSOList.QSOlist.Clear();
            }
        }

        [Fact]
        public void JumpBandMapAndLargeFormFillTheEntryBoxes()
        {
            using (MainFormHarness start = StartSpotting(null))
            {
                foreach (string spot in new[] { "14010.0 DL1ABC", "14030.0 JA1XYZ", "14020.0 K1ABC", "7010.0 VK2ABC" })
                {
                    // TCPDataHasArrived accepts the same line format that DXLine builds, so spots
                    // are added without a cluster.
                    start.Form.TCPDataHasArrived(DXFiltering.DXLine("W1AW", spot.Split(' ')[0], spot.Split(' ')[1], "CQ", "1200Z"));
                }
                TextBox call = start.Control<TextBox>("txtEntryCall"), frequency = start.Control<TextBox>("txtEntryFrequency");
                Variables.currentBand = "20";
                frequency.Text = 14.015.ToString("N5");
                // From 14.015 MHz the jump goes to the next spot above it on 20 m, K1ABC at
                // 14.020, and the next jump reaches JA1XYZ at 14.030.
                DXFiltering.JumpToNextSpot(start.Form, call, frequency);
                Assert.Equal(new[] { "K1ABC", 14.02.ToString("N5") }, new[] { call.Text, frequency.Text });
                DXFiltering.JumpToNextSpot(start.Form, call, frequency);
                Assert.Equal("JA1XYZ", call.Text);
                // With no frequency set, the jump starts from the bottom of the band, at DL1ABC.
                frequency.Text = "";
                DXFiltering.JumpToNextSpot(start.Form, call, frequency);
                Assert.Equal("DL1ABC", call.Text);

                start.Invoke("bandMapToolStripMenuItem_Click");
                frmBandMap map = Open<frmBandMap>();
                ListBox lines = (ListBox)map.Controls["lstSpots"];
                // Only the three 20 m spots are in the band map; VK2ABC on 40 m is left out.
                Assert.Equal(3, lines.Items.Count);
                start["txtEntryNameR"] = "BOB";
                // Lines run upward in frequency, so index 2 is JA1XYZ at 14.030; clicking it fills
                // call, frequency, band and mode and clears the name.
                lines.SelectedIndex = 2;
                Handle(map, "lstSpots_Click");
                Assert.Equal(new[] { "JA1XYZ", 14.03.ToString("N5"), "20", "CW", "" }, new[] { call.Text, frequency.Text, start["txtEntryBand"], start["txtEntryMode"], start["txtEntryNameR"] });
                map.Close();

                start.Invoke("dXSpotsSummaryGraphToolStripMenuItem_Click");
                frmDXSpottingGraph2 graph = Open<frmDXSpottingGraph2>();
                int[][] counts = (int[][])typeof(frmDXSpottingGraph2).GetField("counts", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(graph);
                Assert.Equal(new[] { 0, 0, 1, 3, 0, 0 }, counts[0]);
                Assert.Equal(new[] { 0, 1, 1, 1, 1, 0 }, counts[1]);
                graph.Close();

                start.Invoke("largeDXSpotsFormToolStripMenuItem_Click");
                ListView large = (ListView)DXFiltering.SeparateDXForm.Controls["lvSpots"];
                // The large form lists all four spots, newest first, so item 0 is VK2ABC on 40 m.
                Assert.Equal(4, large.Items.Count);
                large.Items[0].Selected = true;
                Handle(DXFiltering.SeparateDXForm, "lvSpots_Click");
                Assert.Equal(new[] { "VK2ABC", 7.01.ToString("N5"), "40", "CW" }, new[] { call.Text, frequency.Text, start["txtEntryBand"], start["txtEntryMode"] });

                // Ctrl+Shift+X: the spot goes from the lists and the large form.
                DXFiltering.RemoveSpotFromList("VK2ABC", 7.01);
                // After the removal and OnCompletedEnter, both lists have lost VK2ABC: three rows
                // remain, with K1ABC on top.
                MainWorker.OnCompletedEnter();
                Assert.Equal(3, large.Items.Count);
                Assert.Equal("K1ABC", Spots(start).Items[0].SubItems[1].Text);
                DXFiltering.SeparateDXForm.Close();
                // Closing the large form sets DXFiltering.SeparateDXForm back to null.
                Assert.Null(DXFiltering.SeparateDXForm);
            }
        }

        [Fact]
        public void ShowDXLinesShortLinesAndRelayedSpots()
        {
            using (ClusterStandIn cluster = new ClusterStandIn())
            using (MainFormHarness start = StartSpotting(cluster, relayed: true))
            {
                // Data source 1: no connection to the cluster; spots come from the network server.
                cluster.Post("DX 14025.0 DL1ABC CQ");
                // The observer receiving the spot shows the cluster sent it out; after a further
                // half second nothing has reached the form, and K1TEST never logged in.
                PumpUntil(() => cluster.Received("DX de W1AW"), 5000);
                Pump(500);
                Assert.Empty(Spots(start).Items);
                Assert.DoesNotContain("K1TEST", Raw());

                string line = DXFiltering.DXLine("W1AW", "14025.0", "DL1ABC", "CQ", "1234Z");
                Assert.Equal("DX de W1AW:      14025.0  DL1ABC       CQ                             1234Z", line);
                cluster.Post("SH/DX");
                PumpUntil(() => cluster.Received("  14025.0 DL1ABC"), 5000);
                string listing = cluster.Lines.First(l => l.StartsWith("  14025.0 DL1ABC"));
                // A SH/DX listing line is turned into the DX-line layout and matches DXLine's
                // output over the first 70 characters; lines that are not listings pass through
                // unchanged.
                Assert.Equal(line.Substring(0, 70), DXFiltering.ConvertShowDXToDX(listing).Substring(0, 70));
                Assert.Equal("WWV de W1AW", DXFiltering.ConvertShowDXToDX("WWV de W1AW"));

                // The DL1ABC line cut to 74 characters adds no row, as the single row checked
                // below shows.
                start.Form.DXDataFromServer(line.Substring(0, 74));
                // A SH/DX-style line from the server is converted and listed, with its 0815Z time
                // in column 7.
                start.Form.DXDataFromServer(string.Format("{0,9} {1,-12} {2,11} 0815Z {3,-30} <W1AW>", "7010.0", "JA1XYZ", "6-Jan-2025", "up 1"));
                Assert.Equal("JA1XYZ", Row(Spots(start), "JA1XYZ")[1]);
                Assert.Equal("0815Z", Row(Spots(start), "JA1XYZ")[7]);
                Assert.Single(Spots(start).Items);
            }
        }
    }
}

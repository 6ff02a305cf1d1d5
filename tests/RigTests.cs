using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    /// <summary>
    /// The rig stand-in (stubs/rig.py) on a pty made with socat, or a pty where nothing answers.
    /// </summary>
    sealed class RigStandIn : IDisposable
    {
        private static int count;
        public readonly string Port = Path.Combine(Path.GetTempPath(), "rig-" + Process.GetCurrentProcess().Id + "-" + ++count);
        private readonly Process socat;

        public RigStandIn(bool answers = true)
        {
            string device = answers ? "EXEC:\"python3 " + Stub("rig.py") + " " + Port + ".state\"" : "SYSTEM:\"cat >/dev/null 2>&1\"";
            // Both socat ends are raw ptys with echo off, so commands pass through unchanged and
            // are not echoed back to the program as if they were answers.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " " + device + ",pty,raw,echo=0") { UseShellExecute = false });
            // Waits up to 15 s for the link to appear and, for an answering stub, for its first
            // non-empty state, so the form is never pointed at a port that does not exist yet.
            PumpUntil(() => File.Exists(Port) && (!answers || State.Length > 0), 15000);
        }

        public string State
        {
            // Gives an empty string before the stub has written anything, and after Dispose has
            // deleted the file.
            get { return File.Exists(Port + ".state") ? File.ReadAllText(Port + ".state") : ""; }
        }

        public void Tune(string commands)
        {
            // Replaces the whole state with a Kenwood answer string. For example,
            // FA00007040000;MD2; later shows in the form as 7.04000 and USB.
            File.WriteAllText(Port + ".state", commands);
        }

        public void Dispose()
        {
            // Dispose can run twice: the go-away test calls it directly and the using block calls
            // it again. Once socat has exited, the second call returns here.
            if (socat.HasExited) return;
            // Runs kill (default signal) on socat, waits for kill itself to finish, then waits for
            // socat to exit before the state file is removed.
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
            File.Delete(Port + ".state");
        }
    }

    public class RigTests
    {
        /// <summary>The main form with Settings > Rig Interface on the Kenwood-style rig(s).</summary>
        private static MainFormHarness StartWithRig(string port, string port2 = "", bool retune = false)
        {
            MainFormHarness start = new MainFormHarness();
            start.Invoke("mnuShowRigInterface_Click");
            // An empty port2 means no second rig. retune sets Change Rig, so a band chosen in the
            // program retunes the rig. A polling value of 100 keeps polls frequent enough for the
            // few-second waits used below.
            Set(start.Form.formRigInterface, "cboRig", "Kenwood", "txtPort", port, "txtPort2", port2, "numPolling", 100, "chkChangeRig", retune);
            Press(start.Form.formRigInterface, "OK");
            return start;
        }

        private static void WaitForFrequency(MainFormHarness start, string frequency)
        {
            PumpUntil(() => start["txtEntryFrequency"] == frequency, 5000);
        }

        [Fact]
        public void PolledFrequencyAndModeReachTheEntryBoxesAndABandChosenRetunesTheRig()
        {
            using (RigStandIn rig = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port, retune: true))
            {
                // Before any Tune, the stub reports 14.02500 MHz in CW.
                WaitForFrequency(start, "14.02500");
                Assert.Equal("CW", start["txtEntryMode"]);
                PumpUntil(() => start["lblUserFrequency"] == "14.02500", 3000);

                // FA holds 11 digits in Hz: 00007040000 is 7,040,000 Hz, which the form shows as
                // 7.04000. MD2 maps to USB, which is phone (PH) on the 40 m band.
                rig.Tune("FA00007040000;MD2;");
                WaitForFrequency(start, "7.04000");
                Assert.Equal("USB", start["txtEntryMode"]);
                Assert.Equal("PH", start["lblMode"]);
                Assert.Equal("40", start["lblBand"]);
                // A band change the rig reported does not send the rig to the band's default.
                Pump(300);
                // After 300 ms of polling, the state still begins with the reported frequency, so
                // the form sent no band-default FA command.
                Assert.StartsWith("FA00007040000;", rig.State);
                // One chosen here does (Change Rig on).
                start.Invoke("mnuBand15_Click");
                // Choosing 15 m sends FA00021225000 (21.225 MHz) to the rig, and the next poll
                // brings that value back into the boxes.
                PumpUntil(() => rig.State.StartsWith("FA00021225000;"), 3000);
                WaitForFrequency(start, "21.22500");
                // Tracking off (Ctrl+Shift+R) while the rig moves; on again, the next poll fills the boxes.
                RigInterface.TemporarilyDisableRigInterface = true;
                // The flag is static and shared with every other test, so it is switched back on
                // before the block ends.
                rig.Tune("FA00007030000;MD3;");
                Pump(300);
                RigInterface.TemporarilyDisableRigInterface = false;
                WaitForFrequency(start, "7.03000");
                PumpUntil(() => start["lblBand"] == "40", 2000);
            }
        }

        [Fact]
        public void SpotClickRetunesTheRig()
        {
            using (RigStandIn rig = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port, retune: true))
            {
                WaitForFrequency(start, "14.02500");
                ListView spots = start.Control<ListView>("lvDXSpot");
                spots.Visible = true;
                // Columns are time, call, frequency and comment. The row is selected so the click
                // handler has a spot to act on; 21.01500 MHz lies in 15 m.
                spots.Items.Add(new ListViewItem(new[] { "1200", "JA1ABC", "21.01500", "CQ" })).Selected = true;
                start.Invoke("lvDXSpot_Click");
                // The band changes to 15 (Change Rig on) and the rig ends on the spot, not the band's default.
                PumpUntil(() => rig.State.StartsWith("FA00021015000;"), 3000);
                // A further 300 ms with the state unchanged shows that no later band-default tune
                // overwrote the spot frequency.
                Pump(300);
                Assert.StartsWith("FA00021015000;", rig.State);
                Assert.Equal("JA1ABC", start["txtEntryCall"]);
            }
        }

        [Fact]
        public void CtrlFSendsTheRigToTheFrequencyTypedInKHz()
        {
            using (RigStandIn rig = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port))
            {
                WaitForFrequency(start, "14.02500");
                // Opens the Ctrl+F dialog directly, passing the call box as the control that gets
                // focus back afterwards.
                MainWorker.DisplayFreqChangeForm(start.Form, start.Control<TextBox>("txtEntryCall"));
                frmFrequencyChange change = Open<frmFrequencyChange>();
                change.Controls["txtFrequency"].Text = "14070";
                // Enter on "14070" kHz must reach the rig as FA00014070000 and the boxes as
                // 14.07000.
                Handle(change, "txtFrequency_KeyPress", new KeyPressEventArgs('\r'));
                PumpUntil(() => rig.State.StartsWith("FA00014070000;"), 3000);
                WaitForFrequency(start, "14.07000");
                Assert.Same(start.Control<TextBox>("txtEntryCall"), start.Form.ActiveControl);
            }
        }

        [Fact]
        public void CtrlXSwapsToTheSecondRigAndBack()
        {
            using (RigStandIn rig = new RigStandIn())
            using (RigStandIn rig2 = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port, rig2.Port))
            {
                // Only rig 2 moves, so the swap shows up as a change from 14.02500 CW to 7.04000
                // USB.
                rig2.Tune("FA00007040000;MD2;");
                WaitForFrequency(start, "14.02500");
                // Performs what Ctrl+X does by calling SwapRigs with the form's rig interface and
                // its entry boxes and labels.
                Action ctrlX = () => RigInterface.SwapRigs(start.Field<RigInterface>("rigInterface"), start.Control<TextBox>("txtEntryBand"), start.Control<TextBox>("txtEntryMode"),
                    start.Control<TextBox>("txtEntryFrequency"), start.Control<Label>("lblBand"), start.Control<Label>("lblMode"), start.Control<Label>("lblUserFrequency"), start.Control<Label>("lblDialogue"));
                ctrlX();
                Assert.Equal("Rig 2 in use (" + rig2.Port + ").", start["lblDialogue"]);
                WaitForFrequency(start, "7.04000");
                Assert.Equal("USB", start["txtEntryMode"]);
                ctrlX();
                Assert.Equal("Rig 1 in use (" + rig.Port + ").", start["lblDialogue"]);
                WaitForFrequency(start, "14.02500");
            }
        }

        [Fact]
        public void RigThatDoesNotAnswerLeavesTheBoxesAloneAndIsReported()
        {
            using (RigStandIn silent = new RigStandIn(false))
            using (MainFormHarness start = StartWithRig(silent.Port))
            {
                // Polling stays on even though nothing answers.
                Assert.True(RigInterface.PollingRig);
                PumpUntil(() => start["lblUserFrequency"] == "No answer", 3000);
                Assert.Equal("", start["txtEntryFrequency"]);
                Assert.Equal("", start["txtEntryMode"]);
            }
        }

        [Fact]
        public void RigThatGoesAwayIsReportedAndItsPortStillCloses()
        {
            using (RigStandIn rig = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port))
            {
                WaitForFrequency(start, "14.02500");
                // Killing socat removes the rig mid-run. The form reports No answer but keeps the
                // last frequency it had.
                rig.Dispose();
                PumpUntil(() => start["lblUserFrequency"] == "No answer", 3000);
                Assert.Equal("14.02500", start["txtEntryFrequency"]);
                // Closing the port still works after the rig has gone, and it ends polling.
                start.Field<RigInterface>("rigInterface").ClosePort();
                Assert.False(RigInterface.PollingRig);
            }
        }

        [Theory]
        [InlineData("MD2;FA00021225000;", "21.22500", "USB")]
        [InlineData("FA00145500000;MD9;", "145.50000", "RTTY-R")]
        public void KenwoodAnswersGiveMHzTextAndTheModeName(string answers, string frequency, string mode)
        {
            string f = "", m = "";
            // Decode consumes answers from the ref string in either order. MD9 maps to RTTY-R, and
            // 00145500000 Hz becomes 145.50000.
            Assert.True(RigInterface.Decode(ref answers, ref f, ref m));
            Assert.Equal(frequency, f);
            Assert.Equal(mode, m);
            Assert.Equal("", answers);
        }

        [Fact]
        public void AnIncompleteOrUnknownAnswerIsNoAnswer()
        {
            // "?;" is an answer it does not know, and "FA000140" lacks its closing ';'. Decode
            // returns false, leaves the incomplete tail in the buffer for the next read, and
            // leaves f unchanged.
            string answers = "?;FA000140", f = "", m = "";
            Assert.False(RigInterface.Decode(ref answers, ref f, ref m));
            Assert.Equal("FA000140", answers);
            Assert.Equal("", f);
        }
    }
}

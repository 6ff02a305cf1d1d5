using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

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
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/rig.py"));
            string device = answers ? "EXEC:\"python3 " + script + " " + Port + ".state\"" : "SYSTEM:\"cat >/dev/null 2>&1\"";
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " " + device + ",pty,raw,echo=0") { UseShellExecute = false });
            MainFormHarness.PumpUntil(() => File.Exists(Port) && (!answers || State.Length > 0), 5000);
        }

        public string State
        {
            get { return File.Exists(Port + ".state") ? File.ReadAllText(Port + ".state") : ""; }
        }

        /// <summary>Tunes the rig by hand, as its state file allows.</summary>
        public void Tune(string commands)
        {
            File.WriteAllText(Port + ".state", commands);
        }

        public void Dispose()
        {
            if (socat.HasExited) return;
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
            File.Delete(Port + ".state");
        }
    }

    public class RigTests
    {
        /// <summary>
        /// Starts the main form and sets Settings > Rig Interface to the Kenwood-style rig on the
        /// given ports, polling every 100 ms.
        /// </summary>
        private static MainFormHarness StartWithRig(string port, string port2 = "", bool retune = false)
        {
            MainFormHarness start = new MainFormHarness();
            start.Invoke("mnuShowRigInterface_Click", null, null);
            Form settings = start.Form.formRigInterface;
            ((ComboBox)settings.Controls["cboRig"]).SelectedItem = "Kenwood";
            settings.Controls["txtPort"].Text = port;
            settings.Controls["txtPort2"].Text = port2;
            ((NumericUpDown)settings.Controls["numPolling"]).Value = 100;
            ((CheckBox)settings.Controls["chkChangeRig"]).Checked = retune;
            ((Button)settings.Controls["btnOK"]).PerformClick();
            return start;
        }

        private static void WaitForFrequency(MainFormHarness start, string frequency)
        {
            MainFormHarness.PumpUntil(() => start.Control<TextBox>("txtEntryFrequency").Text == frequency, 5000);
        }

        [Fact]
        public void PolledFrequencyAndModeReachTheEntryBoxesAndTheBand()
        {
            using (RigStandIn rig = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port, retune: true))
            {
                WaitForFrequency(start, "14.02500");
                Assert.Equal("CW", start.Control<TextBox>("txtEntryMode").Text);
                MainFormHarness.PumpUntil(() => start.Control<Label>("lblUserFrequency").Text == "14.02500", 3000);

                rig.Tune("FA00007040000;MD2;");
                WaitForFrequency(start, "7.04000");
                Assert.Equal("USB", start.Control<TextBox>("txtEntryMode").Text);
                Assert.Equal(RigInterface.PH_CWorDig("USB"), start.Control<Label>("lblMode").Text);
                // The band is the one BandFromFrequency gives for the rig's frequency.
                string band = BandSectionStateLookup.BandFromFrequency("7.04000");
                Assert.Equal(band.Length > 0 ? band : Variables.currentBand, start.Control<Label>("lblBand").Text);
                // A band change the rig reported does not send the rig to the band's default frequency.
                MainFormHarness.Pump(300);
                Assert.StartsWith("FA00007040000;", rig.State);
            }
        }

        [Fact]
        public void BandChangeWithRetuneOnSendsTheBandsFrequency()
        {
            using (RigStandIn rig = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port, retune: true))
            {
                WaitForFrequency(start, "14.02500");
                start.Invoke("mnuBand15_Click", null, null);
                MainFormHarness.PumpUntil(() => rig.State.StartsWith("FA00021225000;"), 3000);
                WaitForFrequency(start, "21.22500");
            }
        }

        [Fact]
        public void SpotClickRetunesTheRig()
        {
            using (RigStandIn rig = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port))
            {
                WaitForFrequency(start, "14.02500");
                ListView spots = start.Control<ListView>("lvDXSpot");
                spots.Visible = true;
                spots.Items.Add(new ListViewItem(new[] { "1200", "DL1ABC", "14.07000", "CQ" })).Selected = true;
                start.Invoke("lvDXSpot_Click", null, null);
                MainFormHarness.PumpUntil(() => rig.State.StartsWith("FA00014070000;"), 3000);
                Assert.Equal("DL1ABC", start.Control<TextBox>("txtEntryCall").Text);
            }
        }

        [Fact]
        public void CtrlFSendsTheRigToTheFrequencyTypedInKHz()
        {
            using (RigStandIn rig = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port))
            {
                WaitForFrequency(start, "14.02500");
                MainWorker.DisplayFreqChangeForm(start.Form, start.Control<TextBox>("txtEntryCall"));
                frmFrequencyChange change = Application.OpenForms.OfType<frmFrequencyChange>().Single();
                change.Controls["txtFrequency"].Text = "14070";
                typeof(frmFrequencyChange).GetMethod("txtFrequency_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(change, new object[] { null, new KeyPressEventArgs('\r') });
                MainFormHarness.PumpUntil(() => rig.State.StartsWith("FA00014070000;"), 3000);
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
                rig2.Tune("FA00007040000;MD2;");
                WaitForFrequency(start, "14.02500");
                Action ctrlX = () => RigInterface.SwapRigs(start.Field<RigInterface>("rigInterface"), start.Control<TextBox>("txtEntryBand"), start.Control<TextBox>("txtEntryMode"),
                    start.Control<TextBox>("txtEntryFrequency"), start.Control<Label>("lblBand"), start.Control<Label>("lblMode"), start.Control<Label>("lblUserFrequency"), start.Control<Label>("lblDialogue"));
                ctrlX();
                Assert.Equal("Rig 2 in use (" + rig2.Port + ").", start.Control<Label>("lblDialogue").Text);
                WaitForFrequency(start, "7.04000");
                Assert.Equal("USB", start.Control<TextBox>("txtEntryMode").Text);
                ctrlX();
                Assert.Equal("Rig 1 in use (" + rig.Port + ").", start.Control<Label>("lblDialogue").Text);
                WaitForFrequency(start, "14.02500");
            }
        }

        [Fact]
        public void RigThatDoesNotAnswerLeavesTheBoxesAloneAndIsReported()
        {
            using (RigStandIn silent = new RigStandIn(false))
            using (MainFormHarness start = StartWithRig(silent.Port))
            {
                Assert.True(RigInterface.PollingRig);
                MainFormHarness.PumpUntil(() => start.Control<Label>("lblUserFrequency").Text == "No answer", 3000);
                Assert.Equal("", start.Control<TextBox>("txtEntryFrequency").Text);
                Assert.Equal("", start.Control<TextBox>("txtEntryMode").Text);
            }
        }

        [Fact]
        public void RigThatGoesAwayIsReportedAndItsPortStillCloses()
        {
            using (RigStandIn rig = new RigStandIn())
            using (MainFormHarness start = StartWithRig(rig.Port))
            {
                WaitForFrequency(start, "14.02500");
                rig.Dispose();
                MainFormHarness.PumpUntil(() => start.Control<Label>("lblUserFrequency").Text == "No answer", 3000);
                Assert.Equal("14.02500", start.Control<TextBox>("txtEntryFrequency").Text);
                start.Field<RigInterface>("rigInterface").ClosePort();
                Assert.False(RigInterface.PollingRig);
            }
        }

        [Theory]
        [InlineData("FA00014025000;MD3;", "14.02500", "CW")]
        [InlineData("FA00003790000;MD1;", "3.79000", "LSB")]
        [InlineData("MD2;FA00021225000;", "21.22500", "USB")]
        [InlineData("FA00145500000;MD4;", "145.50000", "FM")]
        [InlineData("FA00001830500;MD5;", "1.83050", "AM")]
        [InlineData("FA00014080000;MD6;", "14.08000", "RTTY")]
        [InlineData("FA00007025000;MD7;", "7.02500", "CW-R")]
        [InlineData("FA00028080000;MD9;", "28.08000", "RTTY-R")]
        public void KenwoodAnswersGiveMHzTextAndTheModeName(string answers, string frequency, string mode)
        {
            string f = "", m = "";
            Assert.True(RigInterface.Decode(ref answers, ref f, ref m));
            Assert.Equal(frequency, f);
            Assert.Equal(mode, m);
            Assert.Equal("", answers);
        }

        [Fact]
        public void AnIncompleteOrUnknownAnswerIsNoAnswer()
        {
            string answers = "?;FA000140", f = "", m = "";
            Assert.False(RigInterface.Decode(ref answers, ref f, ref m));
            Assert.Equal("FA000140", answers);
            Assert.Equal("", f);
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class CWTests : IDisposable
    {
        public CWTests()
        {
            Reset();
        }

        public void Dispose()
        {
            Reset();
        }

        /// <summary>
        /// Each Form1 hooks the static CW and Winkey events: the hooks of the windows of earlier
        /// tests are dropped.
        /// </summary>
        private static void Reset()
        {
            foreach (string e in new[] { "CompletedSending", "CompletedWKSending", "WKEcho", "WKNewSpeedPot" })
            {
                (e == "CompletedSending" ? typeof(CW) : typeof(Winkey)).GetField(e, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
            CW.RepeatOn = false;
            MainWorker.AutoCW = false;
            CW.ClosePort();
            Winkey.CloseWinkey();
            CW.RepeatDelay = 3;
            CW.CallField = "";
            CW.RSTSentField = "";
            Variables.userCall = "N1ZZ";
            Variables.userCQZone = "5";
        }

        /// <summary>
        /// The main form in CW mode, keying on a plain file (its DTR/RTS trace is file + ".lines").
        /// </summary>
        private static MainFormHarness Start(int option, int wpm, string port)
        {
            MainFormHarness h = new MainFormHarness();
            Variables.currentMode = "CW";
            Variables.userCall = "N1ZZ";
            Variables.userCQZone = "5";
            CW.KeyingOption = option;
            CW.WordsPerMinute = wpm;
            CW.comPortName = port;
            h.Form.ActiveControl = h.Control<TextBox>("txtEntryCall");
            return h;
        }

        private static string PortFile()
        {
            string path = Path.Combine(MainFormHarness.Home, "cw-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(path, "");
            return path;
        }

        private static void Key(MainFormHarness h, Keys key)
        {
            h.Invoke("Form1_KeyDown", h.Form, new KeyEventArgs(key));
        }

        private static readonly string tree = "**ETIANMSURWDKGOHVF*L*PJBXCYZQ**54*3***2*******16*******7***8*90";

        /// <summary>
        /// Decodes a DTR or RTS trace at the given speed: on &lt; 2 dits is a dit, else a dah; off
        /// &lt; 2 dits is inside a letter, &lt; 5 between letters, else between words. Gives the
        /// mean dit length too.
        /// </summary>
        private static string Decode(string port, string line, int wpm, out double meanDit)
        {
            long[][] changes = MainFormHarness.ReadTrace(port).Select(l => l.Split(' ')).Where(p => p[1] == line)
                .Select(p => new[] { long.Parse(p[0]), long.Parse(p[2]) }).ToArray();
            double unit = 1200.0 / wpm;
            StringBuilder text = new StringBuilder();
            int letter = 1;
            double dits = 0;
            int ditCount = 0;
            for (int i = 0; i + 1 < changes.Length; i++)
            {
                double ms = changes[i + 1][0] - changes[i][0];
                if (changes[i][1] == 1)
                {
                    letter = letter * 2 + (ms < 2 * unit ? 0 : 1);
                    if (ms < 2 * unit) { dits += ms; ditCount++; }
                }
                else if (ms >= 2 * unit)
                {
                    text.Append(tree[letter]).Append(ms >= 5 * unit ? " " : "");
                    letter = 1;
                }
            }
            meanDit = dits / ditCount;
            return text.Append(tree[letter]).ToString();
        }

        [Fact]
        public void F1OnOption1KeysCQTestAndTheCallOnDtrAtTheSpeedSet()
        {
            string port = PortFile();
            using (MainFormHarness h = Start(1, 40, port))
            {
                CW.F1String = "CQ TEST *";
                Key(h, Keys.F1);
                Assert.True(CW.processingCWBuffer);
                Assert.Equal("CQ TEST N1ZZ", h.Control<Label>("lblSmallDialogue").Text);
                MainFormHarness.PumpUntil(() => !CW.processingCWBuffer, 10000);
            }
            double dit;
            Assert.Equal("CQ TEST N1ZZ", Decode(port, "DTR", 40, out dit));
            Assert.InRange(dit, 30 * 0.8, 30 * 1.2);
            Assert.DoesNotContain("RTS", string.Join("\n", MainFormHarness.ReadTrace(port)));
        }

        [Fact]
        public void WinkeyEchoesTheMessageThenCompletesAndShowsTheSpeedPot()
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(stubs, "stubs", "winkey.py"))) stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            string pty = Path.Combine(MainFormHarness.Home, "cw-wk-" + Guid.NewGuid().ToString("N"));
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + pty + " pty,raw,echo=0,link=" + pty + "-dev");
            MainFormHarness.PumpUntil(() => File.Exists(pty + "-dev"), 5000);
            Process keyer = Process.Start(new ProcessStartInfo("python3", Path.Combine(stubs, "stubs", "winkey.py") + " " + pty + "-dev") { UseShellExecute = false, RedirectStandardInput = true });
            string echoedAtCompletion = null;
            Winkey.SendingWKComplete completed = null;
            try
            {
                using (MainFormHarness h = Start(3, 50, pty))
                {
                    Label small = h.Control<Label>("lblSmallDialogue");
                    completed = () => echoedAtCompletion = small.Text;
                    Winkey.CompletedWKSending += completed;
                    CW.F1String = "CQ *";
                    Key(h, Keys.F1);
                    Assert.True(Winkey.WinkeyOpen);
                    MainFormHarness.PumpUntil(() => echoedAtCompletion != null, 10000);
                    Assert.Equal("CQ N1ZZ", echoedAtCompletion);

                    keyer.StandardInput.WriteLine("30");
                    keyer.StandardInput.Flush();
                    MainFormHarness.PumpUntil(() => small.Text == "WPM = 30", 5000);
                    Assert.Equal(30, CW.WordsPerMinute);
                }
            }
            finally
            {
                Winkey.CompletedWKSending -= completed;
                Winkey.CloseWinkey();
                keyer.Kill();
                socat.Kill();
            }
        }

        [Fact]
        public void AMessageWithTheLogMarkLogsTheContactOnceItIsSent()
        {
            using (MainFormHarness h = Start(1, 60, PortFile()))
            {
                TextBox call = h.Control<TextBox>("txtEntryCall");
                call.Text = "DL7CWT";
                h.Control<TextBox>("txtEntryRSTR").Text = "599";
                h.Control<TextBox>("txtEntryRSTS").Text = "599";
                h.Control<TextBox>("txtEntryCQZone").Text = "14";
                CW.F3String = "TU!";
                Key(h, Keys.F3);
                Assert.True(CW.NeedToEnterContact);
                Assert.Equal("TU", h.Control<Label>("lblSmallDialogue").Text);
                MainFormHarness.Pump(100);
                Assert.Equal("DL7CWT", call.Text);
                MainFormHarness.PumpUntil(() => call.Text == "", 5000);
                Assert.Contains(QSOList.QSOlist, q => q.fldCall == "DL7CWT");
                Assert.False(CW.NeedToEnterContact);
            }
        }

        [Fact]
        public void EscStopsAMessageAtOnce()
        {
            string port = PortFile();
            using (MainFormHarness h = Start(1, 20, port))
            {
                CW.F1String = "CQ TEST * *";
                Key(h, Keys.F1);
                MainFormHarness.Pump(400);
                Key(h, Keys.Escape);
                h.Invoke("Form1_KeyPress", h.Form, new KeyPressEventArgs((char)27));
                MainFormHarness.Pump(50);
                Assert.False(CW.processingCWBuffer);
                string trace = string.Join("\n", MainFormHarness.ReadTrace(port));
                Assert.EndsWith("DTR 0", trace);
                MainFormHarness.Pump(500);
                Assert.Equal(trace, string.Join("\n", MainFormHarness.ReadTrace(port)));
            }
        }

        [Fact]
        public void RepeatSendsF1AgainAfterTheDelay()
        {
            string port = PortFile();
            using (MainFormHarness h = Start(1, 30, port))
            {
                CW.F1String = "CQ";
                CW.RepeatDelay = 0.5;
                Key(h, Keys.F1);
                double dit;
                MainFormHarness.PumpUntil(() => File.Exists(port + ".lines") && Decode(port, "DTR", 30, out dit) == "CQ CQ" && !CW.processingCWBuffer, 5000);
                Key(h, Keys.Escape);
            }
            long[] ons = MainFormHarness.ReadTrace(port).Where(l => l.EndsWith("DTR 1")).Select(l => long.Parse(l.Split(' ')[0])).ToArray();
            long[] offs = MainFormHarness.ReadTrace(port).Where(l => l.EndsWith("DTR 0")).Select(l => long.Parse(l.Split(' ')[0])).ToArray();
            Assert.InRange(ons[8] - offs[7], 480, 800);
        }

        [Fact]
        public void AutoCWKeysF2OnEnterInTheCallBoxAndPageUpSpeedsUp()
        {
            string port = PortFile();
            using (MainFormHarness h = Start(1, 28, port))
            {
                Key(h, Keys.PageUp);
                Key(h, Keys.PageUp);
                Assert.Equal("WPM = 30", h.Control<Label>("lblSmallDialogue").Text);
                MainWorker.GoAutoCWToggle(h.Control<Label>("lblDialogue"));
                Assert.Equal("Auto CW = True", h.Control<Label>("lblDialogue").Text);
                h.Control<TextBox>("txtEntryCall").Text = "DL1ABC";
                KeyEventArgs enter = new KeyEventArgs(Keys.Enter);
                h.Invoke("Form1_KeyDown", h.Form, enter);
                Assert.True(enter.SuppressKeyPress);
                MainFormHarness.PumpUntil(() => !CW.processingCWBuffer, 15000);
            }
            double dit;
            Assert.Equal("DL1ABC 599 5", Decode(port, "DTR", 30, out dit));
        }

        [Theory]
        [InlineData(20)]
        [InlineData(40)]
        public void ParisTakesFortyThreeDitsOnRtsAtTheSpeedSet(int wpm)
        {
            string port = PortFile();
            CW.KeyingOption = 2;
            CW.WordsPerMinute = wpm;
            CW.comPortName = port;
            CW.SendBuffer("PARIS", new Label());
            MainFormHarness.PumpUntil(() => !CW.processingCWBuffer, 10000);
            long[] times = MainFormHarness.ReadTrace(port).Where(l => l.Contains(" RTS ")).Select(l => long.Parse(l.Split(' ')[0])).ToArray();
            Assert.InRange(times.Last() - times.First(), 43 * 1200.0 / wpm * 0.95, 43 * 1200.0 / wpm * 1.1);
            Assert.DoesNotContain("DTR", string.Join("\n", MainFormHarness.ReadTrace(port)));
        }

        [Fact]
        public void MacrosExpandAndTheLogMarkIsNotKeyed()
        {
            CW.KeyingOption = 1;
            CW.CallField = "dl1abc";
            Assert.Equal("CQ TEST N1ZZ N1ZZ", CW.ExpandMacros("CQ TEST * *"));
            Assert.Equal("DL1ABC 599 5", CW.ExpandMacros("@ # %"));
            CW.RSTSentField = "579";
            Assert.Equal("DL1ABC 579 5", CW.ExpandMacros("@ # %"));
            Assert.False(CW.NeedToEnterContact);
            Assert.Equal("TU N1ZZ", CW.ExpandMacros("TU *!"));
            Assert.True(CW.NeedToEnterContact);
            CW.NeedToEnterContact = false;
            CW.KeyingOption = 3;
            Assert.Equal("TU", CW.ExpandMacros("TU!"));
            Assert.False(CW.NeedToEnterContact);
        }

        [Fact]
        public void SpeedChangesByOneWithinFiveAndSixty()
        {
            CW.WordsPerMinute = 25;
            CW.CWSpeedFaster(1);
            Assert.Equal(26, CW.WordsPerMinute);
            CW.CWSpeedSlower(1);
            CW.CWSpeedSlower(1);
            Assert.Equal(24, CW.WordsPerMinute);
            CW.WordsPerMinute = 60;
            CW.CWSpeedFaster(1);
            Assert.Equal(60, CW.WordsPerMinute);
            CW.WordsPerMinute = 5;
            CW.CWSpeedSlower(1);
            Assert.Equal(5, CW.WordsPerMinute);
        }
    }
}

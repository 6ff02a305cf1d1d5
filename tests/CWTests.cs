/*
 * Tests CW keying through the main form and through the static CW and Winkey classes. Most tests
 * use a plain file as the port, so DTR and RTS changes land in a trace that ReadTrace returns as
 * lines of time, line name and state. Decode turns such a trace back into text and checks the
 * timing against the speed set. The Winkey test instead links two pseudo-terminals with socat and
 * runs a Python keyer script on one end. CW and Winkey keep their settings and events in statics,
 * so the constructor and Dispose both call Reset to start each test from the same state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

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

        /// <summary>Drops the hooks that earlier tests' windows put on the static CW and Winkey events.</summary>
        private static void Reset()
        {
            foreach (string e in new[] { "CompletedSending", "CompletedWKSending", "WKEcho", "WKNewSpeedPot" })
            {
                (e == "CompletedSending" ? typeof(CW) : typeof(Winkey)).GetField(e, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
            // Repeat and Auto CW are switched on by some tests and would otherwise start keying in
            // the next one.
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

        /// <summary>The main form in CW mode, keying on a plain file (traced to file + ".lines").</summary>
        private static MainFormHarness Start(int option, int wpm, string port)
        {
            MainFormHarness h = new MainFormHarness();
            Variables.currentMode = "CW";
            Variables.userCall = "N1ZZ";
            Variables.userCQZone = "5";
            CW.KeyingOption = option;
            CW.WordsPerMinute = wpm;
            CW.comPortName = port;
            // Puts the focus in the call box before any key is sent, as a user would have it.
            h.Form.ActiveControl = h.Control<TextBox>("txtEntryCall");
            return h;
        }

        private static string PortFile()
        {
            // A fresh name for each test keeps earlier traces out of this one.
            string path = Path.Combine(Home, "cw-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(path, "");
            return path;
        }

        /// <summary>
        /// Decode walks this table by index: it starts at 1, a dit doubles the index, and a dah
        /// doubles it and adds one, so a dit then a dah gives 1, 2, 5.
        /// </summary>
        private static readonly string tree = "**ETIANMSURWDKGOHVF*L*PJBXCYZQ**54*3***2*******16*******7***8*90";

        private static long[] Times(string port, string change)
        {
            // change is a line and state such as "DTR 1", so this returns the times that line was
            // switched to that state, in trace order.
            return ReadTrace(port).Where(l => l.EndsWith(change)).Select(l => long.Parse(l.Split(' ')[0])).ToArray();
        }

        /// <summary>
        /// Decodes a DTR or RTS trace: on &lt; 2 dits is a dit, else a dah; off &lt; 2 dits is inside
        /// a letter, &lt; 5 between letters, else between words. Gives the mean dit length too.
        /// </summary>
        private static string Decode(string port, string line, int wpm, out double meanDit)
        {
            long[][] changes = ReadTrace(port).Select(l => l.Split(' ')).Where(p => p[1] == line)
                .Select(p => new[] { long.Parse(p[0]), long.Parse(p[2]) }).ToArray();
            // One dit lasts 1200/wpm ms, so at 40 wpm it is 30 ms.
            double unit = 1200.0 / wpm;
            StringBuilder text = new StringBuilder();
            int letter = 1;
            double dits = 0;
            int ditCount = 0;
            // Each interval runs from one change to the next, so the last change opens no interval
            // and the final letter is added after the loop.
            for (int i = 0; i + 1 < changes.Length; i++)
            {
                double ms = changes[i + 1][0] - changes[i][0];
                if (changes[i][1] == 1)
                {
                    // Only key-down intervals add a bit to the index; short key-up gaps inside a
                    // letter are skipped.
                    letter = letter * 2 + (ms < 2 * unit ? 0 : 1);
                    if (ms < 2 * unit) { dits += ms; ditCount++; }
                }
                else if (ms >= 2 * unit)
                {
                    // A key-up gap of at least 2 units ends the letter, and a gap of at least 5
                    // units also ends the word.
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
                h.Key(Keys.F1);
                // The buffer is still being keyed when Key returns, so sending carries on after
                // the key handler.
                Assert.True(CW.processingCWBuffer);
                Assert.Equal("CQ TEST N1ZZ", h["lblSmallDialogue"]);
                PumpUntil(() => !CW.processingCWBuffer, 10000);
            }
            double dit;
            Assert.Equal("CQ TEST N1ZZ", Decode(port, "DTR", 40, out dit));
            // At 40 wpm a dit should last 30 ms; the test allows 24 to 36 ms.
            Assert.InRange(dit, 30 * 0.8, 30 * 1.2);
            Assert.DoesNotContain("RTS", string.Join("\n", ReadTrace(port)));
        }

        [Fact]
        public void WinkeyEchoesTheMessageThenCompletesAndShowsTheSpeedPot()
        {
            string pty = Path.Combine(Home, "cw-wk-" + Guid.NewGuid().ToString("N"));
            // socat links two pseudo-terminals: the program opens the pty path and the keyer
            // script opens the "-dev" end.
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + pty + " pty,raw,echo=0,link=" + pty + "-dev");
            PumpUntil(() => File.Exists(pty + "-dev"), 15000);
            Process keyer = Process.Start(new ProcessStartInfo("python3", Stub("winkey.py") + " " + pty + "-dev") { UseShellExecute = false, RedirectStandardInput = true });
            string echoedAtCompletion = null;
            Winkey.SendingWKComplete completed = null;
            try
            {
                using (MainFormHarness h = Start(3, 50, pty))
                {
                    Label small = h.Control<Label>("lblSmallDialogue");
                    // The handler reads the small dialogue label at the moment sending completes,
                    // so the check sees the echoed text as it was then.
                    completed = () => echoedAtCompletion = small.Text;
                    Winkey.CompletedWKSending += completed;
                    CW.F1String = "CQ *";
                    h.Key(Keys.F1);
                    Assert.True(Winkey.WinkeyOpen);
                    PumpUntil(() => echoedAtCompletion != null, 10000);
                    Assert.Equal("CQ N1ZZ", echoedAtCompletion);

                    // A line on the script's input makes it report a speed-pot value, which the
                    // form shows and copies into WordsPerMinute.
                    keyer.StandardInput.WriteLine("30");
                    keyer.StandardInput.Flush();
                    PumpUntil(() => small.Text == "WPM = 30", 5000);
                    Assert.Equal(30, CW.WordsPerMinute);
                }
            }
            finally
            {
                // The handler is removed and both processes are killed even if an assertion fails.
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
                Set(h.Form, "txtEntryCall", "DL7CWT", "txtEntryRSTR", "599", "txtEntryRSTS", "599", "txtEntryCQZone", "14");
                // "!" asks for the contact to be logged once sending ends; the shown text leaves
                // it out.
                CW.F3String = "TU!";
                h.Key(Keys.F3);
                Assert.True(CW.NeedToEnterContact);
                Assert.Equal("TU", h["lblSmallDialogue"]);
                // After 100 ms the call is still in the box, so the contact is not logged while
                // the message is still being sent.
                Pump(100);
                Assert.Equal("DL7CWT", call.Text);
                PumpUntil(() => call.Text == "", 5000);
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
                h.Key(Keys.F1);
                Pump(400);
                h.Key(Keys.Escape);
                // Escape is sent both as a key-down and as a key press carrying character 27.
                h.Invoke("Form1_KeyPress", h.Form, new KeyPressEventArgs((char)27));
                Pump(50);
                Assert.False(CW.processingCWBuffer);
                string trace = string.Join("\n", ReadTrace(port));
                // The trace ends with the key up, and another 500 ms adds nothing, so keying
                // stopped with no repeat or leftover buffer.
                Assert.EndsWith("DTR 0", trace);
                Pump(500);
                Assert.Equal(trace, string.Join("\n", ReadTrace(port)));
            }
        }

        [Fact]
        public void RepeatSendsF1AgainAfterTheDelay()
        {
            string port = PortFile();
            using (MainFormHarness h = Start(1, 30, port))
            {
                CW.F1String = "CQ";
                // The 480 to 800 ms check below shows the delay is in seconds, so 0.5 means half a
                // second.
                CW.RepeatDelay = 0.5;
                h.Key(Keys.F1);
                double dit;
                // Decode is tried only once the trace file exists, because it reads that file.
                PumpUntil(() => File.Exists(port + ".lines") && Decode(port, "DTR", 30, out dit) == "CQ CQ" && !CW.processingCWBuffer, 5000);
                h.Key(Keys.Escape);
            }
            // C and Q have four elements each, so the eighth key-up ends the first CQ and the
            // ninth key-down starts the repeat; the pause between them must be 480 to 800 ms.
            Assert.InRange(Times(port, "DTR 1")[8] - Times(port, "DTR 0")[7], 480, 800);
        }

        [Fact]
        public void AutoCWKeysF2OnEnterInTheCallBoxAndPageUpSpeedsUp()
        {
            string port = PortFile();
            using (MainFormHarness h = Start(1, 28, port))
            {
                // Two steps up from 28 wpm give 30 wpm.
                h.Key(Keys.PageUp);
                h.Key(Keys.PageUp);
                Assert.Equal("WPM = 30", h["lblSmallDialogue"]);
                MainWorker.GoAutoCWToggle(h.Control<Label>("lblDialogue"));
                Assert.Equal("Auto CW = True", h["lblDialogue"]);
                h["txtEntryCall"] = "DL1ABC";
                KeyEventArgs enter = new KeyEventArgs(Keys.Enter);
                h.Invoke("Form1_KeyDown", h.Form, enter);
                // The form handles Enter and suppresses its key press; with Auto CW on, it keys
                // the call, the report and the user's zone.
                Assert.True(enter.SuppressKeyPress);
                PumpUntil(() => !CW.processingCWBuffer, 15000);
            }
            double dit;
            // The RSTSentField left empty by Reset gives 599, and Reset's zone gives 5.
            Assert.Equal("DL1ABC 599 5", Decode(port, "DTR", 30, out dit));
        }

        [Fact]
        public void ParisTakesFortyThreeDitsOnRtsAtTheSpeedSet()
        {
            string port = PortFile();
            // No form is used here: option 2 keys RTS, and SendBuffer is called directly.
            CW.KeyingOption = 2;
            CW.WordsPerMinute = 20;
            CW.comPortName = port;
            CW.SendBuffer("PARIS", new Label());
            PumpUntil(() => !CW.processingCWBuffer, 10000);
            long[] times = Times(port, "RTS 1").Concat(Times(port, "RTS 0")).ToArray();
            // PARIS takes 43 dits from the first key-down to the last key-up; at 20 wpm a dit is
            // 60 ms, giving 2580 ms, with 2451 to 2838 ms allowed.
            Assert.InRange(times.Max() - times.Min(), 43 * 60 * 0.95, 43 * 60 * 1.1);
            Assert.DoesNotContain("DTR", string.Join("\n", ReadTrace(port)));
        }

        [Fact]
        public void MacrosExpandAndTheLogMarkIsNotKeyed()
        {
            CW.KeyingOption = 1;
            CW.CallField = "dl1abc";
            Assert.Equal("CQ TEST N1ZZ N1ZZ", CW.ExpandMacros("CQ TEST * *"));
            // "@" gives the call field in upper case, "#" gives the sent report (599 while
            // RSTSentField is empty), and "%" gives the user's CQ zone.
            Assert.Equal("DL1ABC 599 5", CW.ExpandMacros("@ # %"));
            CW.RSTSentField = "579";
            Assert.Equal("DL1ABC 579 5", CW.ExpandMacros("@ # %"));
            Assert.False(CW.NeedToEnterContact);
            // With option 1, "!" is removed from the text and sets NeedToEnterContact.
            Assert.Equal("TU N1ZZ", CW.ExpandMacros("TU *!"));
            Assert.True(CW.NeedToEnterContact);
            CW.NeedToEnterContact = false;
            CW.KeyingOption = 3;
            // With option 3, "!" is still removed, but the flag stays false.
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
            // 60 is the upper limit and 5 the lower; a step beyond either leaves the speed
            // unchanged.
            CW.WordsPerMinute = 60;
            CW.CWSpeedFaster(1);
            Assert.Equal(60, CW.WordsPerMinute);
            CW.WordsPerMinute = 5;
            CW.CWSpeedSlower(1);
            Assert.Equal(5, CW.WordsPerMinute);
        }
    }
}

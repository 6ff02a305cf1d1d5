using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace ZalleDor.Tests
{
    /// <summary>
    /// Phone messages through the main form's keys in phone mode: the sound card stand-in writes
    /// what plays to SoundCard/*.wav, the PTT port is a plain file whose line changes go to .lines.
    /// </summary>
    public class PhoneTests : IDisposable
    {
        private readonly MainFormHarness main = new MainFormHarness();
        private readonly string port = Path.Combine(MainFormHarness.Home, "phone-ptt");
        private readonly string card = Path.Combine(MainFormHarness.SettingsFolder, "SoundCard");
        private readonly string shared = Path.Combine(MainFormHarness.Home, "FENVIDEX Software", "Shared");

        public PhoneTests()
        {
            File.WriteAllText(port, "");
            File.Delete(port + ".lines");
            PhoneWaves.comPortName = port;
            PhoneWaves.PTTLine = "RTS";
            PhoneWaves.RepeatDelay = 60;
            main.Invoke("mnuModePH_Click", null, null);
        }

        public void Dispose()
        {
            Press(Keys.Space);
            PhoneWaves.ClosePort();
            main.Dispose();
        }

        private void Press(Keys key)
        {
            main.Invoke("Form1_KeyDown", main.Form, new KeyEventArgs(key));
        }

        /// <summary>A 16-bit 8 kHz mono wave whose samples count up from start.</summary>
        private static byte[] MakeWave(string path, double seconds, int start = 0)
        {
            using (WaveFileWriter w = new WaveFileWriter(path, new WaveFormat(8000, 16, 1)))
            {
                short[] samples = Enumerable.Range(0, (int)(seconds * 8000)).Select(i => (short)(start + i % 20000)).ToArray();
                w.WriteSamples(samples, 0, samples.Length);
            }
            return Samples(path);
        }

        private static byte[] Samples(string path)
        {
            using (WaveFileReader r = new WaveFileReader(path))
            {
                byte[] data = new byte[r.Length];
                r.Read(data, 0, data.Length);
                return data;
            }
        }

        private string[] Played()
        {
            return Directory.Exists(card) ? Directory.GetFiles(card, "*.wav").OrderBy(f => f).ToArray() : new string[0];
        }

        /// <summary>The port trace as (milliseconds, "RTS 1") pairs.</summary>
        private Tuple<long, string>[] Trace()
        {
            if (!File.Exists(port + ".lines")) return new Tuple<long, string>[0];
            return MainFormHarness.ReadTrace(port).Select(l => Tuple.Create(long.Parse(l.Split(' ')[0]), l.Substring(l.IndexOf(' ') + 1))).ToArray();
        }

        [Fact]
        public void F1InPhoneModePlaysF1WaveWithPTTOnAroundIt()
        {
            byte[] f1 = MakeWave(Path.Combine(shared, "F1.wav"), 0.5);
            Press(Keys.F1);
            Assert.True(PhoneWaves.PlayingAudioNow);
            Assert.Equal("F1: F1.wav", main.Control<Label>("lblSmallDialogue").Text);
            MainFormHarness.PumpUntil(() => !PhoneWaves.PlayingAudioNow, 5000);

            Assert.Equal(f1, Samples(Played().Single()));
            var trace = Trace();
            Assert.Equal(new[] { "RTS 1", "RTS 0" }, trace.Select(t => t.Item2));
            Assert.InRange(trace[1].Item1 - trace[0].Item1, 500, 1500);
        }

        [Fact]
        public void AKeyStopsTheMessageAndDropsPTT()
        {
            byte[] f2 = MakeWave(Path.Combine(shared, "F2.wav"), 3);
            Press(Keys.F2);
            MainFormHarness.Pump(400);
            Press(Keys.A);
            Assert.False(PhoneWaves.PlayingAudioNow);
            Assert.Equal("RTS 0", Trace().Last().Item2);
            MainFormHarness.Pump(300);

            byte[] played = Samples(Played().Single());
            Assert.InRange(played.Length, 1, f2.Length / 2);
            Assert.Equal(f2.Take(played.Length), played);
        }

        [Fact]
        public void F1RepeatsAfterTheDelayUntilAKey()
        {
            MakeWave(Path.Combine(shared, "F1.wav"), 0.2);
            PhoneWaves.RepeatDelay = 0.5;
            Press(Keys.F1);
            MainFormHarness.PumpUntil(() => Played().Length == 2, 5000);
            Press(Keys.Escape);
            var trace = Trace();
            Assert.Equal(new[] { "RTS 1", "RTS 0", "RTS 1", "RTS 0" }, trace.Select(t => t.Item2));
            Assert.InRange(trace[2].Item1 - trace[1].Item1, 450, 1500);

            MainFormHarness.Pump(1200);
            Assert.Equal(2, Played().Length);
            Assert.False(PhoneWaves.RepeatOn);
        }

        [Fact]
        public void AMissingFileSaysSoAndKeysNothing()
        {
            Press(Keys.F3);
            Assert.Contains("F3.wav is missing", main.Control<Label>("lblSmallDialogue").Text);
            Assert.False(PhoneWaves.PlayingAudioNow);
            Assert.Empty(Trace());
            Assert.Empty(Played());
        }

        [Theory]
        [InlineData(false, "RTS")]
        [InlineData(true, "DTR")]
        public void PhoneSetupKeysPTTOnTheLineSet(bool dtr, string line)
        {
            main.Invoke("phoneSetupToolStripMenuItem_Click", null, null);
            Form setup = Application.OpenForms.OfType<frmPhone>().Single();
            ((RadioButton)setup.Controls[dtr ? "rbDTR" : "rbRTS"]).Checked = true;
            setup.Controls["txtPort"].Text = port;
            ((Button)setup.Controls["btnOK"]).PerformClick();
            Assert.Contains("\"PhonePTTLine\" Value=\"" + line + "\"", File.ReadAllText(Path.Combine(MainFormHarness.SettingsFolder, "Settings.xml")));

            MakeWave(Path.Combine(shared, "F2.wav"), 0.1);
            Press(Keys.F2);
            MainFormHarness.PumpUntil(() => !PhoneWaves.PlayingAudioNow, 5000);
            Assert.Equal(new[] { line + " 1", line + " 0" }, Trace().Select(t => t.Item2));
        }

        [Fact]
        public void SpeechOfATextMakesAWaveFile()
        {
            new SpeakText().SpeakASynchronously("five nine nine zero zero one");
            MainFormHarness.PumpUntil(() => Played().Length == 1 && Spoken(Played()[0]) > 1, 10000);
        }

        private static double Spoken(string path)
        {
            try
            {
                using (WaveFileReader r = new WaveFileReader(path)) return r.TotalTime.TotalSeconds;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Form1 plays field names with SoundPlayer, which loads the wave it plays.
        /// </summary>
        [Fact]
        public void VoiceNavigationLevelOneAnnouncesTheCallOnlyLevelTwoEveryField()
        {
            MakeWave(Path.Combine(shared, "Call.wav"), 1);
            MakeWave(Path.Combine(shared, "RSTR.wav"), 1);
            try
            {
                foreach (int level in new[] { 1, 2 })
                {
                    main.OnDialog = f =>
                    {
                        if (!(f is frmVoiceNavigation)) return false;
                        ((RadioButton)f.Controls[level == 1 ? "rbCallOnly" : "rbEveryField"]).Checked = true;
                        ((Button)f.Controls["btnOK"]).PerformClick();
                        return true;
                    };
                    main.Invoke("voiceNavigationToolStripMenuItem_Click", null, null);
                    Assert.Equal(level, Variables.VoiceNavigationEnabled);

                    Assert.True(PlayedOnEntering("txtEntryCall", "Call.wav", 5000));
                    Assert.Equal(level == 2, PlayedOnEntering("txtEntryRSTR", "RSTR.wav", 1500));
                }
            }
            finally
            {
                Variables.VoiceNavigationEnabled = 0;
            }
        }

        /// <summary>
        /// Whether entering the field has the program load the wave file to play it: its access
        /// time, set far back first, moves on.
        /// </summary>
        private bool PlayedOnEntering(string field, string wave, int wait)
        {
            string path = Path.Combine(shared, wave);
            DateTime old = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.SetLastAccessTimeUtc(path, old);
            main.Invoke("TextEntryGenericEnterEvent", main.Control<TextBox>(field), EventArgs.Empty);
            try
            {
                MainFormHarness.PumpUntil(() => File.GetLastAccessTimeUtc(path) > old, wait);
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }
    }
}

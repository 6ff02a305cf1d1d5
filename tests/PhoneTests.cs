using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    /// <summary>
    /// Phone messages through the main form's keys in phone mode: the sound card stand-in writes
    /// what plays to SoundCard/*.wav, the PTT port is a plain file whose line changes go to .lines.
    /// </summary>
    public class PhoneTests : IDisposable
    {
        private readonly MainFormHarness main = new MainFormHarness();
        private readonly string port = Path.Combine(Home, "phone-ptt");
        private readonly string card = Path.Combine(SettingsFolder, "SoundCard");

        public PhoneTests()
        {
            // The empty file serves as the port named in comPortName; its old trace is removed so
            // Trace shows only this test's changes.
            File.WriteAllText(port, "");
            File.Delete(port + ".lines");
            PhoneWaves.comPortName = port;
            PhoneWaves.PTTLine = "RTS";
            // A 60 second repeat delay keeps repeats out of every test that does not lower it.
            PhoneWaves.RepeatDelay = 60;
            main.Invoke("mnuModePH_Click");
        }

        public void Dispose()
        {
            main.Key(Keys.Space);
            PhoneWaves.ClosePort();
            main.Dispose();
        }

        /// <summary>A 16-bit 8 kHz mono wave in the shared folder whose samples count up.</summary>
        private static byte[] MakeWave(string name, double seconds)
        {
            string path = Path.Combine(Shared, name);
            using (WaveFileWriter w = new WaveFileWriter(path, new WaveFormat(8000, 16, 1)))
            {
                // Samples count up and wrap at 20000; 0.5 s gives 4000 samples, 8000 bytes, read
                // back without the header so they compare with a played copy.
                short[] samples = Enumerable.Range(0, (int)(seconds * 8000)).Select(i => (short)(i % 20000)).ToArray();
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
            // A missing folder means nothing has been played yet.
            return Directory.Exists(card) ? Directory.GetFiles(card, "*.wav").OrderBy(f => f).ToArray() : new string[0];
        }

        /// <summary>The port trace as (milliseconds, "RTS 1") pairs.</summary>
        private Tuple<long, string>[] Trace()
        {
            if (!File.Exists(port + ".lines")) return new Tuple<long, string>[0];
            // A line such as "1234 RTS 1" becomes (1234, "RTS 1").
            return ReadTrace(port).Select(l => Tuple.Create(long.Parse(l.Split(' ')[0]), l.Substring(l.IndexOf(' ') + 1))).ToArray();
        }

        [Fact]
        public void F1InPhoneModePlaysF1WaveWithPTTOnAroundIt()
        {
            byte[] f1 = MakeWave("F1.wav", 0.5);
            main.Key(Keys.F1);
            Assert.True(PhoneWaves.PlayingAudioNow);
            Assert.Equal("F1: F1.wav", main["lblSmallDialogue"]);
            PumpUntil(() => !PhoneWaves.PlayingAudioNow, 5000);

            Assert.Equal(f1, Samples(Played().Single()));
            var trace = Trace();
            Assert.Equal(new[] { "RTS 1", "RTS 0" }, trace.Select(t => t.Item2));
            // PTT must stay up for at least the half second the wave lasts, with up to a second of
            // slack.
            Assert.InRange(trace[1].Item1 - trace[0].Item1, 500, 1500);
        }

        [Fact]
        public void AKeyStopsTheMessageAndDropsPTT()
        {
            byte[] f2 = MakeWave("F2.wav", 3);
            main.Key(Keys.F2);
            // After 400 ms of a 3 s wave, A must stop playback and drop RTS at once, leaving a
            // played copy that is a nonempty start of at most half the wave.
            Pump(400);
            main.Key(Keys.A);
            Assert.False(PhoneWaves.PlayingAudioNow);
            Assert.Equal("RTS 0", Trace().Last().Item2);
            Pump(300);

            byte[] played = Samples(Played().Single());
            Assert.InRange(played.Length, 1, f2.Length / 2);
            Assert.Equal(f2.Take(played.Length), played);
        }

        [Fact]
        public void F1RepeatsAfterTheDelayUntilAKey()
        {
            MakeWave("F1.wav", 0.2);
            PhoneWaves.RepeatDelay = 0.5;
            main.Key(Keys.F1);
            PumpUntil(() => Played().Length == 2, 5000);
            main.Key(Keys.Escape);
            var trace = Trace();
            Assert.Equal(new[] { "RTS 1", "RTS 0", "RTS 1", "RTS 0" }, trace.Select(t => t.Item2));
            // The gap from the first RTS off to the next RTS on must match the half-second repeat
            // delay, 450 to 1500 ms.
            Assert.InRange(trace[2].Item1 - trace[1].Item1, 450, 1500);

            // After 1.2 s more no third play may start, and RepeatOn must be off.
            Pump(1200);
            Assert.Equal(2, Played().Length);
            Assert.False(PhoneWaves.RepeatOn);
        }

        [Fact]
        public void AMissingFileSaysSoAndKeysNothing()
        {
            main.Key(Keys.F3);
            Assert.Contains("F3.wav is missing", main["lblSmallDialogue"]);
            Assert.False(PhoneWaves.PlayingAudioNow);
            Assert.Empty(Trace());
            Assert.Empty(Played());
        }

        [Fact]
        public void PhoneSetupKeysPTTOnTheLineSet()
        {
            main.Invoke("phoneSetupToolStripMenuItem_Click");
            // OK must save DTR as PhonePTTLine, and the next message must key DTR instead of RTS.
            Set(Open<frmPhone>(), "rbDTR", true, "txtPort", port);
            Press(Open<frmPhone>(), "OK");
            Assert.Contains("\"PhonePTTLine\" Value=\"DTR\"", SettingsText());

            MakeWave("F2.wav", 0.1);
            main.Key(Keys.F2);
            PumpUntil(() => !PhoneWaves.PlayingAudioNow, 5000);
            Assert.Equal(new[] { "DTR 1", "DTR 0" }, Trace().Select(t => t.Item2));
        }

        [Fact]
        public void SpeechOfATextMakesAWaveFile()
        {
            new SpeakText().SpeakASynchronously("five nine nine zero zero one");
            // The file may still be growing or unopenable, so Spoken gives 0 until more than a
            // second of audio can be read.
            PumpUntil(() => Played().Length == 1 && Spoken(Played()[0]) > 1, 10000);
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

        [Fact]
        public void VoiceNavigationLevelOneAnnouncesTheCallOnlyLevelTwoEveryField()
        {
            MakeWave("Call.wav", 1);
            MakeWave("RSTR.wav", 1);
            try
            {
                foreach (int level in new[] { 1, 2 })
                {
                    // Level 1 must play Call.wav on entering the call box but not RSTR.wav; level
                    // 2 plays both; finally resets the static level for later tests.
                    main.OnDialog = Fill<frmVoiceNavigation>(level == 1 ? "rbCallOnly" : "rbEveryField", true);
                    main.Invoke("voiceNavigationToolStripMenuItem_Click");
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

        /// <summary>Whether entering the field has Form1's SoundPlayer load the wave (its access time moves).</summary>
        private bool PlayedOnEntering(string field, string wave, int wait)
        {
            string path = Path.Combine(Shared, wave);
            // The access time is first pushed into the past so a load by the enter handler shows
            // as a later time; a timeout counts as not played.
            DateTime old = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.SetLastAccessTimeUtc(path, old);
            main.Invoke("TextEntryGenericEnterEvent", main.Control<TextBox>(field), EventArgs.Empty);
            try
            {
                PumpUntil(() => File.GetLastAccessTimeUtc(path) > old, wait);
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }
    }
}

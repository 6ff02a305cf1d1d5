// Stand-in for System.Speech.Synthesis.SpeechSynthesizer (no Windows speech under Mono): espeak-ng
// writes a new WAV in the sound card's folder (see WaveOutEvent). SpeakCompleted comes on the speaking thread.
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace System.Speech.Synthesis
{
    public class Prompt
    {
    }

    public class SpeakCompletedEventArgs : AsyncCompletedEventArgs
    {
        public SpeakCompletedEventArgs(Exception error) : base(error, false, null)
        {
        }
    }

    public sealed class SpeechSynthesizer : IDisposable
    {
        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        public void SetOutputToDefaultAudioDevice()
        {
        }

        public Prompt SpeakAsync(string textToSpeak)
        {
            string file = WaveOutEvent.NewOutputFile();
            new Thread(() =>
            {
                Exception error = null;
                try
                {
                    // espeak-ng writes beside the card's file, which appears whole when it is done.
                    ProcessStartInfo start = new ProcessStartInfo("espeak-ng", "--stdin -w \"" + file.Replace('\\', '/') + ".part\"");
                    start.UseShellExecute = false;
                    start.RedirectStandardInput = true;
                    using (Process espeak = Process.Start(start))
                    {
                        espeak.StandardInput.Write(textToSpeak);
                        espeak.StandardInput.Close();
                        espeak.WaitForExit();
                    }
                    // An empty text leaves no file.
                    if (IO.File.Exists(file + ".part")) IO.File.Move(file + ".part", file);
                }
                catch (Exception e)
                {
                    error = e;
                }
                EventHandler<SpeakCompletedEventArgs> handler = SpeakCompleted;
                if (handler != null) handler(this, new SpeakCompletedEventArgs(error));
            }) { IsBackground = true }.Start();
            return new Prompt();
        }

        public void Dispose()
        {
        }
    }
}

using System.Speech.Synthesis;

namespace ZalleDor
{
    class SpeakText
    {
        /// <summary>On the default audio device; returns at once.</summary>
        public void SpeakASynchronously(string text)
        {
            SpeechSynthesizer synthesizer = new SpeechSynthesizer();
            synthesizer.SetOutputToDefaultAudioDevice();
            // Each call gets its own synthesizer, disposed when its speech completes, since the
            // method returns before speaking ends.
            synthesizer.SpeakCompleted += (s, e) => synthesizer.Dispose();
            synthesizer.SpeakAsync(text);
        }
    }
}

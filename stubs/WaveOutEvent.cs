// Stand-in for NAudio.Wave.WaveOutEvent (NAudio.WinMM needs Windows): plays into a new WAV file in
// the "SoundCardFolder" setting's folder (default "SoundCard" in the settings folder) in real time,
// so Stop cuts it short, then raises PlaybackStopped on the creating thread's context, as NAudio does.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ZalleDor;

namespace NAudio.Wave
{
    public class WaveOutEvent : IWavePlayer
    {
        private static int filesWritten;
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private IWaveProvider source;
        private volatile PlaybackState state = PlaybackState.Stopped;
        private Thread thread;

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        /// <summary>
        /// Only stored in this stub and never applied to the samples written, whereas NAudio's
        /// WaveOutEvent sets the output volume.
        /// </summary>
        public float Volume { get; set; } = 1;

        public PlaybackState PlaybackState
        {
            get { return state; }
        }

        public WaveFormat OutputWaveFormat
        {
            get { return source.WaveFormat; }
        }

        /// <summary>In the sound card's folder; the names sort in the order made.</summary>
        internal static string NewOutputFile()
        {
            string folder = MainWorker.Settings.GetUserPerferences("SoundCardFolder", MainWorker.userPathSettings + "\\SoundCard");
            Directory.CreateDirectory(folder);
            return folder + "\\" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref filesWritten) + ".wav";
        }

        public void Init(IWaveProvider waveProvider)
        {
            source = waveProvider;
        }

        public void Play()
        {
            state = PlaybackState.Playing;
            if (thread == null || !thread.IsAlive)
            {
                thread = new Thread(PlaybackThread) { IsBackground = true };
                thread.Start();
            }
        }

        public void Pause()
        {
            if (state == PlaybackState.Playing) state = PlaybackState.Paused;
        }

        public void Stop()
        {
            state = PlaybackState.Stopped;
        }

        public void Dispose()
        {
            Stop();
        }

        private void PlaybackThread()
        {
            Exception error = null;
            try
            {
                WaveFormat format = source.WaveFormat;
                byte[] buffer = new byte[Math.Max(1, format.AverageBytesPerSecond / 20 / format.BlockAlign) * format.BlockAlign];
                long played = 0;
                Stopwatch clock = Stopwatch.StartNew();
                using (WaveFileWriter card = new WaveFileWriter(NewOutputFile(), format))
                {
                    int n;
                    while (state != PlaybackState.Stopped && (n = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        card.Write(buffer, 0, n);
                        played += n;
                        // Wait while these bytes sound (and while paused).
                        while (state == PlaybackState.Paused || (state == PlaybackState.Playing && clock.ElapsedMilliseconds < played * 1000 / format.AverageBytesPerSecond))
                        {
                            if (state == PlaybackState.Paused) clock.Stop(); else clock.Start();
                            Thread.Sleep(5);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                error = e;
            }
            state = PlaybackState.Stopped;
            EventHandler<StoppedEventArgs> handler = PlaybackStopped;
            if (handler == null) return;
            StoppedEventArgs args = new StoppedEventArgs(error);
            if (context == null)
            {
                handler(this, args);
            }
            else
            {
                context.Post(s => handler(this, args), null);
            }
        }
    }
}

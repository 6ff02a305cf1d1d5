/*
 * Plays recorded voice messages from function keys and keys a transmitter around them through a
 * serial line. ProcessPHFKeys stops whatever is playing; Play then opens the PTT port on first
 * use, starts an NAudio player and raises PTT. The player's PlaybackStopped leads to Finished,
 * which drops PTT and, for F1 with repeat on, starts a one-shot timer whose tick plays F1 again.
 * The form and label passed with the last key are kept for status text.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using NAudio.Wave;

namespace ZalleDor
{
    /// <summary>Phone messages: F1 to F12 play a wave file while the transmitter is keyed (PTT) by a
    /// serial port's RTS or DTR. F1 repeats after RepeatDelay s while RepeatOn (the next key clears it).</summary>
    static class PhoneWaves
    {
        /// <summary>
        /// True from the start of a message until it ends or is stopped.
        /// </summary>
        public static bool PlayingAudioNow;
        public static bool RepeatOn;
        public static string comPortName;
        /// <summary>
        /// "DTR" keys the DTR line; any other value keys RTS.
        /// </summary>
        public static string PTTLine = "RTS";
        public static double RepeatDelay = 3;
        public static string[] WaveFiles = new string[12];

        private static readonly SerialPort comPort = new SerialPort();
        private static readonly Timer repeatTimer = new Timer();
        /// <summary>
        /// The player now sounding, or null when idle; Play's stop handler compares against it to
        /// tell the current player from one that was stopped.
        /// </summary>
        private static WaveOutEvent output;
        private static Form form;
        private static Label label;

        /// <summary>
        /// The tick handler is attached once, for the life of the class.
        /// </summary>
        static PhoneWaves()
        {
            repeatTimer.Tick += RepeatTimer_Tick;
        }

        public static void LoadSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            for (int i = 0; i < 12; i++)
            {
                // Keys PhoneWaveF1 to PhoneWaveF12; the defaults are F1.wav to F12.wav in the
                // shared folder.
                WaveFiles[i] = p.GetUserPerferences("PhoneWaveF" + (i + 1), MainWorker.userPathShared + "\\F" + (i + 1) + ".wav");
            }
            comPortName = p.GetUserPerferences("PhoneComPort", "");
            PTTLine = p.GetUserPerferences("PhonePTTLine", "RTS");
            RepeatDelay = MainWorker.ReadDouble(p, "PhoneRepeatDelay", 3);
        }

        public static void SaveSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            for (int i = 0; i < 12; i++)
            {
                p.UpdateUserPreferences("PhoneWaveF" + (i + 1), WaveFiles[i]);
            }
            p.UpdateUserPreferences("PhoneComPort", comPortName);
            p.UpdateUserPreferences("PhonePTTLine", PTTLine);
            p.UpdateUserPreferences("PhoneRepeatDelay", RepeatDelay.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>Cuts off a message playing; other keys do nothing.</summary>
        public static void ProcessPHFKeys(string fKey, Form f, Label smallDialogue)
        {
            int key;
            // "F7" gives 7; "F13", "F0", "Fx" or text not starting with F returns before anything
            // is stopped.
            if (!fKey.StartsWith("F") || !int.TryParse(fKey.Substring(1), out key) || key < 1 || key > 12) return;
            form = f;
            label = smallDialogue;
            // Stopping first ends a message that is playing or an F1 repeat that is pending before
            // the new key starts.
            NAudioStop();
            RepeatOn = key == 1;
            if (!Play(key))
            {
                RepeatOn = false;
            }
        }

        /// <summary>Also a message waiting to repeat; unkeys the transmitter.</summary>
        public static void NAudioStop()
        {
            // The label is hidden only when something was playing or waiting, so a stop while idle
            // leaves an error message on screen.
            if (output != null || repeatTimer.Enabled)
            {
                FormFunctions.SetControlVisibility(form, label, false);
            }
            repeatTimer.Stop();
            if (output != null)
            {
                output.Stop();
                output = null;
            }
            KeyPTT(false);
            PlayingAudioNow = false;
        }

        public static void ClosePort()
        {
            if (comPort.IsOpen)
            {
                comPort.Close();
            }
        }

        private static bool Play(int key)
        {
            string file = WaveFiles[key - 1];
            if (!ApplicationPath.FileExists(file))
            {
                Show("F" + key + ": the wave file " + file + " is missing.");
                return false;
            }
            // With no port named, messages play without keying; an opened port stays open between
            // messages until ClosePort.
            if (!string.IsNullOrEmpty(comPortName) && !comPort.IsOpen)
            {
                try
                {
                    comPort.PortName = comPortName;
                    comPort.Open();
                }
                catch (Exception e)
                {
                    Show("F" + key + ": the PTT port " + comPortName + " cannot be opened. " + e.Message);
                    return false;
                }
            }
            WaveFileReader reader = new WaveFileReader(file);
            WaveOutEvent player = new WaveOutEvent();
            // The reader is disposed whenever playback ends, but only the player still held in
            // output reaches Finished: NAudioStop clears output and a newer Play replaces it, so a
            // stopped player neither unkeys nor rearms the repeat.
            player.PlaybackStopped += (s, e) =>
            {
                reader.Dispose();
                if (player == output)
                {
                    Finished(key);
                }
            };
            player.Init(reader);
            output = player;
            PlayingAudioNow = true;
            // The transmitter is keyed before the first samples play.
            KeyPTT(true);
            player.Play();
            // Backslashes become slashes so GetFileName finds the name on any platform:
            // "C:\msgs\cq.wav" on F1 shows "F1: cq.wav".
            Show("F" + key + ": " + Path.GetFileName(file.Replace('\\', '/')));
            return true;
        }

        private static void Finished(int key)
        {
            output = null;
            KeyPTT(false);
            PlayingAudioNow = false;
            if (key == 1 && RepeatOn)
            {
                Show("F1 again in " + RepeatDelay + " s.  Any key stops.");
                // A Forms timer interval must be positive: a delay of 3 s gives 3000 ms, and 0 or
                // less gives 1 ms.
                repeatTimer.Interval = Math.Max(1, (int)(RepeatDelay * 1000));
                repeatTimer.Start();
            }
            else
            {
                FormFunctions.SetControlVisibility(form, label, false);
            }
        }

        private static void RepeatTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first, so each arming fires once; a replay that fails turns RepeatOn off and
            // ends the cycle.
            repeatTimer.Stop();
            if (RepeatOn)
            {
                RepeatOn = Play(1);
            }
        }

        private static void KeyPTT(bool on)
        {
            if (!comPort.IsOpen) return;
            if (PTTLine == "DTR")
            {
                comPort.DtrEnable = on;
            }
            else
            {
                comPort.RtsEnable = on;
            }
        }

        private static void Show(string text)
        {
            FormFunctions.SetTextToControl(form, label, text, 0, true);
            FormFunctions.SetControlVisibility(form, label, true);
        }
    }
}

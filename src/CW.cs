/*
 * Keys Morse for the logging window and holds the CW settings and F-key texts. SendBuffer expands
 * macros, then hands the text to the Winkey, sends it to the rig as one KY command, or queues it
 * for a background thread that keys by switching a serial line itself. The queue, the worker flag
 * and the generation counter are shared with StopSendingNow under one lock. A stop bumps the
 * generation and wakes any wait, so the old worker gives up at its next Hold. Settings are read
 * from and written to MainWorker.Settings under keys starting with "CW".
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// CW keying: 1 the serial port's DTR, 2 its RTS, 3 a Winkey, 4 the rig's KY command. Macros:
    /// * own call, @ the call field, # RST sent (CW default if empty), % own CQ zone, ! log the contact
    /// once sent. CompletedSending is raised on the thread of the first SendBuffer (the window's).
    /// </summary>
    static class CW
    {
        public delegate void SendingComplete();
        /// <summary>
        /// Raised after a KY send and when the serial queue empties; text handed to the Winkey does
        /// not raise it here.
        /// </summary>
        public static event SendingComplete CompletedSending;

        public static bool NeedToEnterContact;
        public static bool RepeatOn;
        public static double RepeatDelay = 3;
        public static int KeyingOption;
        /// <summary>
        /// One port object is reused; OpenPort sets its name each time it opens it.
        /// </summary>
        public static SerialPort comPort = new SerialPort();
        public static string comPortName = "";
        /// <summary>
        /// True while the serial worker has text queued or is keying; SendBuffer then appends new
        /// text to the dialogue instead of replacing it.
        /// </summary>
        public static bool processingCWBuffer;
        public static bool keyboardSending;
        public static bool ShowMiniOnStartup;
        public static int WordsPerMinute = 25;
        public static string CallField = "";
        public static string RSTSentField = "";
        public static string F1String = "";
        public static string F2String = "";
        public static string F3String = "";
        public static string F4String = "";
        public static string F5String = "";
        public static string F6String = "";
        public static string F7String = "";
        public static string F8String = "";
        public static string F9String = "";
        public static string F10String = "";
        public static string F11String = "";

        public const int MinimumWPM = 5;
        public const int MaximumWPM = 60;

        /// <summary>
        /// Defaults for F1 to F11 in order, used when no setting is stored.
        /// </summary>
        private static readonly string[] defaultMessages = { "CQ TEST * *", "@ # %", "TU * TEST!", "*", "@", "AGN?", "?", "NR?", "# %", "QRZ?", "* TEST" };

        /// <summary>
        /// Characters not in the table are skipped when keying; ExpandMacros uppercases first, so
        /// letters are found.
        /// </summary>
        private static readonly Dictionary<char, string> morse = new Dictionary<char, string>
        {
            {'A', ".-"}, {'B', "-..."}, {'C', "-.-."}, {'D', "-.."}, {'E', "."}, {'F', "..-."}, {'G', "--."},
            {'H', "...."}, {'I', ".."}, {'J', ".---"}, {'K', "-.-"}, {'L', ".-.."}, {'M', "--"}, {'N', "-."},
            {'O', "---"}, {'P', ".--."}, {'Q', "--.-"}, {'R', ".-."}, {'S', "..."}, {'T', "-"}, {'U', "..-"},
            {'V', "...-"}, {'W', ".--"}, {'X', "-..-"}, {'Y', "-.--"}, {'Z', "--.."},
            {'0', "-----"}, {'1', ".----"}, {'2', "..---"}, {'3', "...--"}, {'4', "....-"}, {'5', "....."},
            {'6', "-...."}, {'7', "--..."}, {'8', "---.."}, {'9', "----."},
            {'/', "-..-."}, {'?', "..--.."}, {'.', ".-.-.-"}, {',', "--..--"}, {'=', "-...-"}, {'-', "-....-"}, {'+', ".-.-."}
        };

        // StopSendingNow moves generation on, so a worker from before the stop keys nothing more.
        private static readonly object sync = new object();
        private static readonly Queue<string> toKey = new Queue<string>();
        private static int generation;
        private static bool workerRunning;
        /// <summary>
        /// Its handle is made by CreateControl in SendBuffer; RaiseCompleted posts through it with
        /// BeginInvoke.
        /// </summary>
        private static Control invoker;

        public static string[] Messages
        {
            // A new array on each read; writing to it changes nothing, so changes go through
            // SetMessages.
            get { return new[] { F1String, F2String, F3String, F4String, F5String, F6String, F7String, F8String, F9String, F10String, F11String }; }
        }

        public static void SetMessages(string[] messages)
        {
            // Needs at least eleven entries; a shorter array throws IndexOutOfRangeException.
            F1String = messages[0]; F2String = messages[1]; F3String = messages[2]; F4String = messages[3]; F5String = messages[4]; F6String = messages[5];
            F7String = messages[6]; F8String = messages[7]; F9String = messages[8]; F10String = messages[9]; F11String = messages[10];
        }

        public static void LoadSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            comPortName = p.GetUserPerferences("CWcomPortName", "");
            KeyingOption = MainWorker.ReadInt(p, "CWKeyingOption", 0);
            WordsPerMinute = MainWorker.ReadInt(p, "CWWordsPerMinute", 25);
            RepeatDelay = MainWorker.ReadDouble(p, "CWRepeatDelay", 3);
            ShowMiniOnStartup = MainWorker.ReadBool(p, "CWShowMiniOnStartup", false);
            string[] messages = new string[11];
            for (int i = 0; i < 11; i++)
            {
                // Keys run from CWF1String to CWF11String.
                messages[i] = p.GetUserPerferences("CWF" + (i + 1) + "String", defaultMessages[i]);
            }
            SetMessages(messages);
        }

        public static void SaveSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            p.UpdateUserPreferences("CWcomPortName", comPortName);
            p.UpdateUserPreferences("CWKeyingOption", KeyingOption.ToString());
            p.UpdateUserPreferences("CWWordsPerMinute", WordsPerMinute.ToString());
            // Round-trip format in the invariant culture, so the stored delay does not depend on
            // the user's decimal separator.
            p.UpdateUserPreferences("CWRepeatDelay", RepeatDelay.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
            p.UpdateUserPreferences("CWShowMiniOnStartup", ShowMiniOnStartup.ToString());
            string[] messages = Messages;
            for (int i = 0; i < 11; i++)
            {
                p.UpdateUserPreferences("CWF" + (i + 1) + "String", messages[i]);
            }
        }

        /// <summary>Options 1 and 2: the port, line off; option 3: the Winkey.</summary>
        public static void OpenPort()
        {
            if (KeyingOption == 3)
            {
                Winkey.Open();
                return;
            }
            try
            {
                // Any failure is shown in a message box and leaves the port closed, so SendBuffer
                // then returns without keying.
                comPort.PortName = comPortName;
                comPort.Open();
                // Both lines are dropped right after opening so the keying line starts off.
                comPort.DtrEnable = false;
                comPort.RtsEnable = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("The CW port " + comPortName + " could not be opened.\r\n\r\n" + ex.Message, "CW Port", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public static void ClosePort()
        {
            // The stop comes first: Hold checks the generation under the same lock before SetLine,
            // so the old worker touches the line no more once the port closes.
            StopSendingNow();
            comPort.Close();
        }

        /// <summary>"!" sets NeedToEnterContact, except on the Winkey (Form1 logs when the F-key is pressed).</summary>
        public static string ExpandMacros(string text)
        {
            if (text.IndexOf('!') > -1)
            {
                if (KeyingOption != 3) NeedToEnterContact = true;
                text = text.Replace("!", "");
            }
            string rst = RSTSentField.Length > 0 ? RSTSentField : Variables.RSTDefaultCW;
            // E.g. "@ # %" with an empty RST field becomes the call field, RSTDefaultCW and the
            // own CQ zone, all uppercased.
            return text.Replace("*", Variables.userCall).Replace("@", CallField).Replace("#", rst).Replace("%", Variables.userCQZone).ToUpper();
        }

        /// <summary>Texts that come while keying are queued and added to the small dialogue.</summary>
        public static void SendBuffer(string text, Label smallDialogue)
        {
            // Option 0 keys nothing.
            if (KeyingOption < 1) return;
            if (invoker == null)
            {
                invoker = new Control();
                invoker.CreateControl();
            }
            // A Winkey that will not open drops the text silently.
            if (KeyingOption == 3 && !Winkey.WinkeyOpen && !Winkey.Open()) return;
            if (KeyingOption < 3 && !comPort.IsOpen) OpenPort();
            // The second test catches a failed OpenPort, which has already shown its message.
            if (KeyingOption < 3 && !comPort.IsOpen) return;
            string expanded = ExpandMacros(text);
            smallDialogue.Visible = true;
            if (KeyingOption == 3)
            {
                if (Winkey.WKStatus == 0) smallDialogue.Text = "";
                Winkey.SendText(expanded);
                return;
            }
            if (KeyingOption == 4)
            {
                smallDialogue.Text = expanded;
                // The whole text goes as one KY command, and completion is raised at once, not
                // when the rig has finished sending.
                RigInterface.SendRigCommand("KY " + expanded + ";");
                RaiseCompleted();
                return;
            }
            lock (sync)
            {
                smallDialogue.Text = processingCWBuffer ? smallDialogue.Text + expanded : expanded;
                toKey.Enqueue(expanded);
                processingCWBuffer = true;
                if (!workerRunning)
                {
                    workerRunning = true;
                    // The worker keeps the generation of its start; once StopSendingNow raises it,
                    // the worker returns at its next check.
                    int gen = generation;
                    new Thread(() => KeyQueue(gen)) { IsBackground = true, Name = "CW keying" }.Start();
                }
            }
        }

        /// <summary>Line off, queue emptied, a pending log dropped.</summary>
        public static void StopSendingNow()
        {
            lock (sync)
            {
                generation++;
                toKey.Clear();
                // Cleared here so the next SendBuffer starts a fresh worker even while the stopped
                // one has not yet woken.
                workerRunning = false;
                processingCWBuffer = false;
                NeedToEnterContact = false;
                if (comPort.IsOpen) SetLine(false);
                // Wakes a worker waiting in Hold so it ends now rather than after the rest of its
                // element.
                Monitor.PulseAll(sync);
            }
            if (Winkey.WinkeyOpen) Winkey.ClearBuffer();
        }

        public static void CWSpeedFaster(int option)
        {
            SetSpeed(WordsPerMinute + 1, option);
        }

        public static void CWSpeedSlower(int option)
        {
            SetSpeed(WordsPerMinute - 1, option);
        }

        /// <summary>Option 1 also sets the Winkey's speed.</summary>
        private static void SetSpeed(int wpm, int option)
        {
            // Clamped to 5..60, e.g. going faster at 60 stays at 60. The serial worker reads
            // WordsPerMinute at each element, so a change applies mid-message.
            WordsPerMinute = Math.Max(MinimumWPM, Math.Min(MaximumWPM, wpm));
            if (option == 1 && Winkey.WinkeyOpen) Winkey.SetSpeed(WordsPerMinute);
        }

        public static void DisplayWinkeyText(byte letter, Form form, Label smallDialogue)
        {
            string shown = "";
            // The label is read through Invoke on the form's thread, then the byte is appended as
            // a character.
            form.Invoke((Action)(() => shown = smallDialogue.Text));
            FormFunctions.SetTextToControl(form, smallDialogue, shown + (char)letter, 0, true);
            FormFunctions.SetControlVisibility(form, smallDialogue, true);
        }

        /// <summary>"RI:" then CAT commands, each ending in ";".</summary>
        public static void APIProcessCWCommands(string message)
        {
            // Substring(3) drops "RI:"; empty parts are dropped, and each command is trimmed and
            // given back its ";", e.g. "RI:FA00014025000; MD3;" sends "FA00014025000;" and "MD3;".
            foreach (string command in message.Substring(3).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                RigInterface.SendRigCommand(command.Trim() + ";");
            }
        }

        /// <summary>In CW mode an F-key message beginning "RI:" goes to the rig as CAT commands. F1
        /// repeats through the loop timer when a rig is polled (CWtimerDelay_Tick sends it again).</summary>
        public static bool CWFKeyRigMessages(KeyEventArgs e, Label smallDialogue, System.Windows.Forms.Timer loopTimer, Form form)
        {
            // F1 to F11 have consecutive key codes, so they map to 0..10; F12 gives 11 and is
            // rejected.
            int index = e.KeyCode - Keys.F1;
            if (Variables.currentMode != "CW" || e.Modifiers != Keys.None || index < 0 || index > 10) return false;
            string message = Messages[index];
            if (!message.StartsWith("RI:")) return false;
            APIProcessCWCommands(message);
            FormFunctions.SetTextToControl(form, smallDialogue, "Rig: " + message.Substring(3), 0, true);
            FormFunctions.SetControlVisibility(form, smallDialogue, true);
            // Only F1 repeats, RepeatDelay seconds apart (e.g. 3 gives 3000 ms), and only while a
            // rig is polled.
            if (index == 0 && RepeatDelay > 0 && RigInterface.RigName != "None" && RigInterface.PollingRig)
            {
                loopTimer.Interval = Convert.ToInt32(RepeatDelay * 1000);
                loopTimer.Enabled = true;
            }
            e.Handled = true;
            return true;
        }

        private static void RaiseCompleted()
        {
            SendingComplete handler = CompletedSending;
            if (handler == null) return;
            // Posted without waiting; invoker is set because this is reached only after SendBuffer
            // has created it.
            invoker.BeginInvoke(handler);
        }

        private static void SetLine(bool on)
        {
            // Option 2 uses RTS; every other option uses DTR.
            if (KeyingOption == 2) comPort.RtsEnable = on;
            else comPort.DtrEnable = on;
        }

        /// <summary>False when a stop came.</summary>
        private static bool Hold(int gen, bool on, int dits)
        {
            lock (sync)
            {
                if (gen != generation) return false;
                SetLine(on);
                // A dit lasts 1200/WPM ms: at 25 WPM that is 48 ms, and a dah of 3 dits is 144 ms.
                DateTime end = DateTime.UtcNow.AddMilliseconds(dits * 1200.0 / WordsPerMinute);
                TimeSpan left;
                // Monitor.Wait releases the lock while waiting, so StopSendingNow can take it;
                // after an early wake the loop waits again until the time is up or a stop came.
                while (gen == generation && (left = end - DateTime.UtcNow) > TimeSpan.Zero)
                {
                    Monitor.Wait(sync, left);
                }
                return gen == generation;
            }
        }

        /// <summary>Dit 1200/WPM ms, dah 3, gaps 1 between elements, 3 between letters, 7 between words.</summary>
        private static void KeyQueue(int gen)
        {
            // No pause comes before the first letter; after a letter the gap is 3, and a space
            // makes it 7. The gap carries into the next queued text, so its first letter waits 3
            // or 7 units.
            int gap = 0;
            while (true)
            {
                string message;
                lock (sync)
                {
                    if (gen != generation) return;
                    if (toKey.Count == 0)
                    {
                        workerRunning = false;
                        processingCWBuffer = false;
                        break;
                    }
                    message = toKey.Dequeue();
                }
                foreach (char c in message)
                {
                    string code;
                    if (c == ' ')
                    {
                        // Several spaces still give one 7-unit gap, and a space before any letter
                        // gives none.
                        if (gap > 0) gap = 7;
                        continue;
                    }
                    // An unknown character is skipped and leaves the gap as it was.
                    if (!morse.TryGetValue(c, out code)) continue;
                    if (gap > 0 && !Hold(gen, false, gap)) return;
                    for (int i = 0; i < code.Length; i++)
                    {
                        if (i > 0 && !Hold(gen, false, 1)) return;
                        if (!Hold(gen, true, code[i] == '.' ? 1 : 3)) return;
                    }
                    // Zero dits drops the line without waiting, ending the last element.
                    if (!Hold(gen, false, 0)) return;
                    gap = 3;
                }
            }
            // Reached only when the queue empties, not after a stop, whose paths return earlier.
            RaiseCompleted();
        }
    }
}

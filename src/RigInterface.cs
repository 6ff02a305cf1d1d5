/*
 * Talks to a radio over a serial port with text commands ending in ';'. OpenPort opens the
 * selected rig's port, makes that instance the live one and starts a timer. Each tick reads what
 * has arrived, Decode pulls frequency and mode out of it, FrequencyData reports them, and the poll
 * goes out again. The static commands reach the rig through the live instance, and strFrequency
 * holds the last frequency text for other code. SwapRigs toggles RigInUse between the two
 * configured ports and reopens; PH_CWorDig and DetermineMode classify modes and frequencies
 * without touching the port.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// A Kenwood-style CAT rig: polls "FA;" and "MD;" every PollingInterval ms, raises FrequencyData on each
    /// answer, tunes with "FA&lt;11 digits Hz&gt;;". A second rig on ComPortName2 can be swapped in.
    /// </summary>
    public class RigInterface
    {
        /// <summary>
        /// Receives the frequency as MHz text and the mode name; either may be the last known value
        /// when only the other was answered.
        /// </summary>
        public delegate void FrequencyUpdate(string frequency, string mode);
        public event FrequencyUpdate FrequencyData;

        public static string RigName = "None";
        public static bool PollingRig;
        /// <summary>
        /// The last decoded frequency, "No answer" after a silent poll or a failed write, and empty
        /// once the live instance closes.
        /// </summary>
        public static string strFrequency = "";
        public static bool ReturnMode;
        public static bool TemporarilyDisableRigInterface;
        public static bool ChangeRigWhenChangingBandFromSoftware;
        public static string ComPortName = "COM1";
        public static int BaudRate = 9600;
        public static string ComPortName2 = "";
        public static int BaudRate2 = 9600;
        public static int PollingInterval = 500;
        /// <summary>
        /// 1 or 2; selects the port and baud rate that OpenPort uses.
        /// </summary>
        public static int RigInUse = 1;

        // Kenwood MD codes; 0 and 8 name no mode.
        private static readonly string[] KenwoodModes = { "", "LSB", "USB", "CW", "FM", "AM", "RTTY", "CW-R", "", "RTTY-R" };
        private const string NoAnswer = "No answer";

        // The polling instance; the static commands go to its port.
        private static RigInterface live;
        // Set while FrequencyData is handled: a band change the rig reported does not retune it.
        private static bool reporting;

        private SerialPort port;
        private Timer pollTimer;
        /// <summary>
        /// Unconsumed input, kept between ticks so an answer split across two reads is completed on
        /// a later tick.
        /// </summary>
        private string answers = "";
        private string frequency = "";
        private string mode = "";

        public static void LoadSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            RigName = p.GetUserPerferences("RigName", "None");
            ComPortName = p.GetUserPerferences("RigComPort", "COM1");
            BaudRate = MainWorker.ReadInt(p, "RigBaudRate", 9600);
            ComPortName2 = p.GetUserPerferences("RigComPort2", "");
            BaudRate2 = MainWorker.ReadInt(p, "RigBaudRate2", 9600);
            PollingInterval = MainWorker.ReadInt(p, "RigPollingInterval", 500);
            ReturnMode = MainWorker.ReadBool(p, "RigReturnMode", true);
            ChangeRigWhenChangingBandFromSoftware = MainWorker.ReadBool(p, "RigChangeWhenChangingBand", false);
            // Every load starts on rig 1, whichever rig was in use before.
            RigInUse = 1;
        }

        public static void SaveSettings()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            p.UpdateUserPreferences("RigName", RigName);
            p.UpdateUserPreferences("RigComPort", ComPortName);
            p.UpdateUserPreferences("RigBaudRate", BaudRate.ToString());
            p.UpdateUserPreferences("RigComPort2", ComPortName2);
            p.UpdateUserPreferences("RigBaudRate2", BaudRate2.ToString());
            p.UpdateUserPreferences("RigPollingInterval", PollingInterval.ToString());
            p.UpdateUserPreferences("RigReturnMode", ReturnMode.ToString());
            p.UpdateUserPreferences("RigChangeWhenChangingBand", ChangeRigWhenChangingBandFromSoftware.ToString());
        }

        public static string PortInUse
        {
            get { return RigInUse == 2 ? ComPortName2 : ComPortName; }
        }

        /// <summary>Closes any open port first; false when the port does not open.</summary>
        public bool OpenPort()
        {
            ClosePort();
            port = new SerialPort();
            port.PortName = PortInUse;
            port.BaudRate = RigInUse == 2 ? BaudRate2 : BaudRate;
            try
            {
                port.Open();
            }
            catch (Exception)
            {
                // A failed open leaves this instance with no port and no timer.
                port = null;
                return false;
            }
            live = this;
            // State from an earlier connection is cleared so that old text is not reported for the
            // new rig.
            answers = frequency = mode = strFrequency = "";
            PollingRig = true;
            pollTimer = new Timer();
            // Floored at 50 ms: a setting of 10 polls every 50 ms.
            pollTimer.Interval = Math.Max(PollingInterval, 50);
            pollTimer.Tick += pollTimer_Tick;
            pollTimer.Start();
            // The first poll goes out now, so the first tick can already find answers.
            Send("FA;MD;");
            return true;
        }

        public void ClosePort()
        {
            if (pollTimer != null)
            {
                pollTimer.Dispose();
                pollTimer = null;
            }
            if (port != null)
            {
                try
                {
                    port.Close();
                }
                catch (IOException)
                {
                    // A port whose device has gone cannot be flushed; it is closed all the same.
                }
                port = null;
            }
            // Only the live instance clears the shared state; closing another instance leaves it
            // alone.
            if (live == this)
            {
                live = null;
                PollingRig = false;
                strFrequency = "";
            }
        }

        private void pollTimer_Tick(object sender, EventArgs e)
        {
            answers += port.ReadExisting();
            // Decode works on copies, which are taken only when some answer was decoded, so a tick
            // with none keeps the last frequency and mode while strFrequency reads "No answer".
            string newFrequency = frequency, newMode = mode;
            if (Decode(ref answers, ref newFrequency, ref newMode))
            {
                strFrequency = frequency = newFrequency;
                mode = newMode;
                FrequencyUpdate handler = FrequencyData;
                // reporting is cleared in finally, so a handler that throws does not leave
                // ChangeFrequency blocked.
                reporting = true;
                try
                {
                    if (handler != null) handler(frequency, mode);
                }
                finally
                {
                    reporting = false;
                }
            }
            else
            {
                strFrequency = NoAnswer;
            }
            // The handler may have closed the port, so the next poll goes out only while one
            // remains.
            if (port != null) Send("FA;MD;");
        }

        /// <summary>Takes the complete answers ("FA00014025000;", "MD3;") off the front of text: frequency
        /// as MHz text ("14.02500"), mode as its name. True when any answered the poll.</summary>
        internal static bool Decode(ref string text, ref string frequency, ref string mode)
        {
            bool answered = false;
            int end;
            // Text after the last ';' stays in text for the next call; answers of any other form
            // are dropped.
            while ((end = text.IndexOf(';')) >= 0)
            {
                string answer = text.Substring(0, end);
                text = text.Substring(end + 1);
                long hz;
                if (answer.Length == 13 && answer.StartsWith("FA") && long.TryParse(answer.Substring(2), out hz))
                {
                    // "FA00014025000" is 13 characters, hz is 14025000, and the text is
                    // "14.02500": five decimals, steps of 10 Hz.
                    frequency = (hz / 1000000.0).ToString("0.00000");
                    answered = true;
                }
                else if (answer.Length == 3 && answer.StartsWith("MD") && char.IsDigit(answer[2]))
                {
                    // "MD3" gives "CW" and "MD9" gives "RTTY-R".
                    mode = KenwoodModes[answer[2] - '0'];
                    answered = true;
                }
            }
            return answered;
        }

        private void Send(string command)
        {
            try
            {
                lock (port)
                {
                    port.Write(command);
                }
            }
            catch (IOException)
            {
                strFrequency = NoAnswer;
            }
        }

        /// <summary>frequency in MHz.</summary>
        public static void ChangeFrequency(double frequency, bool setBand, bool unused)
        {
            // Nothing is sent while no rig is polling.
            if (live == null || reporting) return;
            // 14.025 MHz rounds to 14025000 Hz, and D11 pads it to "FA00014025000;"; rounding
            // keeps a product just under a whole number from losing 1 Hz.
            live.Send("FA" + ((long)Math.Round(frequency * 1000000)).ToString("D11") + ";");
        }

        /// <summary>A raw CAT command (e.g. "KY CQ TEST;"), for CW option 4 and "RI:" messages.</summary>
        public static void SendRigCommand(string command)
        {
            if (live != null) live.Send(command);
        }

        /// <summary>The boxes are emptied until the other rig's first answer fills them (FrequencyData).</summary>
        public static void SwapRigs(RigInterface rig, TextBox band, TextBox mode, TextBox frequency, Label bandLabel, Label modeLabel, Label frequencyLabel, Label dialogue)
        {
            if (RigName == "None" || ComPortName2.Length == 0)
            {
                dialogue.Text = "No second rig is set up in Rig Interface.";
                return;
            }
            // The toggle stays even when the port fails to open, so swapping again returns to the
            // other rig.
            RigInUse = RigInUse == 1 ? 2 : 1;
            frequency.Text = "";
            frequencyLabel.Text = "";
            if (rig.OpenPort())
            {
                dialogue.Text = "Rig " + RigInUse + " in use (" + PortInUse + ").";
            }
            else
            {
                dialogue.Text = "Rig " + RigInUse + ": port " + PortInUse + " does not open.";
            }
        }

        /// <summary>"CW", "PH" (voice), "DIG" (data) or "".</summary>
        public static string PH_CWorDig(string mode)
        {
            // Trimmed and upper-cased, so " usb " counts as phone.
            string normalised = mode.Trim().ToUpper();
            if (normalised == "CW" || normalised == "CW-R" || normalised == "CWR") return "CW";
            if (System.Array.IndexOf(new[] { "PH", "SSB", "USB", "LSB", "AM", "FM", "PHONE" }, normalised) > -1) return "PH";
            // Phone needs an exact match, data only a prefix: "FT8", "PSK31" and "RTTY-R" all give
            // "DIG", while an unlisted mode such as "XYZ" gives "".
            foreach (string data in new[] { "DIG", "RTTY", "FT", "PSK", "JT", "DATA", "PKT", "MFSK", "OLIVIA", "HELL", "SSTV" })
            {
                if (normalised.StartsWith(data)) return "DIG";
            }
            return "";
        }

        /// <summary>"CW" in a band's CW segment (IARU band plan), else defaultMode.</summary>
        public static string DetermineMode(double frequency, string defaultMode, bool unused)
        {
            // Pairs of lower and upper bounds in MHz, lower included and upper excluded: 14.035
            // gives "CW", while 14.07 and 14.2 give defaultMode.
            double[] cwSegments = { 1.8, 1.84, 3.5, 3.57, 7.0, 7.04, 10.1, 10.13, 14.0, 14.07, 18.068, 18.095, 21.0, 21.07, 24.89, 24.915, 28.0, 28.07, 50.0, 50.1, 144.0, 144.15 };
            for (int i = 0; i < cwSegments.Length; i += 2)
            {
                if (frequency >= cwSegments[i] && frequency < cwSegments[i + 1]) return "CW";
            }
            return defaultMode;
        }
    }
}

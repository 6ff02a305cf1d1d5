using System.Windows.Forms;

namespace ZalleDor
{
    public class RigInterface
    {
        public delegate void FrequencyUpdate(string frequency, string mode);
        public event FrequencyUpdate FrequencyData;

        public static string RigName = "None";
        public static bool PollingRig;
        public static string strFrequency = "";
        public static bool ReturnMode;
        public static bool TemporarilyDisableRigInterface;
        public static bool ChangeRigWhenChangingBandFromSoftware;

        public static void LoadSettings()
        {
        }

        public static void SaveSettings()
        {
        }

        public bool OpenPort()
        {
            return false;
        }

        public void ClosePort()
        {
        }

        public static void ChangeFrequency(double frequency, bool setBand, bool unused)
        {
        }

        public static void SwapRigs(RigInterface rig, TextBox band, TextBox mode, TextBox frequency, Label bandLabel, Label modeLabel, Label frequencyLabel, Label dialogue)
        {
        }

        /// <summary>
        /// The mode class of a mode: "CW", "PH" (voice) or "DIG" (data); "" for anything else.
        /// </summary>
        public static string PH_CWorDig(string mode)
        {
            string m = mode.Trim().ToUpper();
            if (m == "CW" || m == "CW-R" || m == "CWR") return "CW";
            if (System.Array.IndexOf(new[] { "PH", "SSB", "USB", "LSB", "AM", "FM", "PHONE" }, m) > -1) return "PH";
            foreach (string data in new[] { "DIG", "RTTY", "FT", "PSK", "JT", "DATA", "PKT", "MFSK", "OLIVIA", "HELL", "SSTV" })
            {
                if (m.StartsWith(data)) return "DIG";
            }
            return "";
        }

        /// <summary>
        /// "CW" for a frequency (MHz) in the CW segment of a band (IARU band plan), otherwise
        /// defaultMode.
        /// </summary>
        public static string DetermineMode(double frequency, string defaultMode, bool unused)
        {
            double[] cwSegments = { 1.8, 1.84, 3.5, 3.57, 7.0, 7.04, 10.1, 10.13, 14.0, 14.07, 18.068, 18.095, 21.0, 21.07, 24.89, 24.915, 28.0, 28.07, 50.0, 50.1, 144.0, 144.15 };
            for (int i = 0; i < cwSegments.Length; i += 2)
            {
                if (frequency >= cwSegments[i] && frequency < cwSegments[i + 1]) return "CW";
            }
            return defaultMode;
        }
    }
}

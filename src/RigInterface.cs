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

        /// <summary>
        /// Sends a raw CAT command (e.g. "KY CQ TEST;") to the rig in use, as CW's keying option 4
        /// and its "RI:" messages need.
        /// </summary>
        public static void SendRigCommand(string command)
        {
        }

        public static void SwapRigs(RigInterface rig, TextBox band, TextBox mode, TextBox frequency, Label bandLabel, Label modeLabel, Label frequencyLabel, Label dialogue)
        {
        }

        public static string PH_CWorDig(string mode)
        {
            return mode;
        }

        public static string DetermineMode(double frequency, string defaultMode, bool unused)
        {
            return defaultMode;
        }
    }
}

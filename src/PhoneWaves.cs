using System.Windows.Forms;

namespace ZalleDor
{
    static class PhoneWaves
    {
        public static bool PlayingAudioNow;
        public static bool RepeatOn;
        public static string comPortName;

        public static void LoadSettings()
        {
        }

        public static void SaveSettings()
        {
        }

        public static void ProcessPHFKeys(string fKey, Form f, Label smallDialogue)
        {
        }

        public static void NAudioStop()
        {
        }

        public static void ClosePort()
        {
        }
    }
}

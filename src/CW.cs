using System.IO.Ports;
using System.Windows.Forms;

namespace ZalleDor
{
    static class CW
    {
        public delegate void SendingComplete();
        public static event SendingComplete CompletedSending;

        public static bool NeedToEnterContact;
        public static bool RepeatOn;
        public static double RepeatDelay;
        public static int KeyingOption;
        public static SerialPort comPort = new SerialPort();
        public static string comPortName;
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

        public static void LoadSettings()
        {
        }

        public static void SaveSettings()
        {
        }

        public static void OpenPort()
        {
        }

        public static void ClosePort()
        {
        }

        public static void SendBuffer(string text, Label smallDialogue)
        {
        }

        public static void StopSendingNow()
        {
        }

        public static void CWSpeedFaster(int option)
        {
        }

        public static void CWSpeedSlower(int option)
        {
        }

        public static void DisplayWinkeyText(byte letter, Form f, Label smallDialogue)
        {
        }

        public static void APIProcessCWCommands(string text)
        {
        }

        public static bool CWFKeyRigMessages(KeyEventArgs e, Label smallDialogue, Timer loopTimer, Form f)
        {
            return false;
        }
    }
}

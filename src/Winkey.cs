namespace ZalleDor
{
    static class Winkey
    {
        public delegate void SendingWKComplete();
        public static event SendingWKComplete CompletedWKSending;
        public delegate void WKCharSent(byte letter);
        public static event WKCharSent WKEcho;
        public delegate void SendSpeedPot(byte wpm);
        public static event SendSpeedPot WKNewSpeedPot;

        public static bool WinkeyOpen;
        public static int WKStatus;

        public static void CloseWinkey()
        {
        }

        public static void StartTimerForCompleteNotification()
        {
        }
    }
}

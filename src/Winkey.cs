/*
 * Drives a Winkey keyer over a serial port; Open must come first, since every writer uses the port
 * it creates. Open sends the open command and waits up to a second for the version byte that
 * DataReceived stores. It then sets the pot range and the speed. DataReceived runs on the port's
 * thread and sorts each incoming byte into version, status, pot speed or echoed letter. Status
 * bytes update WKStatus and, with sawBusy and notifyWhenIdle, decide when CompletedWKSending
 * fires. Every event is posted through one hidden control to the thread that first called Open.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// A Winkey keyer on CW.comPortName at 1200 baud (option 3). Host commands: open 0x00 0x02 (answers
    /// its version), close 0x00 0x03, speed 0x02 n, pot range 0x05 min range 0, clear 0x0A, text as ASCII.
    /// Keyer sends status 0xC0 | bits (0x04 busy), pot bytes 0x80 | (WPM - min), and echoes each character
    /// keyed. Events are raised on the thread that opened it.
    /// </summary>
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

        private const int PotMinimumWPM = 5;
        private static SerialPort port;
        private static Control invoker;
        /// <summary>
        /// The serial thread writes this and Open's wait loop polls it, so volatile keeps the loop
        /// reading a fresh value; 0 means no answer yet.
        /// </summary>
        private static volatile int version;
        /// <summary>
        /// True once text was sent or busy was reported since the last idle status; an idle status
        /// completes a send only while this is set.
        /// </summary>
        private static bool sawBusy;
        /// <summary>
        /// StartTimerForCompleteNotification arms this; ClearBuffer or raising the event disarms
        /// it, so each arming yields at most one event.
        /// </summary>
        private static bool notifyWhenIdle;

        /// <summary>False (with a message) when it does not answer.</summary>
        public static bool Open()
        {
            // The control is made once and its handle is created at once, so later BeginInvoke
            // calls post to the thread that ran the first Open.
            if (invoker == null)
            {
                invoker = new Control();
                invoker.CreateControl();
            }
            port = new SerialPort();
            port.PortName = CW.comPortName;
            port.BaudRate = 1200;
            port.DataReceived += DataReceived;
            // Reset before the open command so a version left from an earlier session cannot end
            // the wait early.
            version = 0;
            try
            {
                port.Open();
                port.Write(new byte[] { 0x00, 0x02 }, 0, 2);
                Stopwatch waited = Stopwatch.StartNew();
                while (version == 0 && waited.ElapsedMilliseconds < 1000) Thread.Sleep(10);
                if (version == 0) throw new TimeoutException("The keyer did not answer.");
            }
            catch (Exception ex)
            {
                // Any failure, the timeout included, closes the port and returns false, leaving
                // WinkeyOpen as it was.
                port.Close();
                MessageBox.Show("The Winkey on " + CW.comPortName + " could not be opened.\r\n\r\n" + ex.Message, "Winkey", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            WinkeyOpen = true;
            WKStatus = 0;
            // The pot range starts at 5 and spans CW.MaximumWPM minus 5, which is why DataReceived
            // adds 5 back to each pot byte.
            port.Write(new byte[] { 0x05, PotMinimumWPM, CW.MaximumWPM - PotMinimumWPM, 0x00 }, 0, 4);
            SetSpeed(CW.WordsPerMinute);
            return true;
        }

        public static void CloseWinkey()
        {
            if (!WinkeyOpen) return;
            WinkeyOpen = false;
            // The close command must go out while the port is still open.
            port.Write(new byte[] { 0x00, 0x03 }, 0, 2);
            port.Close();
            WKStatus = 0;
        }

        public static void SetSpeed(int wpm)
        {
            port.Write(new byte[] { 0x02, (byte)wpm }, 0, 2);
        }

        /// <summary>Busy from here until the keyer reports idle.</summary>
        public static void SendText(string text)
        {
            if (text.Length == 0) return;
            // Busy is set at once, before any status arrives, and sawBusy makes the next idle
            // status count as the end of this text.
            WKStatus = 1;
            sawBusy = true;
            // Encoding.ASCII gives one byte per character, so text.Length is the byte count;
            // non-ASCII characters go out as '?'.
            port.Write(Encoding.ASCII.GetBytes(text), 0, text.Length);
        }

        public static void ClearBuffer()
        {
            // Disarming first means the aborted text is never reported as completed.
            notifyWhenIdle = false;
            port.Write(new byte[] { 0x0A }, 0, 1);
        }

        /// <summary>CompletedWKSending is raised once, when the keyer next goes idle.</summary>
        public static void StartTimerForCompleteNotification()
        {
            notifyWhenIdle = true;
        }

        private static void Raise(Action action)
        {
            invoker.BeginInvoke(action);
        }

        /// <summary>
        /// Reads all waiting bytes and handles them in arrival order.
        /// </summary>
        private static void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] bytes = new byte[port.BytesToRead];
            port.Read(bytes, 0, bytes.Length);
            foreach (byte received in bytes)
            {
                // Any byte below 0x20 is taken as the answer to the open command.
                if (received < 0x20)
                {
                    version = received;
                }
                else if ((received & 0xC0) == 0xC0)
                {
                    // Bit 0x04 marks busy: 0xC4 gives 1, 0xC0 gives 0.
                    WKStatus = (received & 0x04) != 0 ? 1 : 0;
                    if (WKStatus == 1) sawBusy = true;
                    // Needs idle, something sent or seen busy since the last idle, and an armed
                    // request; the sawBusy reset below must come after this test.
                    if (WKStatus == 0 && sawBusy && notifyWhenIdle)
                    {
                        notifyWhenIdle = false;
                        Raise(() => { if (CompletedWKSending != null) CompletedWKSending(); });
                    }
                    if (WKStatus == 0) sawBusy = false;
                }
                else if ((received & 0xC0) == 0x80)
                {
                    // Example: 0x8F keeps 0x0F = 15, plus 5 gives 20 WPM.
                    byte wpm = (byte)((received & 0x3F) + PotMinimumWPM);
                    CW.WordsPerMinute = wpm;
                    Raise(() => { if (WKNewSpeedPot != null) WKNewSpeedPot(wpm); });
                }
                else
                {
                    // A copy declared inside the loop, so each posted lambda keeps its own byte.
                    byte letter = received;
                    Raise(() => { if (WKEcho != null) WKEcho(letter); });
                }
            }
        }
    }
}

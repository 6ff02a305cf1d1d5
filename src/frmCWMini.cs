/*
 * A compact CW panel. Eleven buttons send CW.Messages[0..10], with each message's text as its
 * tooltip; Stop clears repeat and halts keying; - and + change the speed by one and refresh the
 * WPM label. A message goes out only when a keying option is set and the current mode is CW, and
 * one starting with "RI:" goes to the command handler instead of the keyer. Message and Stop
 * clicks hand the focus back to the caller's call box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>F1..F11 send as the F-keys do (F1 without repeat), Stop, - and + for speed; the call
    /// box gets the focus back after each click.</summary>
    public class frmCWMini : Form
    {
        private readonly TextBox call;
        private readonly Label smallDialogue;
        private Label lblSpeed;
        private ToolTip tips = new ToolTip();
        private Button[] btnMessages = new Button[11];

        public frmCWMini(TextBox call, Label smallDialogue)
        {
            this.call = call;
            this.smallDialogue = smallDialogue;
            InitializeComponent();
            // The speed can change elsewhere, so the label is refreshed each time the window is
            // activated.
            Activated += (s, e) => ShowSpeed();
        }

        private void InitializeComponent()
        {
            for (int i = 0; i < 11; i++)
            {
                int index = i;
                btnMessages[i] = new Button { Name = "btnF" + (i + 1), Text = "F" + (i + 1), Location = new Point(4 + (i % 6) * 46, 4 + (i / 6) * 28), Size = new Size(44, 26) };
                btnMessages[i].Click += (s, e) => SendMessage(index);
                tips.SetToolTip(btnMessages[i], CW.Messages[i]);
                Controls.Add(btnMessages[i]);
            }
            Button btnStop = new Button { Name = "btnStop", Text = "Stop", Location = new Point(234, 32), Size = new Size(44, 26) };
            btnStop.Click += (s, e) => { CW.RepeatOn = false; CW.StopSendingNow(); call.Focus(); };
            Button btnSlower = new Button { Name = "btnSlower", Text = "-", Location = new Point(4, 60), Size = new Size(26, 24) };
            btnSlower.Click += (s, e) => { CW.CWSpeedSlower(1); ShowSpeed(); };
            Button btnFaster = new Button { Name = "btnFaster", Text = "+", Location = new Point(106, 60), Size = new Size(26, 24) };
            btnFaster.Click += (s, e) => { CW.CWSpeedFaster(1); ShowSpeed(); };
            lblSpeed = new Label { Name = "lblSpeed", Location = new Point(32, 64), Size = new Size(72, 18), TextAlign = ContentAlignment.MiddleCenter };
            Controls.AddRange(new Control[] { btnStop, btnSlower, btnFaster, lblSpeed });
            ClientSize = new Size(284, 88);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = "CW";
            ShowSpeed();
        }

        private void ShowSpeed()
        {
            lblSpeed.Text = CW.WordsPerMinute + " WPM";
        }

        private void SendMessage(int index)
        {
            string message = CW.Messages[index];
            if (CW.KeyingOption > 0 && Variables.currentMode == "CW")
            {
                if (message.StartsWith("RI:"))
                {
                    CW.APIProcessCWCommands(message);
                }
                else
                {
                    CW.SendBuffer(message, smallDialogue);
                    // On the Winkey the contact is logged when the keyer goes idle (Form1 logs at once only for its F-keys).
                    if (CW.KeyingOption == 3 && message.IndexOf('!') > -1)
                    {
                        // Flags that a contact still has to be entered; the Winkey timer then
                        // reports when the keyer has finished.
                        CW.NeedToEnterContact = true;
                        Winkey.StartTimerForCompleteNotification();
                    }
                }
            }
            // Runs even when nothing was sent, so a message click always returns the focus to the
            // call box.
            call.Focus();
        }
    }
}

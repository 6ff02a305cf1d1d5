/*
 * Edits the CW settings: port, keying option, speed, repeat delay, mini-window flag and F1..F11
 * messages. The constructor loads the current values, clamping them into the controls' ranges. OK
 * closes the Winkey, writes every value back to CW, saves the settings and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > CW Setup: port, keying option, speed, F1..F11, repeat delay, mini window at start.</summary>
    public class frmCW : Form
    {
        private TextBox txtPort;
        private ComboBox cboKeying;
        private NumericUpDown nudWPM;
        private NumericUpDown nudRepeat;
        private CheckBox chkShowMini;
        private TextBox[] txtMessages = new TextBox[11];
        private Button btnOK;
        private Button btnCancel;

        public frmCW()
        {
            InitializeComponent();
            txtPort.Text = CW.comPortName;
            // Clamped to the five keying items, 0..4, so a stored value outside them still selects
            // an item.
            cboKeying.SelectedIndex = Math.Max(0, Math.Min(4, CW.KeyingOption));
            // Example: a stored speed above CW.MaximumWPM shows as the maximum, avoiding the
            // spinner's out-of-range exception.
            nudWPM.Value = Math.Max(CW.MinimumWPM, Math.Min(CW.MaximumWPM, CW.WordsPerMinute));
            nudRepeat.Value = (decimal)CW.RepeatDelay;
            chkShowMini.Checked = CW.ShowMiniOnStartup;
            for (int i = 0; i < 11; i++)
            {
                txtMessages[i].Text = CW.Messages[i];
            }
        }

        private void InitializeComponent()
        {
            txtPort = new TextBox { Name = "txtPort", Location = new Point(110, 10), Size = new Size(250, 20) };
            cboKeying = new ComboBox { Name = "cboKeying", Location = new Point(110, 36), Size = new Size(250, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            cboKeying.Items.AddRange(new object[] { "None", "1 DTR line", "2 RTS line", "3 Winkey", "4 Through the rig (KY)" });
            nudWPM = new NumericUpDown { Name = "nudWPM", Location = new Point(110, 63), Size = new Size(60, 20), Minimum = CW.MinimumWPM, Maximum = CW.MaximumWPM };
            nudRepeat = new NumericUpDown { Name = "nudRepeat", Location = new Point(300, 63), Size = new Size(60, 20), DecimalPlaces = 1, Increment = 0.5m, Minimum = 0.5m, Maximum = 60 };
            Controls.Add(new Label { Text = "Port", Location = new Point(10, 13), AutoSize = true });
            Controls.Add(new Label { Text = "Keying", Location = new Point(10, 39), AutoSize = true });
            Controls.Add(new Label { Text = "WPM", Location = new Point(10, 65), AutoSize = true });
            Controls.Add(new Label { Text = "Repeat (s)", Location = new Point(210, 65), AutoSize = true });
            Controls.AddRange(new Control[] { txtPort, cboKeying, nudWPM, nudRepeat });
            for (int i = 0; i < 11; i++)
            {
                txtMessages[i] = new TextBox { Name = "txtF" + (i + 1), Location = new Point(110, 92 + i * 26), Size = new Size(250, 20) };
                Controls.Add(new Label { Text = "F" + (i + 1), Location = new Point(10, 95 + i * 26), AutoSize = true });
                Controls.Add(txtMessages[i]);
            }
            Controls.Add(new Label { Text = "* my call  @ his call  # RST sent  % my zone  ! log the contact  RI: rig commands", Location = new Point(10, 380), Size = new Size(350, 30) });
            chkShowMini = new CheckBox { Name = "chkShowMini", Text = "Show the CW mini window at start", Location = new Point(10, 412), AutoSize = true };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(204, 440), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(285, 440), Size = new Size(75, 25) };
            btnOK.Click += btnOK_Click;
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { chkShowMini, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(372, 476);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CW Setup";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closed first, while CW.comPortName still names the port it was opened on.
            Winkey.CloseWinkey();
            CW.comPortName = txtPort.Text.Trim();
            CW.KeyingOption = cboKeying.SelectedIndex;
            CW.WordsPerMinute = (int)nudWPM.Value;
            CW.RepeatDelay = (double)nudRepeat.Value;
            CW.ShowMiniOnStartup = chkShowMini.Checked;
            string[] messages = new string[11];
            for (int i = 0; i < 11; i++)
            {
                messages[i] = txtMessages[i].Text;
            }
            // The eleven boxes are handed over together, F1 at index 0.
            CW.SetMessages(messages);
            MainWorker.SaveSettings();
            Close();
        }
    }
}

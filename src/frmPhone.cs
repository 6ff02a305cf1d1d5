using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Phone Setup: each F key's wave file, the PTT port and line, seconds between F1 repeats.</summary>
    public class frmPhone : Form
    {
        private TextBox[] txtWave;
        private TextBox txtPort;
        private RadioButton rbRTS;
        private RadioButton rbDTR;
        private NumericUpDown nudRepeatDelay;
        private Button btnOK;
        private Button btnCancel;

        public frmPhone()
        {
            InitializeComponent();
            // The 12 boxes are F1 to F12, so WaveFiles needs at least 12 entries.
            for (int i = 0; i < 12; i++)
            {
                txtWave[i].Text = PhoneWaves.WaveFiles[i];
            }
            txtPort.Text = PhoneWaves.comPortName;
            rbDTR.Checked = PhoneWaves.PTTLine == "DTR";
            // Any PTTLine other than DTR, including an empty one, selects RTS. OK writes back only
            // DTR or RTS.
            rbRTS.Checked = !rbDTR.Checked;
            // Capped at Maximum (600) because setting Value above it throws.
            nudRepeatDelay.Value = Math.Min(nudRepeatDelay.Maximum, (decimal)PhoneWaves.RepeatDelay);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closed so the next message opens the port and line chosen here.
            PhoneWaves.NAudioStop();
            PhoneWaves.ClosePort();
            for (int i = 0; i < 12; i++)
            {
                PhoneWaves.WaveFiles[i] = txtWave[i].Text.Trim();
            }
            PhoneWaves.comPortName = txtPort.Text.Trim();
            PhoneWaves.PTTLine = rbDTR.Checked ? "DTR" : "RTS";
            PhoneWaves.RepeatDelay = (double)nudRepeatDelay.Value;
            MainWorker.SaveSettings();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            txtWave = new TextBox[12];
            txtPort = new TextBox();
            rbRTS = new RadioButton();
            rbDTR = new RadioButton();
            nudRepeatDelay = new NumericUpDown();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            for (int i = 0; i < 12; i++)
            {
                Label key = new Label();
                key.Location = new Point(12, 15 + i * 28);
                key.Size = new Size(40, 20);
                key.Text = "F" + (i + 1);
                txtWave[i] = new TextBox();
                txtWave[i].Location = new Point(56, 12 + i * 28);
                txtWave[i].Name = "txtWaveF" + (i + 1);
                txtWave[i].Size = new Size(500, 20);
                txtWave[i].TabIndex = i;
                Controls.Add(key);
                Controls.Add(txtWave[i]);
            }
            Label port = new Label();
            port.Location = new Point(12, 355);
            port.Size = new Size(140, 20);
            port.Text = "PTT serial port:";
            txtPort.Location = new Point(156, 352);
            txtPort.Name = "txtPort";
            txtPort.Size = new Size(200, 20);
            txtPort.TabIndex = 12;
            rbRTS.Location = new Point(376, 352);
            rbRTS.Name = "rbRTS";
            rbRTS.Size = new Size(80, 22);
            rbRTS.TabIndex = 13;
            rbRTS.Text = "RTS";
            rbDTR.Location = new Point(466, 352);
            rbDTR.Name = "rbDTR";
            rbDTR.Size = new Size(80, 22);
            rbDTR.TabIndex = 14;
            rbDTR.Text = "DTR";
            Label delay = new Label();
            delay.Location = new Point(12, 387);
            delay.Size = new Size(140, 20);
            delay.Text = "F1 repeat delay (s):";
            nudRepeatDelay.DecimalPlaces = 1;
            nudRepeatDelay.Increment = 0.5M;
            nudRepeatDelay.Location = new Point(156, 384);
            nudRepeatDelay.Maximum = 600;
            nudRepeatDelay.Name = "nudRepeatDelay";
            nudRepeatDelay.Size = new Size(80, 20);
            nudRepeatDelay.TabIndex = 15;
            btnOK.Location = new Point(376, 420);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(85, 28);
            btnOK.TabIndex = 16;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(471, 420);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 28);
            btnCancel.TabIndex = 17;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(570, 460);
            Controls.Add(port);
            Controls.Add(txtPort);
            Controls.Add(rbRTS);
            Controls.Add(rbDTR);
            Controls.Add(delay);
            Controls.Add(nudRepeatDelay);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPhone";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Phone Setup";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

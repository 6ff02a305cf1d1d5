using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Phone Setup: the wave file of each F key, the serial port and line that key the transmitter,
    /// and the seconds between repeats of F1.
    /// </summary>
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
            for (int i = 0; i < 12; i++)
            {
                txtWave[i].Text = PhoneWaves.WaveFiles[i];
            }
            txtPort.Text = PhoneWaves.comPortName;
            rbDTR.Checked = PhoneWaves.PTTLine == "DTR";
            rbRTS.Checked = !rbDTR.Checked;
            nudRepeatDelay.Value = Math.Min(nudRepeatDelay.Maximum, (decimal)PhoneWaves.RepeatDelay);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The port is closed so the next message opens the port and line chosen here.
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
            this.txtWave = new TextBox[12];
            this.txtPort = new TextBox();
            this.rbRTS = new RadioButton();
            this.rbDTR = new RadioButton();
            this.nudRepeatDelay = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            for (int i = 0; i < 12; i++)
            {
                Label key = new Label();
                key.Location = new Point(12, 15 + i * 28);
                key.Size = new Size(40, 20);
                key.Text = "F" + (i + 1);
                this.txtWave[i] = new TextBox();
                this.txtWave[i].Location = new Point(56, 12 + i * 28);
                this.txtWave[i].Name = "txtWaveF" + (i + 1);
                this.txtWave[i].Size = new Size(500, 20);
                this.txtWave[i].TabIndex = i;
                this.Controls.Add(key);
                this.Controls.Add(this.txtWave[i]);
            }
            Label port = new Label();
            port.Location = new Point(12, 355);
            port.Size = new Size(140, 20);
            port.Text = "PTT serial port:";
            this.txtPort.Location = new Point(156, 352);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(200, 20);
            this.txtPort.TabIndex = 12;
            this.rbRTS.Location = new Point(376, 352);
            this.rbRTS.Name = "rbRTS";
            this.rbRTS.Size = new Size(80, 22);
            this.rbRTS.TabIndex = 13;
            this.rbRTS.Text = "RTS";
            this.rbDTR.Location = new Point(466, 352);
            this.rbDTR.Name = "rbDTR";
            this.rbDTR.Size = new Size(80, 22);
            this.rbDTR.TabIndex = 14;
            this.rbDTR.Text = "DTR";
            Label delay = new Label();
            delay.Location = new Point(12, 387);
            delay.Size = new Size(140, 20);
            delay.Text = "F1 repeat delay (s):";
            this.nudRepeatDelay.DecimalPlaces = 1;
            this.nudRepeatDelay.Increment = 0.5M;
            this.nudRepeatDelay.Location = new Point(156, 384);
            this.nudRepeatDelay.Maximum = 600;
            this.nudRepeatDelay.Name = "nudRepeatDelay";
            this.nudRepeatDelay.Size = new Size(80, 20);
            this.nudRepeatDelay.TabIndex = 15;
            this.btnOK.Location = new Point(376, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 28);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(471, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 28);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(570, 460);
            this.Controls.Add(port);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.rbRTS);
            this.Controls.Add(this.rbDTR);
            this.Controls.Add(delay);
            this.Controls.Add(this.nudRepeatDelay);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPhone";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Phone Setup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

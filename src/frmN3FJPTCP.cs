using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > Application Program Interface: the API on or off, its port, whether key presses
    /// are sent, and the general logbook's host and port. OK saves, then opens (or reopens) or
    /// closes the API's server.
    /// </summary>
    public class frmN3FJPTCP : Form
    {
        private CheckBox chkEnabled;
        private NumericUpDown numPort;
        private CheckBox chkSendKeypress;
        private TextBox txtLogbookHost;
        private NumericUpDown numLogbookPort;
        private Button btnOK;
        private Button btnCancel;

        public frmN3FJPTCP()
        {
            InitializeComponent();
            chkEnabled.Checked = Variables.N3FJPTCPEnabled;
            numPort.Value = N3FJPTCP.Port;
            chkSendKeypress.Checked = N3FJPTCP.SendKeypressValues > 0;
            txtLogbookHost.Text = N3FJPAPIClient.Host;
            numLogbookPort.Value = N3FJPAPIClient.Port;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Variables.N3FJPTCPEnabled = chkEnabled.Checked;
            N3FJPTCP.Port = (int)numPort.Value;
            N3FJPTCP.SendKeypressValues = chkSendKeypress.Checked ? 1 : 0;
            N3FJPAPIClient.Host = txtLogbookHost.Text.Trim();
            N3FJPAPIClient.Port = (int)numLogbookPort.Value;
            MainWorker.SaveSettings();
            if (Variables.N3FJPTCPEnabled)
            {
                N3FJPTCP.Open();
            }
            else
            {
                N3FJPTCP.Close();
            }
            N3FJPAPIClient.Reset();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.chkEnabled = new CheckBox();
            this.numPort = new NumericUpDown();
            this.chkSendKeypress = new CheckBox();
            this.txtLogbookHost = new TextBox();
            this.numLogbookPort = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            string[] captions = { "Port (on 127.0.0.1):", "Logbook host:", "Logbook port:" };
            int[] tops = { 45, 105, 135 };
            for (int i = 0; i < captions.Length; i++)
            {
                this.Controls.Add(new Label { Text = captions[i], Location = new Point(12, tops[i] + 3), Size = new Size(130, 20) });
            }
            this.chkEnabled.Location = new Point(12, 12);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new Size(330, 22);
            this.chkEnabled.Text = "Enable the API (and the logbook's \"New one!\" check)";
            this.numPort.Maximum = 65535;
            this.numPort.Minimum = 1;
            this.numPort.Location = new Point(150, 45);
            this.numPort.Name = "numPort";
            this.numPort.Size = new Size(90, 20);
            this.chkSendKeypress.Location = new Point(12, 75);
            this.chkSendKeypress.Name = "chkSendKeypress";
            this.chkSendKeypress.Size = new Size(330, 22);
            this.chkSendKeypress.Text = "Send key presses to connected programs";
            this.txtLogbookHost.Location = new Point(150, 105);
            this.txtLogbookHost.Name = "txtLogbookHost";
            this.txtLogbookHost.Size = new Size(190, 20);
            this.numLogbookPort.Maximum = 65535;
            this.numLogbookPort.Minimum = 1;
            this.numLogbookPort.Location = new Point(150, 135);
            this.numLogbookPort.Name = "numLogbookPort";
            this.numLogbookPort.Size = new Size(90, 20);
            this.btnOK.Location = new Point(160, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 26);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(255, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(354, 210);
            this.Controls.AddRange(new Control[] { this.chkEnabled, this.numPort, this.chkSendKeypress, this.txtLogbookHost, this.numLogbookPort, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmN3FJPTCP";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Application Program Interface";
            this.ResumeLayout(false);
        }
    }
}

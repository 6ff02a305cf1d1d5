using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > Application Program Interface: on/off, port, key presses sent, logbook host and
    /// port. OK saves, then (re)opens or closes the server.</summary>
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
            // Any value above zero shows as checked, and OK writes back only 0 or 1.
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
            // Saved before the server is opened or closed, so the new settings are stored whatever
            // Open or Close then does.
            MainWorker.SaveSettings();
            if (Variables.N3FJPTCPEnabled)
            {
                N3FJPTCP.Open();
            }
            else
            {
                N3FJPTCP.Close();
            }
            // Runs on every OK after the server step, whether the API is now on or off.
            N3FJPAPIClient.Reset();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            chkEnabled = new CheckBox { Name = "chkEnabled", Location = new Point(12, 12), Size = new Size(330, 22), Text = "Enable the API (and the logbook's \"New one!\" check)" };
            numPort = new NumericUpDown { Name = "numPort", Location = new Point(150, 45), Size = new Size(90, 20), Minimum = 1, Maximum = 65535 };
            chkSendKeypress = new CheckBox { Name = "chkSendKeypress", Location = new Point(12, 75), Size = new Size(330, 22), Text = "Send key presses to connected programs" };
            txtLogbookHost = new TextBox { Name = "txtLogbookHost", Location = new Point(150, 105), Size = new Size(190, 20) };
            numLogbookPort = new NumericUpDown { Name = "numLogbookPort", Location = new Point(150, 135), Size = new Size(90, 20), Minimum = 1, Maximum = 65535 };
            btnOK = new Button { Name = "btnOK", Location = new Point(160, 172), Size = new Size(85, 26), Text = "OK" };
            btnCancel = new Button { Name = "btnCancel", Location = new Point(255, 172), Size = new Size(85, 26), Text = "Cancel" };
            SuspendLayout();
            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Port (on 127.0.0.1):", Location = new Point(12, 48), Size = new Size(130, 20) },
                new Label { Text = "Logbook host:", Location = new Point(12, 108), Size = new Size(130, 20) },
                new Label { Text = "Logbook port:", Location = new Point(12, 138), Size = new Size(130, 20) },
                chkEnabled, numPort, chkSendKeypress, txtLogbookHost, numLogbookPort, btnOK, btnCancel,
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(354, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmN3FJPTCP";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Application Program Interface";
            ResumeLayout(false);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > DX Spotting: the cluster link's settings, the cluster's raw text and a box to send
    /// it commands. Made hidden at start; closing it hides it. OK saves, reconnects and resizes the
    /// main window's spot list.
    /// </summary>
    public class frmDXSpotting : Form
    {
        private readonly clsTelnet telnet;
        private CheckBox chkEnabled;
        private TextBox txtHost;
        private NumericUpDown numPort;
        private TextBox txtLoginCall;
        private RadioButton rdoCluster;
        private RadioButton rdoNetwork;
        private CheckBox chkKeepAlive;
        private NumericUpDown numKeepAliveMinutes;
        private CheckBox[] chkContinents;
        private CheckBox chkSpeak;
        private CheckBox chkDXSound;
        private CheckBox chkNeededSound;
        private Button btnOK;
        private Button btnCancel;
        private TextBox txtRaw;
        private TextBox txtCommand;
        private Button btnSend;

        public frmDXSpotting(clsTelnet telnet)
        {
            this.telnet = telnet;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the boxes from the link's settings and shows the form.
        /// </summary>
        public void ShowSettings()
        {
            chkEnabled.Checked = telnet.Enabled;
            txtHost.Text = telnet.Host;
            numPort.Value = Math.Max(1, Math.Min(65535, telnet.Port));
            txtLoginCall.Text = telnet.LoginCall.Length > 0 ? telnet.LoginCall : Variables.userCall;
            rdoCluster.Checked = telnet.DataSource == 0;
            rdoNetwork.Checked = telnet.DataSource == 1;
            chkKeepAlive.Checked = telnet.KeepAlive;
            numKeepAliveMinutes.Value = Math.Max(1, Math.Min(60, telnet.KeepAliveMinutes));
            bool[] shown = { telnet.ShowAF, telnet.ShowAS, telnet.ShowEU, telnet.ShowNA, telnet.ShowOC, telnet.ShowSA };
            for (int i = 0; i < 6; i++) chkContinents[i].Checked = shown[i];
            chkSpeak.Checked = telnet.SpeakSpots;
            chkDXSound.Checked = telnet.DXSound;
            chkNeededSound.Checked = telnet.NeededSpotSound;
            Show();
            Activate();
        }

        public void AddRawText(string line)
        {
            if (txtRaw.TextLength > 20000) txtRaw.Text = txtRaw.Text.Substring(10000);
            txtRaw.AppendText(line + "\r\n");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            telnet.Enabled = chkEnabled.Checked;
            telnet.Host = txtHost.Text.Trim();
            telnet.Port = (int)numPort.Value;
            telnet.LoginCall = txtLoginCall.Text.Trim().ToUpper();
            telnet.DataSource = rdoNetwork.Checked ? 1 : 0;
            telnet.KeepAlive = chkKeepAlive.Checked;
            telnet.KeepAliveMinutes = (int)numKeepAliveMinutes.Value;
            telnet.ShowAF = chkContinents[0].Checked;
            telnet.ShowAS = chkContinents[1].Checked;
            telnet.ShowEU = chkContinents[2].Checked;
            telnet.ShowNA = chkContinents[3].Checked;
            telnet.ShowOC = chkContinents[4].Checked;
            telnet.ShowSA = chkContinents[5].Checked;
            telnet.SpeakSpots = chkSpeak.Checked;
            telnet.DXSound = chkDXSound.Checked;
            telnet.NeededSpotSound = chkNeededSound.Checked;
            MainWorker.SaveSettings();
            telnet.OpenTelnet();
            if (ResizeDXSpotting.f != null) ResizeDXSpotting.ResizeForDXSpotting();
            Hide();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            AddRawText(telnet.Send(txtCommand.Text) ? "> " + txtCommand.Text : "Not connected to a cluster.");
            txtCommand.Text = "";
        }

        private void txtCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnSend_Click(sender, e);
            }
        }

        private void frmDXSpotting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void InitializeComponent()
        {
            this.chkEnabled = new CheckBox();
            this.txtHost = new TextBox();
            this.numPort = new NumericUpDown();
            this.txtLoginCall = new TextBox();
            this.rdoCluster = new RadioButton();
            this.rdoNetwork = new RadioButton();
            this.chkKeepAlive = new CheckBox();
            this.numKeepAliveMinutes = new NumericUpDown();
            this.chkSpeak = new CheckBox();
            this.chkDXSound = new CheckBox();
            this.chkNeededSound = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.txtRaw = new TextBox();
            this.txtCommand = new TextBox();
            this.btnSend = new Button();
            this.SuspendLayout();
            string[] captions = { "Cluster host:", "Port:", "Login call:" };
            for (int i = 0; i < captions.Length; i++)
            {
                this.Controls.Add(new Label { Text = captions[i], Location = new Point(12, 45 + 30 * i), Size = new Size(100, 20) });
            }
            this.chkEnabled.Location = new Point(12, 12);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new Size(300, 22);
            this.chkEnabled.Text = "Enable DX spotting";
            this.txtHost.Location = new Point(115, 42);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new Size(200, 20);
            this.numPort.Maximum = 65535;
            this.numPort.Minimum = 1;
            this.numPort.Location = new Point(115, 72);
            this.numPort.Name = "numPort";
            this.numPort.Size = new Size(80, 20);
            this.txtLoginCall.CharacterCasing = CharacterCasing.Upper;
            this.txtLoginCall.Location = new Point(115, 102);
            this.txtLoginCall.Name = "txtLoginCall";
            this.txtLoginCall.Size = new Size(120, 20);
            this.rdoCluster.Location = new Point(12, 134);
            this.rdoCluster.Name = "rdoCluster";
            this.rdoCluster.Size = new Size(300, 22);
            this.rdoCluster.Text = "Spots from the cluster";
            this.rdoNetwork.Location = new Point(12, 158);
            this.rdoNetwork.Name = "rdoNetwork";
            this.rdoNetwork.Size = new Size(300, 22);
            this.rdoNetwork.Text = "Spots relayed by the network server";
            this.chkKeepAlive.Location = new Point(12, 190);
            this.chkKeepAlive.Name = "chkKeepAlive";
            this.chkKeepAlive.Size = new Size(150, 22);
            this.chkKeepAlive.Text = "Keep alive after";
            this.numKeepAliveMinutes.Maximum = 60;
            this.numKeepAliveMinutes.Minimum = 1;
            this.numKeepAliveMinutes.Location = new Point(165, 190);
            this.numKeepAliveMinutes.Name = "numKeepAliveMinutes";
            this.numKeepAliveMinutes.Size = new Size(50, 20);
            this.Controls.Add(new Label { Text = "minutes", Location = new Point(220, 193), Size = new Size(90, 20) });
            this.Controls.Add(new Label { Text = "Show spots from:", Location = new Point(12, 222), Size = new Size(200, 20) });
            string[] continents = { "AF", "AS", "EU", "NA", "OC", "SA" };
            this.chkContinents = new CheckBox[6];
            for (int i = 0; i < 6; i++)
            {
                this.chkContinents[i] = new CheckBox { Name = "chk" + continents[i], Text = continents[i], Location = new Point(12 + 52 * i, 244), Size = new Size(50, 22) };
                this.Controls.Add(this.chkContinents[i]);
            }
            this.chkSpeak.Location = new Point(12, 276);
            this.chkSpeak.Name = "chkSpeak";
            this.chkSpeak.Size = new Size(300, 22);
            this.chkSpeak.Text = "Speak each spot";
            this.chkDXSound.Location = new Point(12, 300);
            this.chkDXSound.Name = "chkDXSound";
            this.chkDXSound.Size = new Size(300, 22);
            this.chkDXSound.Text = "Sound for a spot";
            this.chkNeededSound.Location = new Point(12, 324);
            this.chkNeededSound.Name = "chkNeededSound";
            this.chkNeededSound.Size = new Size(300, 22);
            this.chkNeededSound.Text = "Sound and message for a needed spot";
            this.btnOK.Location = new Point(130, 360);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 26);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(225, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler((s, e) => Hide());
            this.txtRaw.Location = new Point(330, 12);
            this.txtRaw.Multiline = true;
            this.txtRaw.Name = "txtRaw";
            this.txtRaw.ReadOnly = true;
            this.txtRaw.ScrollBars = ScrollBars.Both;
            this.txtRaw.WordWrap = false;
            this.txtRaw.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.txtRaw.Size = new Size(600, 340);
            this.txtCommand.Location = new Point(330, 362);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new Size(505, 20);
            this.txtCommand.KeyDown += new KeyEventHandler(this.txtCommand_KeyDown);
            this.btnSend.Location = new Point(845, 360);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(85, 26);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.ClientSize = new Size(942, 398);
            this.Controls.AddRange(new Control[] { this.chkEnabled, this.txtHost, this.numPort, this.txtLoginCall, this.rdoCluster, this.rdoNetwork, this.chkKeepAlive, this.numKeepAliveMinutes, this.chkSpeak, this.chkDXSound, this.chkNeededSound, this.btnOK, this.btnCancel, this.txtRaw, this.txtCommand, this.btnSend });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmDXSpotting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DX Spotting";
            this.FormClosing += new FormClosingEventHandler(this.frmDXSpotting_FormClosing);
            this.ResumeLayout(false);
        }
    }
}

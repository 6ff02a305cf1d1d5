/*
 * Edits the cluster link held by the given clsTelnet and shows its traffic. ShowSettings loads the
 * link's values into the controls and shows the window. OK copies the values back, saves the
 * settings, reopens the link and resizes the main spot area when a main form is set. The send box
 * echoes each command into the raw text, and a user close only hides the window, so the same
 * instance keeps its text between showings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > DX Spotting: the link's settings, raw text, a command box. Made hidden at
    /// start; closing hides it. OK saves, reconnects and resizes the spot list.</summary>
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

        public void ShowSettings()
        {
            chkEnabled.Checked = telnet.Enabled;
            txtHost.Text = telnet.Host;
            // NumericUpDown throws when Value lies outside Minimum..Maximum, so stored values are
            // clamped to 1..65535 here and to 1..60 below.
            numPort.Value = Math.Max(1, Math.Min(65535, telnet.Port));
            // An empty login call falls back to the user's own call.
            txtLoginCall.Text = telnet.LoginCall.Length > 0 ? telnet.LoginCall : Variables.userCall;
            rdoCluster.Checked = telnet.DataSource == 0;
            rdoNetwork.Checked = telnet.DataSource == 1;
            chkKeepAlive.Checked = telnet.KeepAlive;
            numKeepAliveMinutes.Value = Math.Max(1, Math.Min(60, telnet.KeepAliveMinutes));
            bool[] shown = { telnet.ShowAF, telnet.ShowAS, telnet.ShowEU, telnet.ShowNA, telnet.ShowOC, telnet.ShowSA };
            // The flags must follow the continent check boxes' order of AF, AS, EU, NA, OC, SA,
            // and shown must have at least as many entries.
            for (int i = 0; i < chkContinents.Length; i++) chkContinents[i].Checked = shown[i];
            chkSpeak.Checked = telnet.SpeakSpots;
            chkDXSound.Checked = telnet.DXSound;
            chkNeededSound.Checked = telnet.NeededSpotSound;
            Show();
            Activate();
        }

        public void AddRawText(string line)
        {
            // Past 20000 characters the oldest 10000 are dropped before appending, so 20050
            // characters keep the last 10050.
            if (txtRaw.TextLength > 20000) txtRaw.Text = txtRaw.Text.Substring(10000);
            txtRaw.AppendText(line + "\r\n");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            telnet.Enabled = chkEnabled.Checked;
            telnet.Host = txtHost.Text.Trim();
            telnet.Port = (int)numPort.Value;
            telnet.LoginCall = txtLoginCall.Text.Trim().ToUpper();
            // Anything but the network choice, including neither button checked, stores 0.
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
            // The settings are saved before the link is reopened with the new values.
            telnet.OpenTelnet();
            if (ResizeDXSpotting.mainForm != null) ResizeDXSpotting.ResizeForDXSpotting();
            Hide();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Send's result picks the echo: the command after "> ", or a not-connected note.
            AddRawText(telnet.Send(txtCommand.Text) ? "> " + txtCommand.Text : "Not connected to a cluster.");
            txtCommand.Text = "";
        }

        private void txtCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops the single-line box from acting on Enter, and the
                // command is sent as if Send were clicked.
                e.SuppressKeyPress = true;
                btnSend_Click(sender, e);
            }
        }

        private void frmDXSpotting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close becomes a hide; closes for shutdown or by the owner go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// The settings sit on the left and the raw text and command box on the right. Cancel only
        /// hides, so edits left in the controls are replaced the next time ShowSettings loads them.
        /// </summary>
        private void InitializeComponent()
        {
            chkEnabled = new CheckBox();
            txtHost = new TextBox();
            numPort = new NumericUpDown();
            txtLoginCall = new TextBox();
            rdoCluster = new RadioButton();
            rdoNetwork = new RadioButton();
            chkKeepAlive = new CheckBox();
            numKeepAliveMinutes = new NumericUpDown();
            chkSpeak = new CheckBox();
            chkDXSound = new CheckBox();
            chkNeededSound = new CheckBox();
            btnOK = new Button();
            btnCancel = new Button();
            txtRaw = new TextBox();
            txtCommand = new TextBox();
            btnSend = new Button();
            SuspendLayout();
            string[] captions = { "Cluster host:", "Port:", "Login call:" };
            for (int i = 0; i < captions.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(12, 45 + 30 * i), Size = new Size(100, 20) });
            }
            chkEnabled.Location = new Point(12, 12);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(300, 22);
            chkEnabled.Text = "Enable DX spotting";
            txtHost.Location = new Point(115, 42);
            txtHost.Name = "txtHost";
            txtHost.Size = new Size(200, 20);
            numPort.Maximum = 65535;
            numPort.Minimum = 1;
            numPort.Location = new Point(115, 72);
            numPort.Name = "numPort";
            numPort.Size = new Size(80, 20);
            txtLoginCall.CharacterCasing = CharacterCasing.Upper;
            txtLoginCall.Location = new Point(115, 102);
            txtLoginCall.Name = "txtLoginCall";
            txtLoginCall.Size = new Size(120, 20);
            rdoCluster.Location = new Point(12, 134);
            rdoCluster.Name = "rdoCluster";
            rdoCluster.Size = new Size(300, 22);
            rdoCluster.Text = "Spots from the cluster";
            rdoNetwork.Location = new Point(12, 158);
            rdoNetwork.Name = "rdoNetwork";
            rdoNetwork.Size = new Size(300, 22);
            rdoNetwork.Text = "Spots relayed by the network server";
            chkKeepAlive.Location = new Point(12, 190);
            chkKeepAlive.Name = "chkKeepAlive";
            chkKeepAlive.Size = new Size(150, 22);
            chkKeepAlive.Text = "Keep alive after";
            numKeepAliveMinutes.Maximum = 60;
            numKeepAliveMinutes.Minimum = 1;
            numKeepAliveMinutes.Location = new Point(165, 190);
            numKeepAliveMinutes.Name = "numKeepAliveMinutes";
            numKeepAliveMinutes.Size = new Size(50, 20);
            Controls.Add(new Label { Text = "minutes", Location = new Point(220, 193), Size = new Size(90, 20) });
            Controls.Add(new Label { Text = "Show spots from:", Location = new Point(12, 222), Size = new Size(200, 20) });
            chkContinents = new CheckBox[Constants.Continents.Length];
            for (int i = 0; i < Constants.Continents.Length; i++)
            {
                chkContinents[i] = new CheckBox { Name = "chk" + Constants.Continents[i], Text = Constants.Continents[i], Location = new Point(12 + 52 * i, 244), Size = new Size(50, 22) };
                Controls.Add(chkContinents[i]);
            }
            chkSpeak.Location = new Point(12, 276);
            chkSpeak.Name = "chkSpeak";
            chkSpeak.Size = new Size(300, 22);
            chkSpeak.Text = "Speak each spot";
            chkDXSound.Location = new Point(12, 300);
            chkDXSound.Name = "chkDXSound";
            chkDXSound.Size = new Size(300, 22);
            chkDXSound.Text = "Sound for a spot";
            chkNeededSound.Location = new Point(12, 324);
            chkNeededSound.Name = "chkNeededSound";
            chkNeededSound.Size = new Size(300, 22);
            chkNeededSound.Text = "Sound and message for a needed spot";
            btnOK.Location = new Point(130, 360);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(85, 26);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(225, 360);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 26);
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler((s, e) => Hide());
            txtRaw.Location = new Point(330, 12);
            txtRaw.Multiline = true;
            txtRaw.Name = "txtRaw";
            txtRaw.ReadOnly = true;
            txtRaw.ScrollBars = ScrollBars.Both;
            txtRaw.WordWrap = false;
            txtRaw.Font = new Font(FontFamily.GenericMonospace, 9F);
            txtRaw.Size = new Size(600, 340);
            txtCommand.Location = new Point(330, 362);
            txtCommand.Name = "txtCommand";
            txtCommand.Size = new Size(505, 20);
            txtCommand.KeyDown += txtCommand_KeyDown;
            btnSend.Location = new Point(845, 360);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(85, 26);
            btnSend.Text = "Send";
            btnSend.Click += btnSend_Click;
            ClientSize = new Size(942, 398);
            Controls.AddRange(new Control[] { chkEnabled, txtHost, numPort, txtLoginCall, rdoCluster, rdoNetwork, chkKeepAlive, numKeepAliveMinutes, chkSpeak, chkDXSound, chkNeededSound, btnOK, btnCancel, txtRaw, txtCommand, btnSend });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmDXSpotting";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DX Spotting";
            FormClosing += frmDXSpotting_FormClosing;
            ResumeLayout(false);
        }
    }
}

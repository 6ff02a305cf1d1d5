using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > Network and Ctrl+N: settings (OK saves and restarts the service), stations'
    /// bands and modes, chat. Closing only hides it.</summary>
    public class frmNetworkDisplay : Form
    {
        private readonly NetworkBandAndChat network;
        private CheckBox chkNetwork;
        private TextBox txtServerName;
        private TextBox txtStationName;
        private NumericUpDown numPort;
        private CheckBox chkTCPLogging;
        private Button btnOK;
        private Label lblStatus;
        private ListView lvStations;
        private ComboBox cboTo;
        private TextBox txtMessage;
        private Button btnSend;
        private ListBox lstMessages;

        public frmNetworkDisplay(NetworkBandAndChat network)
        {
            this.network = network;
            InitializeComponent();
            chkNetwork.Checked = NetworkBandAndChat.NetworkFunctionsEnabled;
            txtServerName.Text = NetworkBandAndChat.ServerName;
            txtStationName.Text = NetworkBandAndChat.thisClientName;
            // Clamped into 1..65535 because setting Value outside Minimum and Maximum throws. For
            // example, a stored 0 shows as 1, and OK then saves 1.
            numPort.Value = Math.Max(numPort.Minimum, Math.Min(numPort.Maximum, NetworkBandAndChat.Port));
            chkTCPLogging.Checked = NetworkLogging.TCPNetworkLogging;
            network.StationsChanged += ListStations;
            network.NewMessage += (message, to, from) => lstMessages.Items.Add(message);
            ListStations();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            NetworkBandAndChat.NetworkFunctionsEnabled = chkNetwork.Checked;
            NetworkBandAndChat.ServerName = txtServerName.Text.Trim();
            NetworkBandAndChat.thisClientName = txtStationName.Text.Trim();
            NetworkBandAndChat.Port = (int)numPort.Value;
            NetworkLogging.TCPNetworkLogging = chkTCPLogging.Checked;
            MainWorker.SaveSettings();
            NetworkBandAndChat.LoadSettings();
            // Read back after LoadSettings, so the box shows the name held after reloading, not
            // only what was typed.
            txtStationName.Text = NetworkBandAndChat.thisClientName;
            // Always stopped first, so OK restarts a running service with the new settings and
            // leaves it stopped when networking is off.
            network.StopService();
            if (NetworkBandAndChat.NetworkFunctionsEnabled)
            {
                network.StartService();
            }
            ListStations();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtMessage.TextLength == 0) return;
            // An empty choice is sent to ALL.
            string to = cboTo.Text.Length > 0 ? cboTo.Text : "ALL";
            // The text is XML-escaped so that characters such as < or & in it do not break the
            // MSGTXT element.
            network.SendFromClientToServer("<BOR><MESG><TO>" + to + "</TO><FROM>" + NetworkBandAndChat.thisClientName + "</FROM><MSGTXT>"
                + SecurityElement.Escape("MESSAGE FROM " + NetworkBandAndChat.thisClientName + ":  " + txtMessage.Text) + "</MSGTXT><EOR>");
            lstMessages.Items.Add("To " + to + ":  " + txtMessage.Text);
            txtMessage.Clear();
            txtMessage.Focus();
        }

        private void ListStations()
        {
            // The chosen recipient is kept across the rebuild. If that station is gone, ALL is
            // chosen instead.
            string to = cboTo.Text;
            lvStations.Items.Clear();
            cboTo.Items.Clear();
            cboTo.Items.Add("ALL");
            foreach (VariablesNetworkList station in NetworkList.Networklist)
            {
                lvStations.Items.Add(new ListViewItem(new[] { station.fldStationName, station.fldBand, station.fldMode }));
                // This station still appears in the list with its band and mode, but is left out
                // of the recipients.
                if (station.fldStationName != NetworkBandAndChat.thisClientName) cboTo.Items.Add(station.fldStationName);
            }
            cboTo.Text = cboTo.Items.Contains(to) ? to : "ALL";
            // ServerName must match this machine's host name exactly for this station to count as
            // the server.
            if (!NetworkBandAndChat.NetworkFunctionsEnabled) lblStatus.Text = "The network is off.";
            else if (System.Net.Dns.GetHostName() == NetworkBandAndChat.ServerName) lblStatus.Text = "This station is the server.";
            else lblStatus.Text = network.ClientConnectionStatus() ? "Connected to " + NetworkBandAndChat.ServerName + "." : "Waiting for " + NetworkBandAndChat.ServerName + "...";
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled and turned into Hide, so the form and its
            // event handlers live on. Closes for other reasons, such as the application exiting,
            // go through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        /// <summary>Form1 makes this hidden (Show, Hide, ShowInTaskbar true). Under Mono that ShowInTaskbar
        /// change recreates and maps the window although hidden, so a hidden form asks for no WS_VISIBLE.</summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Cleared only while the form is not Visible, so a form being shown keeps the
                // style.
                if (!Visible) cp.Style &= ~0x10000000; // WS_VISIBLE
                return cp;
            }
        }

        private void InitializeComponent()
        {
            chkNetwork = new CheckBox();
            txtServerName = new TextBox();
            txtStationName = new TextBox();
            numPort = new NumericUpDown();
            chkTCPLogging = new CheckBox();
            btnOK = new Button();
            lblStatus = new Label();
            lvStations = new ListView();
            cboTo = new ComboBox();
            txtMessage = new TextBox();
            btnSend = new Button();
            lstMessages = new ListBox();
            SuspendLayout();
            string[] captions = { "Server's host name:", "This station's name:", "Port:" };
            for (int i = 0; i < captions.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(12, 45 + 30 * i), Size = new Size(130, 20) });
            }
            chkNetwork.Location = new Point(12, 12);
            chkNetwork.Name = "chkNetwork";
            chkNetwork.Size = new Size(300, 22);
            chkNetwork.Text = "Network this station with the others";
            txtServerName.Location = new Point(150, 42);
            txtServerName.Name = "txtServerName";
            txtServerName.Size = new Size(200, 20);
            txtStationName.Location = new Point(150, 72);
            txtStationName.Name = "txtStationName";
            txtStationName.Size = new Size(200, 20);
            numPort.Minimum = 1;
            numPort.Maximum = 65535;
            numPort.Location = new Point(150, 102);
            numPort.Name = "numPort";
            numPort.Size = new Size(100, 20);
            chkTCPLogging.Location = new Point(12, 132);
            chkTCPLogging.Name = "chkTCPLogging";
            chkTCPLogging.Size = new Size(340, 22);
            chkTCPLogging.Text = "Log over TCP (off: share the log file)";
            btnOK.Location = new Point(365, 130);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(85, 26);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            lblStatus.Location = new Point(12, 162);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(440, 20);
            lvStations.View = View.Details;
            lvStations.FullRowSelect = true;
            lvStations.Columns.Add("Station", 200);
            lvStations.Columns.Add("Band", 100);
            lvStations.Columns.Add("Mode", 100);
            lvStations.Location = new Point(12, 186);
            lvStations.Name = "lvStations";
            lvStations.Size = new Size(438, 110);
            cboTo.Location = new Point(12, 306);
            cboTo.Name = "cboTo";
            cboTo.Size = new Size(110, 21);
            cboTo.DropDownStyle = ComboBoxStyle.DropDownList;
            txtMessage.Location = new Point(130, 306);
            txtMessage.Name = "txtMessage";
            txtMessage.Size = new Size(230, 20);
            btnSend.Location = new Point(365, 304);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(85, 26);
            btnSend.Text = "Send";
            btnSend.Click += btnSend_Click;
            lstMessages.Location = new Point(12, 336);
            lstMessages.Name = "lstMessages";
            lstMessages.Size = new Size(438, 108);
            AcceptButton = btnSend;
            ClientSize = new Size(462, 456);
            Controls.AddRange(new Control[] { chkNetwork, txtServerName, txtStationName, numPort, chkTCPLogging, btnOK, lblStatus, lvStations, cboTo, txtMessage, btnSend, lstMessages });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "frmNetworkDisplay";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Network";
            ResumeLayout(false);
        }
    }
}

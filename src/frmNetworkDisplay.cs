using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > Network and Ctrl+N: the network settings (OK saves them and restarts the
    /// service), every station's band and mode, and the chat. Closing only hides it.
    /// </summary>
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
            txtStationName.Text = NetworkBandAndChat.thisClientName;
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
            string to = cboTo.Text.Length > 0 ? cboTo.Text : "ALL";
            network.SendFromClientToServer("<BOR><MESG><TO>" + to + "</TO><FROM>" + NetworkBandAndChat.thisClientName + "</FROM><MSGTXT>"
                + SecurityElement.Escape("MESSAGE FROM " + NetworkBandAndChat.thisClientName + ":  " + txtMessage.Text) + "</MSGTXT><EOR>");
            lstMessages.Items.Add("To " + to + ":  " + txtMessage.Text);
            txtMessage.Clear();
            txtMessage.Focus();
        }

        private void ListStations()
        {
            string to = cboTo.Text;
            lvStations.Items.Clear();
            cboTo.Items.Clear();
            cboTo.Items.Add("ALL");
            foreach (VariablesNetworkList station in NetworkList.Networklist)
            {
                lvStations.Items.Add(new ListViewItem(new[] { station.fldStationName, station.fldBand, station.fldMode }));
                if (station.fldStationName != NetworkBandAndChat.thisClientName) cboTo.Items.Add(station.fldStationName);
            }
            cboTo.Text = cboTo.Items.Contains(to) ? to : "ALL";
            if (!NetworkBandAndChat.NetworkFunctionsEnabled) lblStatus.Text = "The network is off.";
            else if (System.Net.Dns.GetHostName() == NetworkBandAndChat.ServerName) lblStatus.Text = "This station is the server.";
            else lblStatus.Text = network.ClientConnectionStatus() ? "Connected to " + NetworkBandAndChat.ServerName + "." : "Waiting for " + NetworkBandAndChat.ServerName + "...";
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Form1 creates this window hidden (Show, Hide, then ShowInTaskbar back to true). Under Mono
        /// the ShowInTaskbar change recreates the window and maps it although the form is hidden, so a
        /// hidden form asks for a window that is not visible.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!Visible) cp.Style &= ~0x10000000; // WS_VISIBLE
                return cp;
            }
        }

        private void InitializeComponent()
        {
            this.chkNetwork = new CheckBox();
            this.txtServerName = new TextBox();
            this.txtStationName = new TextBox();
            this.numPort = new NumericUpDown();
            this.chkTCPLogging = new CheckBox();
            this.btnOK = new Button();
            this.lblStatus = new Label();
            this.lvStations = new ListView();
            this.cboTo = new ComboBox();
            this.txtMessage = new TextBox();
            this.btnSend = new Button();
            this.lstMessages = new ListBox();
            this.SuspendLayout();
            string[] captions = { "Server's host name:", "This station's name:", "Port:" };
            for (int i = 0; i < captions.Length; i++)
            {
                this.Controls.Add(new Label { Text = captions[i], Location = new Point(12, 45 + 30 * i), Size = new Size(130, 20) });
            }
            this.chkNetwork.Location = new Point(12, 12);
            this.chkNetwork.Name = "chkNetwork";
            this.chkNetwork.Size = new Size(300, 22);
            this.chkNetwork.Text = "Network this station with the others";
            this.txtServerName.Location = new Point(150, 42);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new Size(200, 20);
            this.txtStationName.Location = new Point(150, 72);
            this.txtStationName.Name = "txtStationName";
            this.txtStationName.Size = new Size(200, 20);
            this.numPort.Minimum = 1;
            this.numPort.Maximum = 65535;
            this.numPort.Location = new Point(150, 102);
            this.numPort.Name = "numPort";
            this.numPort.Size = new Size(100, 20);
            this.chkTCPLogging.Location = new Point(12, 132);
            this.chkTCPLogging.Name = "chkTCPLogging";
            this.chkTCPLogging.Size = new Size(340, 22);
            this.chkTCPLogging.Text = "Log over TCP (off: share the log file)";
            this.btnOK.Location = new Point(365, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 26);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.lblStatus.Location = new Point(12, 162);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(440, 20);
            this.lvStations.View = View.Details;
            this.lvStations.FullRowSelect = true;
            this.lvStations.Columns.Add("Station", 200);
            this.lvStations.Columns.Add("Band", 100);
            this.lvStations.Columns.Add("Mode", 100);
            this.lvStations.Location = new Point(12, 186);
            this.lvStations.Name = "lvStations";
            this.lvStations.Size = new Size(438, 110);
            this.cboTo.Location = new Point(12, 306);
            this.cboTo.Name = "cboTo";
            this.cboTo.Size = new Size(110, 21);
            this.cboTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtMessage.Location = new Point(130, 306);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new Size(230, 20);
            this.btnSend.Location = new Point(365, 304);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(85, 26);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.lstMessages.Location = new Point(12, 336);
            this.lstMessages.Name = "lstMessages";
            this.lstMessages.Size = new Size(438, 108);
            this.AcceptButton = this.btnSend;
            this.ClientSize = new Size(462, 456);
            this.Controls.AddRange(new Control[] { this.chkNetwork, this.txtServerName, this.txtStationName, this.numPort, this.chkTCPLogging, this.btnOK, this.lblStatus, this.lvStations, this.cboTo, this.txtMessage, this.btnSend, this.lstMessages });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmNetworkDisplay";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Network";
            this.ResumeLayout(false);
        }
    }
}

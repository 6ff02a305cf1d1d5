using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > Rig Interface: rig, port, speed, polling, use the rig's mode, retune on band
    /// change, second rig's port. OK saves and reopens the port.</summary>
    public class frmRigInterface : Form
    {
        private static readonly object[] Speeds = { "4800", "9600", "19200", "38400", "57600", "115200" };

        private readonly RigInterface rig;
        private ComboBox cboRig;
        private TextBox txtPort;
        private ComboBox cboBaud;
        private TextBox txtPort2;
        private ComboBox cboBaud2;
        private NumericUpDown numPolling;
        private CheckBox chkReturnMode;
        private CheckBox chkChangeRig;
        private Label lblStatus;
        private Button btnOK;
        private Button btnCancel;

        public frmRigInterface(RigInterface rig)
        {
            this.rig = rig;
            InitializeComponent();
            cboRig.SelectedItem = RigInterface.RigName;
            // A stored rig name that is not in the list falls back to None, the first item.
            if (cboRig.SelectedIndex < 0) cboRig.SelectedIndex = 0;
            txtPort.Text = RigInterface.ComPortName;
            SelectSpeed(cboBaud, RigInterface.BaudRate);
            txtPort2.Text = RigInterface.ComPortName2;
            SelectSpeed(cboBaud2, RigInterface.BaudRate2);
            // Clamped into 50..10000 because setting Value outside that range throws. For example,
            // a stored 20 shows as 50, and OK then saves 50.
            numPolling.Value = Math.Max(numPolling.Minimum, Math.Min(numPolling.Maximum, RigInterface.PollingInterval));
            chkReturnMode.Checked = RigInterface.ReturnMode;
            chkChangeRig.Checked = RigInterface.ChangeRigWhenChangingBandFromSoftware;
            lblStatus.Text = RigInterface.PollingRig ? "Rig " + RigInterface.RigInUse + " in use (" + RigInterface.PortInUse + ")." : "No rig in use.";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RigInterface.RigName = cboRig.Text;
            RigInterface.ComPortName = txtPort.Text.Trim();
            // This parse cannot fail: the box is a DropDownList of Speeds, and SelectSpeed always
            // selects one of them.
            RigInterface.BaudRate = int.Parse(cboBaud.Text);
            RigInterface.ComPortName2 = txtPort2.Text.Trim();
            RigInterface.BaudRate2 = int.Parse(cboBaud2.Text);
            RigInterface.PollingInterval = (int)numPolling.Value;
            RigInterface.ReturnMode = chkReturnMode.Checked;
            RigInterface.ChangeRigWhenChangingBandFromSoftware = chkChangeRig.Checked;
            RigInterface.RigInUse = 1;
            MainWorker.SaveSettings();

            rig.ClosePort();
            // With None, the port is only closed and the form closes. If opening fails, the form
            // stays open showing the port, so it can be corrected. The settings are already saved
            // by then.
            if (RigInterface.RigName != "None" && !rig.OpenPort())
            {
                lblStatus.Text = "Port " + RigInterface.ComPortName + " does not open.";
                return;
            }
            Close();
        }

        private static void SelectSpeed(ComboBox box, int speed)
        {
            box.SelectedItem = speed.ToString();
            // A speed not in Speeds shows as 9600, and OK then saves 9600.
            if (box.SelectedIndex < 0) box.SelectedItem = "9600";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            cboRig = new ComboBox();
            txtPort = new TextBox();
            cboBaud = new ComboBox();
            txtPort2 = new TextBox();
            cboBaud2 = new ComboBox();
            numPolling = new NumericUpDown();
            chkReturnMode = new CheckBox();
            chkChangeRig = new CheckBox();
            lblStatus = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            string[] captions = { "Rig:", "Port:", "Speed:", "Second rig's port:", "Speed:", "Polling (ms):" };
            for (int i = 0; i < captions.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(12, 15 + 30 * i), Size = new Size(120, 20) });
            }
            cboRig.DropDownStyle = ComboBoxStyle.DropDownList;
            cboRig.Items.AddRange(new object[] { "None", "Kenwood" });
            cboRig.Location = new Point(140, 12);
            cboRig.Name = "cboRig";
            cboRig.Size = new Size(200, 21);
            txtPort.Location = new Point(140, 42);
            txtPort.Name = "txtPort";
            txtPort.Size = new Size(200, 20);
            cboBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBaud.Items.AddRange(Speeds);
            cboBaud.Location = new Point(140, 72);
            cboBaud.Name = "cboBaud";
            cboBaud.Size = new Size(100, 21);
            txtPort2.Location = new Point(140, 102);
            txtPort2.Name = "txtPort2";
            txtPort2.Size = new Size(200, 20);
            cboBaud2.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBaud2.Items.AddRange(Speeds);
            cboBaud2.Location = new Point(140, 132);
            cboBaud2.Name = "cboBaud2";
            cboBaud2.Size = new Size(100, 21);
            numPolling.Increment = 50;
            numPolling.Minimum = 50;
            numPolling.Maximum = 10000;
            numPolling.Location = new Point(140, 162);
            numPolling.Name = "numPolling";
            numPolling.Size = new Size(100, 20);
            chkReturnMode.Location = new Point(12, 192);
            chkReturnMode.Name = "chkReturnMode";
            chkReturnMode.Size = new Size(330, 22);
            chkReturnMode.Text = "Use the rig's mode";
            chkChangeRig.Location = new Point(12, 218);
            chkChangeRig.Name = "chkChangeRig";
            chkChangeRig.Size = new Size(330, 22);
            chkChangeRig.Text = "Retune the rig when the band is changed here";
            lblStatus.Location = new Point(12, 248);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(330, 20);
            btnOK.Location = new Point(160, 276);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(85, 26);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(255, 276);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 26);
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(354, 314);
            Controls.AddRange(new Control[] { cboRig, txtPort, cboBaud, txtPort2, cboBaud2, numPolling, chkReturnMode, chkChangeRig, lblStatus, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmRigInterface";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Rig Interface";
            ResumeLayout(false);
        }
    }
}

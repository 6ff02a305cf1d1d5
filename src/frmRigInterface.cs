using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > Rig Interface: the rig, its port and speed, the polling interval, whether the
    /// rig's mode is used, whether band changes retune the rig, and the second rig's port. OK saves
    /// and reopens the rig's port.
    /// </summary>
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
            if (cboRig.SelectedIndex < 0) cboRig.SelectedIndex = 0;
            txtPort.Text = RigInterface.ComPortName;
            SelectSpeed(cboBaud, RigInterface.BaudRate);
            txtPort2.Text = RigInterface.ComPortName2;
            SelectSpeed(cboBaud2, RigInterface.BaudRate2);
            numPolling.Value = Math.Max(numPolling.Minimum, Math.Min(numPolling.Maximum, RigInterface.PollingInterval));
            chkReturnMode.Checked = RigInterface.ReturnMode;
            chkChangeRig.Checked = RigInterface.ChangeRigWhenChangingBandFromSoftware;
            lblStatus.Text = RigInterface.PollingRig ? "Rig " + RigInterface.RigInUse + " in use (" + RigInterface.PortInUse + ")." : "No rig in use.";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RigInterface.RigName = cboRig.Text;
            RigInterface.ComPortName = txtPort.Text.Trim();
            RigInterface.BaudRate = int.Parse(cboBaud.Text);
            RigInterface.ComPortName2 = txtPort2.Text.Trim();
            RigInterface.BaudRate2 = int.Parse(cboBaud2.Text);
            RigInterface.PollingInterval = (int)numPolling.Value;
            RigInterface.ReturnMode = chkReturnMode.Checked;
            RigInterface.ChangeRigWhenChangingBandFromSoftware = chkChangeRig.Checked;
            RigInterface.RigInUse = 1;
            MainWorker.SaveSettings();

            rig.ClosePort();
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
            if (box.SelectedIndex < 0) box.SelectedItem = "9600";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.cboRig = new ComboBox();
            this.txtPort = new TextBox();
            this.cboBaud = new ComboBox();
            this.txtPort2 = new TextBox();
            this.cboBaud2 = new ComboBox();
            this.numPolling = new NumericUpDown();
            this.chkReturnMode = new CheckBox();
            this.chkChangeRig = new CheckBox();
            this.lblStatus = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            string[] captions = { "Rig:", "Port:", "Speed:", "Second rig's port:", "Speed:", "Polling (ms):" };
            for (int i = 0; i < captions.Length; i++)
            {
                this.Controls.Add(new Label { Text = captions[i], Location = new Point(12, 15 + 30 * i), Size = new Size(120, 20) });
            }
            this.cboRig.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRig.Items.AddRange(new object[] { "None", "Kenwood" });
            this.cboRig.Location = new Point(140, 12);
            this.cboRig.Name = "cboRig";
            this.cboRig.Size = new Size(200, 21);
            this.txtPort.Location = new Point(140, 42);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(200, 20);
            this.cboBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBaud.Items.AddRange(Speeds);
            this.cboBaud.Location = new Point(140, 72);
            this.cboBaud.Name = "cboBaud";
            this.cboBaud.Size = new Size(100, 21);
            this.txtPort2.Location = new Point(140, 102);
            this.txtPort2.Name = "txtPort2";
            this.txtPort2.Size = new Size(200, 20);
            this.cboBaud2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBaud2.Items.AddRange(Speeds);
            this.cboBaud2.Location = new Point(140, 132);
            this.cboBaud2.Name = "cboBaud2";
            this.cboBaud2.Size = new Size(100, 21);
            this.numPolling.Increment = 50;
            this.numPolling.Minimum = 50;
            this.numPolling.Maximum = 10000;
            this.numPolling.Location = new Point(140, 162);
            this.numPolling.Name = "numPolling";
            this.numPolling.Size = new Size(100, 20);
            this.chkReturnMode.Location = new Point(12, 192);
            this.chkReturnMode.Name = "chkReturnMode";
            this.chkReturnMode.Size = new Size(330, 22);
            this.chkReturnMode.Text = "Use the rig's mode";
            this.chkChangeRig.Location = new Point(12, 218);
            this.chkChangeRig.Name = "chkChangeRig";
            this.chkChangeRig.Size = new Size(330, 22);
            this.chkChangeRig.Text = "Retune the rig when the band is changed here";
            this.lblStatus.Location = new Point(12, 248);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(330, 20);
            this.btnOK.Location = new Point(160, 276);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 26);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(255, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(354, 314);
            this.Controls.AddRange(new Control[] { this.cboRig, this.txtPort, this.cboBaud, this.txtPort2, this.cboBaud2, this.numPolling, this.chkReturnMode, this.chkChangeRig, this.lblStatus, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmRigInterface";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rig Interface";
            this.ResumeLayout(false);
        }
    }
}

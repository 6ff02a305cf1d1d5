using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Score site upload settings and last result. Upload Now posts what the form shows; OK saves.</summary>
    public class frmWebContestUploaderOther : Form
    {
        private CheckBox chkEnabled;
        private Label lblInterval;
        private NumericUpDown numInterval;
        private Label lblURL;
        private TextBox txtURL;
        private Label lblCall;
        private TextBox txtCall;
        private Label lblClub;
        private TextBox txtClub;
        private Label lblCategory;
        private ComboBox cboPower;
        private ComboBox cboAssisted;
        private ComboBox cboTransmitter;
        private Label lblResultTitle;
        private Label lblResult;
        private Button btnUploadNow;
        private Button btnOK;
        private Button btnCancel;

        public frmWebContestUploaderOther()
        {
            InitializeComponent();
            chkEnabled.Checked = WebContestStatusUploader.Enabled;
            numInterval.Value = Math.Max(numInterval.Minimum, Math.Min(numInterval.Maximum, WebContestStatusUploader.Interval));
            txtURL.Text = WebContestStatusUploader.URL;
            txtCall.Text = WebContestStatusUploader.StationCall;
            txtClub.Text = WebContestStatusUploader.Club;
            cboPower.Text = WebContestStatusUploader.Power;
            cboAssisted.Text = WebContestStatusUploader.Assisted;
            cboTransmitter.Text = WebContestStatusUploader.Transmitter;
            lblResult.Text = WebContestStatusUploader.LastResult;
        }

        private void ApplySettings()
        {
            WebContestStatusUploader.Enabled = chkEnabled.Checked;
            WebContestStatusUploader.Interval = (int)numInterval.Value;
            WebContestStatusUploader.URL = txtURL.Text.Trim();
            WebContestStatusUploader.StationCall = txtCall.Text.Trim();
            WebContestStatusUploader.Club = txtClub.Text.Trim();
            WebContestStatusUploader.Power = cboPower.Text;
            WebContestStatusUploader.Assisted = cboAssisted.Text;
            WebContestStatusUploader.Transmitter = cboTransmitter.Text;
        }

        private async void btnUploadNow_Click(object sender, EventArgs e)
        {
            ApplySettings();
            btnUploadNow.Enabled = false;
            lblResult.Text = "Uploading to " + WebContestStatusUploader.URL + " ...";
            lblResult.Text = await WebContestStatusUploader.Upload();
            btnUploadNow.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ApplySettings();
            MainWorker.SaveSettings();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            chkEnabled = new CheckBox();
            lblInterval = new Label();
            numInterval = new NumericUpDown();
            lblURL = new Label();
            txtURL = new TextBox();
            lblCall = new Label();
            txtCall = new TextBox();
            lblClub = new Label();
            txtClub = new TextBox();
            lblCategory = new Label();
            cboPower = new ComboBox();
            cboAssisted = new ComboBox();
            cboTransmitter = new ComboBox();
            lblResultTitle = new Label();
            lblResult = new Label();
            btnUploadNow = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(numInterval)).BeginInit();
            SuspendLayout();
            chkEnabled.Location = new Point(12, 12);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(250, 22);
            chkEnabled.Text = "Upload the contest status every";
            numInterval.Location = new Point(268, 12);
            numInterval.Minimum = 1;
            numInterval.Maximum = 1440;
            numInterval.Name = "numInterval";
            numInterval.Size = new Size(60, 20);
            lblInterval.Location = new Point(334, 14);
            lblInterval.Name = "lblInterval";
            lblInterval.Size = new Size(80, 20);
            lblInterval.Text = "minutes";
            lblURL.Location = new Point(12, 46);
            lblURL.Name = "lblURL";
            lblURL.Size = new Size(120, 20);
            lblURL.Text = "Score site URL:";
            txtURL.Location = new Point(140, 44);
            txtURL.Name = "txtURL";
            txtURL.Size = new Size(430, 20);
            lblCall.Location = new Point(12, 76);
            lblCall.Name = "lblCall";
            lblCall.Size = new Size(120, 20);
            lblCall.Text = "Station call:";
            txtCall.CharacterCasing = CharacterCasing.Upper;
            txtCall.Location = new Point(140, 74);
            txtCall.Name = "txtCall";
            txtCall.Size = new Size(150, 20);
            lblClub.Location = new Point(12, 106);
            lblClub.Name = "lblClub";
            lblClub.Size = new Size(120, 20);
            lblClub.Text = "Club:";
            txtClub.Location = new Point(140, 104);
            txtClub.Name = "txtClub";
            txtClub.Size = new Size(430, 20);
            lblCategory.Location = new Point(12, 136);
            lblCategory.Name = "lblCategory";
            lblCategory.Size = new Size(120, 20);
            lblCategory.Text = "Category:";
            cboPower.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPower.Items.AddRange(new object[] { "HIGH", "LOW", "QRP" });
            cboPower.Location = new Point(140, 134);
            cboPower.Name = "cboPower";
            cboPower.Size = new Size(90, 21);
            cboAssisted.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAssisted.Items.AddRange(new object[] { "NON-ASSISTED", "ASSISTED" });
            cboAssisted.Location = new Point(240, 134);
            cboAssisted.Name = "cboAssisted";
            cboAssisted.Size = new Size(130, 21);
            cboTransmitter.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTransmitter.Items.AddRange(new object[] { "ONE", "TWO", "LIMITED", "UNLIMITED", "SWL" });
            cboTransmitter.Location = new Point(380, 134);
            cboTransmitter.Name = "cboTransmitter";
            cboTransmitter.Size = new Size(110, 21);
            lblResultTitle.Location = new Point(12, 170);
            lblResultTitle.Name = "lblResultTitle";
            lblResultTitle.Size = new Size(120, 20);
            lblResultTitle.Text = "Last upload:";
            lblResult.Location = new Point(140, 170);
            lblResult.Name = "lblResult";
            lblResult.Size = new Size(430, 60);
            btnUploadNow.Location = new Point(12, 240);
            btnUploadNow.Name = "btnUploadNow";
            btnUploadNow.Size = new Size(110, 28);
            btnUploadNow.Text = "Upload Now";
            btnUploadNow.Click += btnUploadNow_Click;
            btnOK.Location = new Point(394, 240);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(85, 28);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(485, 240);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 28);
            btnCancel.Text = "Cancel";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(584, 280);
            Controls.AddRange(new Control[] { chkEnabled, numInterval, lblInterval, lblURL, txtURL, lblCall, txtCall,
                lblClub, txtClub, lblCategory, cboPower, cboAssisted, cboTransmitter, lblResultTitle, lblResult,
                btnUploadNow, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmWebContestUploaderOther";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Web Upload Contest Status";
            ((System.ComponentModel.ISupportInitialize)(numInterval)).EndInit();
            ResumeLayout(false);
        }
    }
}

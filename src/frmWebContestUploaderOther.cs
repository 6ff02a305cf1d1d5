using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The settings of the contest status upload to an online score site, and the result of the
    /// last upload. Upload Now posts at once with what the form shows; OK keeps the settings.
    /// </summary>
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
            this.chkEnabled = new CheckBox();
            this.lblInterval = new Label();
            this.numInterval = new NumericUpDown();
            this.lblURL = new Label();
            this.txtURL = new TextBox();
            this.lblCall = new Label();
            this.txtCall = new TextBox();
            this.lblClub = new Label();
            this.txtClub = new TextBox();
            this.lblCategory = new Label();
            this.cboPower = new ComboBox();
            this.cboAssisted = new ComboBox();
            this.cboTransmitter = new ComboBox();
            this.lblResultTitle = new Label();
            this.lblResult = new Label();
            this.btnUploadNow = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            this.SuspendLayout();
            this.chkEnabled.Location = new Point(12, 12);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new Size(250, 22);
            this.chkEnabled.Text = "Upload the contest status every";
            this.numInterval.Location = new Point(268, 12);
            this.numInterval.Minimum = 1;
            this.numInterval.Maximum = 1440;
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new Size(60, 20);
            this.lblInterval.Location = new Point(334, 14);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new Size(80, 20);
            this.lblInterval.Text = "minutes";
            this.lblURL.Location = new Point(12, 46);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new Size(120, 20);
            this.lblURL.Text = "Score site URL:";
            this.txtURL.Location = new Point(140, 44);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new Size(430, 20);
            this.lblCall.Location = new Point(12, 76);
            this.lblCall.Name = "lblCall";
            this.lblCall.Size = new Size(120, 20);
            this.lblCall.Text = "Station call:";
            this.txtCall.CharacterCasing = CharacterCasing.Upper;
            this.txtCall.Location = new Point(140, 74);
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new Size(150, 20);
            this.lblClub.Location = new Point(12, 106);
            this.lblClub.Name = "lblClub";
            this.lblClub.Size = new Size(120, 20);
            this.lblClub.Text = "Club:";
            this.txtClub.Location = new Point(140, 104);
            this.txtClub.Name = "txtClub";
            this.txtClub.Size = new Size(430, 20);
            this.lblCategory.Location = new Point(12, 136);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new Size(120, 20);
            this.lblCategory.Text = "Category:";
            this.cboPower.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPower.Items.AddRange(new object[] { "HIGH", "LOW", "QRP" });
            this.cboPower.Location = new Point(140, 134);
            this.cboPower.Name = "cboPower";
            this.cboPower.Size = new Size(90, 21);
            this.cboAssisted.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAssisted.Items.AddRange(new object[] { "NON-ASSISTED", "ASSISTED" });
            this.cboAssisted.Location = new Point(240, 134);
            this.cboAssisted.Name = "cboAssisted";
            this.cboAssisted.Size = new Size(130, 21);
            this.cboTransmitter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTransmitter.Items.AddRange(new object[] { "ONE", "TWO", "LIMITED", "UNLIMITED", "SWL" });
            this.cboTransmitter.Location = new Point(380, 134);
            this.cboTransmitter.Name = "cboTransmitter";
            this.cboTransmitter.Size = new Size(110, 21);
            this.lblResultTitle.Location = new Point(12, 170);
            this.lblResultTitle.Name = "lblResultTitle";
            this.lblResultTitle.Size = new Size(120, 20);
            this.lblResultTitle.Text = "Last upload:";
            this.lblResult.Location = new Point(140, 170);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(430, 60);
            this.btnUploadNow.Location = new Point(12, 240);
            this.btnUploadNow.Name = "btnUploadNow";
            this.btnUploadNow.Size = new Size(110, 28);
            this.btnUploadNow.Text = "Upload Now";
            this.btnUploadNow.Click += new EventHandler(this.btnUploadNow_Click);
            this.btnOK.Location = new Point(394, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 28);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(485, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 28);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 280);
            this.Controls.AddRange(new Control[] { this.chkEnabled, this.numInterval, this.lblInterval, this.lblURL, this.txtURL, this.lblCall, this.txtCall,
                this.lblClub, this.txtClub, this.lblCategory, this.cboPower, this.cboAssisted, this.cboTransmitter, this.lblResultTitle, this.lblResult,
                this.btnUploadNow, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWebContestUploaderOther";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Web Upload Contest Status";
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

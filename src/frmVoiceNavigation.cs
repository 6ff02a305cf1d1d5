using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Voice Navigation: entering a field plays its name from a wave file in the shared folder,
    /// off (0), for the call field only (1, Call.wav) or for every field (2, e.g. RSTR.wav).
    /// </summary>
    public class frmVoiceNavigation : Form
    {
        private Label lblFiles;
        private RadioButton rbOff;
        private RadioButton rbCallOnly;
        private RadioButton rbEveryField;
        private Button btnOK;
        private Button btnCancel;

        public frmVoiceNavigation()
        {
            InitializeComponent();
            rbOff.Checked = Variables.VoiceNavigationEnabled == 0;
            rbCallOnly.Checked = Variables.VoiceNavigationEnabled == 1;
            rbEveryField.Checked = Variables.VoiceNavigationEnabled == 2;
            lblFiles.Text = "The wave files are played from " + MainWorker.userPathShared.Replace('\\', '/') +
                ": Call.wav for the call field, and each field's name less \"txtEntry\" for the others (RSTR.wav, Section.wav, ...).";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Variables.VoiceNavigationEnabled = rbEveryField.Checked ? 2 : rbCallOnly.Checked ? 1 : 0;
            MainWorker.SaveSettings();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblFiles = new Label();
            this.rbOff = new RadioButton();
            this.rbCallOnly = new RadioButton();
            this.rbEveryField = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbOff.Location = new Point(12, 12);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new Size(380, 22);
            this.rbOff.TabIndex = 0;
            this.rbOff.Text = "Off";
            this.rbCallOnly.Location = new Point(12, 40);
            this.rbCallOnly.Name = "rbCallOnly";
            this.rbCallOnly.Size = new Size(380, 22);
            this.rbCallOnly.TabIndex = 1;
            this.rbCallOnly.Text = "Announce the call field only";
            this.rbEveryField.Location = new Point(12, 68);
            this.rbEveryField.Name = "rbEveryField";
            this.rbEveryField.Size = new Size(380, 22);
            this.rbEveryField.TabIndex = 2;
            this.rbEveryField.Text = "Announce every field";
            this.lblFiles.Location = new Point(12, 100);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new Size(380, 70);
            this.btnOK.Location = new Point(212, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(307, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(404, 220);
            this.Controls.Add(this.rbOff);
            this.Controls.Add(this.rbCallOnly);
            this.Controls.Add(this.rbEveryField);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVoiceNavigation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Voice Navigation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Entering a field plays its name's wave from the shared folder: off (0), call field only
    /// (1, Call.wav) or every field (2, e.g. RSTR.wav).</summary>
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
            lblFiles = new Label();
            rbOff = new RadioButton();
            rbCallOnly = new RadioButton();
            rbEveryField = new RadioButton();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            rbOff.Location = new Point(12, 12);
            rbOff.Name = "rbOff";
            rbOff.Size = new Size(380, 22);
            rbOff.TabIndex = 0;
            rbOff.Text = "Off";
            rbCallOnly.Location = new Point(12, 40);
            rbCallOnly.Name = "rbCallOnly";
            rbCallOnly.Size = new Size(380, 22);
            rbCallOnly.TabIndex = 1;
            rbCallOnly.Text = "Announce the call field only";
            rbEveryField.Location = new Point(12, 68);
            rbEveryField.Name = "rbEveryField";
            rbEveryField.Size = new Size(380, 22);
            rbEveryField.TabIndex = 2;
            rbEveryField.Text = "Announce every field";
            lblFiles.Location = new Point(12, 100);
            lblFiles.Name = "lblFiles";
            lblFiles.Size = new Size(380, 70);
            btnOK.Location = new Point(212, 180);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(85, 28);
            btnOK.TabIndex = 3;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(307, 180);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 28);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(404, 220);
            Controls.Add(rbOff);
            Controls.Add(rbCallOnly);
            Controls.Add(rbEveryField);
            Controls.Add(lblFiles);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmVoiceNavigation";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Voice Navigation";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

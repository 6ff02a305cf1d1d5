/*
 * Lets the user pick a backup folder and interval, try a backup at once, and on OK store both,
 * save settings and restart the backup timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > Backup Options: folder, interval, backup now. OK saves and restarts the timer.</summary>
    public class frmBackupOptions : Form
    {
        private Label lblFolder;
        private TextBox txtFolder;
        private Label lblMinutes;
        private NumericUpDown numMinutes;
        private Button btnBackupNow;
        private Label lblResult;
        private Button btnOK;
        private Button btnCancel;

        public frmBackupOptions()
        {
            InitializeComponent();
            txtFolder.Text = Backup.BackupFolder;
            // Clamped to the spinner's 1..240 so a stored 0 shows as 1 and 500 as 240; an
            // out-of-range Value would throw.
            numMinutes.Value = Math.Min(Math.Max(Backup.BackupMinutes, 1), 240);
        }

        /// <summary>To the folder typed; the kept folder changes only with OK.</summary>
        private void btnBackupNow_Click(object sender, EventArgs e)
        {
            // The typed folder is swapped in only for this backup and put back afterwards on
            // success and failure alike, because the catch handles any exception.
            string kept = Backup.BackupFolder;
            Backup.BackupFolder = txtFolder.Text;
            try
            {
                Backup.PrimaryBackup();
                lblResult.Text = "Backed up to " + Backup.LastBackupFile;
            }
            catch (Exception ex)
            {
                lblResult.Text = "Backup failed: " + ex.Message;
            }
            Backup.BackupFolder = kept;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Backup.BackupFolder = txtFolder.Text;
            Backup.BackupMinutes = (int)numMinutes.Value;
            // The values are stored before saving and before the timer restarts, so both use the
            // new interval.
            MainWorker.SaveSettings();
            Backup.StartBackupTimer();
            Close();
        }

        private void InitializeComponent()
        {
            lblFolder = new Label();
            txtFolder = new TextBox();
            lblMinutes = new Label();
            numMinutes = new NumericUpDown();
            btnBackupNow = new Button();
            lblResult = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)numMinutes).BeginInit();
            SuspendLayout();
            lblFolder.Location = new Point(10, 12);
            lblFolder.Size = new Size(100, 20);
            lblFolder.Text = "Backup folder:";
            txtFolder.Location = new Point(110, 10);
            txtFolder.Name = "txtFolder";
            txtFolder.Size = new Size(420, 20);
            lblMinutes.Location = new Point(10, 42);
            lblMinutes.Size = new Size(100, 20);
            lblMinutes.Text = "Every (minutes):";
            numMinutes.Location = new Point(110, 40);
            numMinutes.Name = "numMinutes";
            numMinutes.Minimum = 1;
            numMinutes.Maximum = 240;
            numMinutes.Size = new Size(60, 20);
            btnBackupNow.Location = new Point(10, 72);
            btnBackupNow.Name = "btnBackupNow";
            btnBackupNow.Size = new Size(100, 26);
            btnBackupNow.Text = "Backup Now";
            btnBackupNow.Click += btnBackupNow_Click;
            lblResult.Location = new Point(118, 72);
            lblResult.Name = "lblResult";
            lblResult.Size = new Size(412, 40);
            btnOK.Location = new Point(374, 116);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 26);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(455, 116);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 26);
            btnCancel.Text = "Cancel";
            ClientSize = new Size(540, 152);
            Controls.AddRange(new Control[] { lblFolder, txtFolder, lblMinutes, numMinutes, btnBackupNow, lblResult, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBackupOptions";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Backup Options";
            ((System.ComponentModel.ISupportInitialize)numMinutes).EndInit();
            ResumeLayout(false);
        }
    }
}

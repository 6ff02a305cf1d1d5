using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > Backup Options: the backup folder, how often the log is copied there, and a
    /// backup taken now. OK keeps the settings and restarts the backup timer.
    /// </summary>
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
            numMinutes.Value = Math.Min(Math.Max(Backup.BackupMinutes, 1), 240);
        }

        /// <summary>
        /// Copies the log now to the folder typed; the kept folder changes only with OK.
        /// </summary>
        private void btnBackupNow_Click(object sender, EventArgs e)
        {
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
            MainWorker.SaveSettings();
            Backup.StartBackupTimer();
            Close();
        }

        private void InitializeComponent()
        {
            this.lblFolder = new Label();
            this.txtFolder = new TextBox();
            this.lblMinutes = new Label();
            this.numMinutes = new NumericUpDown();
            this.btnBackupNow = new Button();
            this.lblResult = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)this.numMinutes).BeginInit();
            this.SuspendLayout();
            this.lblFolder.Location = new Point(10, 12);
            this.lblFolder.Size = new Size(100, 20);
            this.lblFolder.Text = "Backup folder:";
            this.txtFolder.Location = new Point(110, 10);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(420, 20);
            this.lblMinutes.Location = new Point(10, 42);
            this.lblMinutes.Size = new Size(100, 20);
            this.lblMinutes.Text = "Every (minutes):";
            this.numMinutes.Location = new Point(110, 40);
            this.numMinutes.Name = "numMinutes";
            this.numMinutes.Minimum = 1;
            this.numMinutes.Maximum = 240;
            this.numMinutes.Size = new Size(60, 20);
            this.btnBackupNow.Location = new Point(10, 72);
            this.btnBackupNow.Name = "btnBackupNow";
            this.btnBackupNow.Size = new Size(100, 26);
            this.btnBackupNow.Text = "Backup Now";
            this.btnBackupNow.Click += new EventHandler(this.btnBackupNow_Click);
            this.lblResult.Location = new Point(118, 72);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(412, 40);
            this.btnOK.Location = new Point(374, 116);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 26);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(455, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 26);
            this.btnCancel.Text = "Cancel";
            this.ClientSize = new Size(540, 152);
            this.Controls.AddRange(new Control[] { this.lblFolder, this.txtFolder, this.lblMinutes, this.numMinutes, this.btnBackupNow, this.lblResult, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupOptions";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Backup Options";
            ((System.ComponentModel.ISupportInitialize)this.numMinutes).EndInit();
            this.ResumeLayout(false);
        }
    }
}

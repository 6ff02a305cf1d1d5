using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > Show File Locations: where the settings, the log, the shared files and the
    /// backups are, in read-only boxes that can be copied from.
    /// </summary>
    public class frmFileLocations : Form
    {
        private Button btnClose;

        public frmFileLocations()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            string[,] rows =
            {
                { "txtSettingsFolder", "Settings folder:", MainWorker.userPathSettings },
                { "txtLogFile", "Log file:", MainWorker.userPathFile },
                { "txtSharedFolder", "Shared folder:", MainWorker.userPathShared },
                { "txtBackupFolder", "Backup folder:", Backup.BackupFolder },
            };
            this.SuspendLayout();
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                Label label = new Label();
                label.Location = new Point(10, 12 + i * 28);
                label.Size = new Size(100, 20);
                label.Text = rows[i, 1];
                TextBox box = new TextBox();
                box.Location = new Point(110, 10 + i * 28);
                box.Name = rows[i, 0];
                box.ReadOnly = true;
                box.Size = new Size(510, 20);
                box.Text = rows[i, 2];
                this.Controls.Add(label);
                this.Controls.Add(box);
            }
            this.btnClose = new Button();
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(555, 124);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 26);
            this.btnClose.Text = "Close";
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(640, 160);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileLocations";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "File Locations";
            this.ResumeLayout(false);
        }
    }
}

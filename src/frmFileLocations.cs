/*
 * Lists the settings, log, shared and backup paths in label and read-only box rows, read once when
 * the form is built.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > Show File Locations, in read-only boxes that can be copied from.</summary>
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
            SuspendLayout();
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
                Controls.AddRange(new Control[] { label, box });
            }
            btnClose = new Button();
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(555, 124);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 26);
            btnClose.Text = "Close";
            Controls.Add(btnClose);
            CancelButton = btnClose;
            ClientSize = new Size(640, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFileLocations";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "File Locations";
            ResumeLayout(false);
        }
    }
}

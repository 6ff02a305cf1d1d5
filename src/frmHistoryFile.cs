using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>View > History File: used or not, the file, write it now (it is written on every close
    /// when used). OK saves and rereads it.</summary>
    public class frmHistoryFile : Form
    {
        private CheckBox chkEnabled;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnCreate;
        private Label lblStatus;
        private Button btnOK;
        private Button btnCancel;

        public frmHistoryFile()
        {
            InitializeComponent();
            chkEnabled.Checked = HistoryFile.HistoryFileEnabled;
            txtFile.Text = HistoryFile.HistoryFilePath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Call history files (*.txt)|*.txt|All files (*.*)|*.*", FileName = txtFile.Text, OverwritePrompt = false })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) txtFile.Text = dialog.FileName;
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                int calls = HistoryFile.Write(txtFile.Text.Trim());
                lblStatus.Text = calls + (calls == 1 ? " call" : " calls") + " written to " + txtFile.Text.Trim() + ".";
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                lblStatus.Text = "The file could not be written: " + ex.Message;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            HistoryFile.HistoryFileEnabled = chkEnabled.Checked;
            HistoryFile.HistoryFilePath = txtFile.Text.Trim();
            MainWorker.SaveSettings();
            HistoryFile.OpenHistoryFile();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            chkEnabled = new CheckBox();
            txtFile = new TextBox();
            btnBrowse = new Button();
            btnCreate = new Button();
            lblStatus = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            chkEnabled.Location = new Point(12, 12);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(420, 22);
            chkEnabled.Text = "Use the call history file (names fill in, written from the log on close)";
            Controls.Add(new Label { Text = "File:", Location = new Point(12, 44), Size = new Size(420, 18) });
            txtFile.Location = new Point(12, 64);
            txtFile.Name = "txtFile";
            txtFile.Size = new Size(380, 20);
            btnBrowse.Location = new Point(398, 62);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(34, 23);
            btnBrowse.Text = "...";
            btnBrowse.Click += btnBrowse_Click;
            btnCreate.Location = new Point(12, 96);
            btnCreate.Name = "btnCreate";
            btnCreate.Size = new Size(170, 25);
            btnCreate.Text = "Create Now from the Log";
            btnCreate.Click += btnCreate_Click;
            lblStatus.Location = new Point(12, 128);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(420, 36);
            btnOK.Location = new Point(276, 170);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(357, 170);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(444, 207);
            Controls.AddRange(new Control[] { chkEnabled, txtFile, btnBrowse, btnCreate, lblStatus, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmHistoryFile";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Call History File";
            ResumeLayout(false);
        }
    }
}

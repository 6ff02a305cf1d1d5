using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// View > History File: whether the call history file is used, which file, and writing it from
    /// the log now (it is written on every close when used). OK saves and reads the file again.
    /// </summary>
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
            this.chkEnabled = new CheckBox();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnCreate = new Button();
            this.lblStatus = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.chkEnabled.Location = new Point(12, 12);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new Size(420, 22);
            this.chkEnabled.Text = "Use the call history file (names fill in, written from the log on close)";
            this.Controls.Add(new Label { Text = "File:", Location = new Point(12, 44), Size = new Size(420, 18) });
            this.txtFile.Location = new Point(12, 64);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(380, 20);
            this.btnBrowse.Location = new Point(398, 62);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(34, 23);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnCreate.Location = new Point(12, 96);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(170, 25);
            this.btnCreate.Text = "Create Now from the Log";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.lblStatus.Location = new Point(12, 128);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(420, 36);
            this.btnOK.Location = new Point(276, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(357, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(444, 207);
            this.Controls.AddRange(new Control[] { this.chkEnabled, this.txtFile, this.btnBrowse, this.btnCreate, this.lblStatus, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHistoryFile";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Call History File";
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > Super Check Partial: on or off, results on a separate form, the file. OK saves
    /// the settings and reads the file again.
    /// </summary>
    public class frmSuperCPSettings : Form
    {
        private CheckBox chkEnabled;
        private CheckBox chkSeparateForm;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;

        public frmSuperCPSettings()
        {
            InitializeComponent();
            chkEnabled.Checked = SuperCheckPartial.SCPEnabled;
            chkSeparateForm.Checked = SuperCheckPartial.showResultsOnSeperateForm;
            txtFile.Text = SuperCheckPartial.SCPFilePath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Super Check Partial files (*.scp)|*.scp|All files (*.*)|*.*", FileName = txtFile.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) txtFile.Text = dialog.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SuperCheckPartial.SCPEnabled = chkEnabled.Checked;
            SuperCheckPartial.showResultsOnSeperateForm = chkSeparateForm.Checked;
            SuperCheckPartial.SCPFilePath = txtFile.Text.Trim();
            MainWorker.SaveSettings();
            SuperCheckPartial.OpenSCPFile();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.chkEnabled = new CheckBox();
            this.chkSeparateForm = new CheckBox();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.chkEnabled.Location = new Point(12, 12);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new Size(420, 22);
            this.chkEnabled.Text = "List the partial matches as the call is typed (two or more characters)";
            this.chkSeparateForm.Location = new Point(12, 40);
            this.chkSeparateForm.Name = "chkSeparateForm";
            this.chkSeparateForm.Size = new Size(420, 22);
            this.chkSeparateForm.Text = "Show the results on a separate form";
            this.Controls.Add(new Label { Text = "File (one call a line, # comments):", Location = new Point(12, 72), Size = new Size(420, 18) });
            this.txtFile.Location = new Point(12, 92);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(380, 20);
            this.btnBrowse.Location = new Point(398, 90);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(34, 23);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOK.Location = new Point(276, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(357, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(444, 165);
            this.Controls.AddRange(new Control[] { this.chkEnabled, this.chkSeparateForm, this.txtFile, this.btnBrowse, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSuperCPSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Super Check Partial";
            this.ResumeLayout(false);
        }
    }
}

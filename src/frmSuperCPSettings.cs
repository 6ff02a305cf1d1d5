using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > Super Check Partial: on/off, separate form, file. OK saves and rereads it.</summary>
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
            chkEnabled = new CheckBox();
            chkSeparateForm = new CheckBox();
            txtFile = new TextBox();
            btnBrowse = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            chkEnabled.Location = new Point(12, 12);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(420, 22);
            chkEnabled.Text = "List the partial matches as the call is typed (two or more characters)";
            chkSeparateForm.Location = new Point(12, 40);
            chkSeparateForm.Name = "chkSeparateForm";
            chkSeparateForm.Size = new Size(420, 22);
            chkSeparateForm.Text = "Show the results on a separate form";
            Controls.Add(new Label { Text = "File (one call a line, # comments):", Location = new Point(12, 72), Size = new Size(420, 18) });
            txtFile.Location = new Point(12, 92);
            txtFile.Name = "txtFile";
            txtFile.Size = new Size(380, 20);
            btnBrowse.Location = new Point(398, 90);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(34, 23);
            btnBrowse.Text = "...";
            btnBrowse.Click += btnBrowse_Click;
            btnOK.Location = new Point(276, 128);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(357, 128);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(444, 165);
            Controls.AddRange(new Control[] { chkEnabled, chkSeparateForm, txtFile, btnBrowse, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSuperCPSettings";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Super Check Partial";
            ResumeLayout(false);
        }
    }
}

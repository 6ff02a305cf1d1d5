using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// View > Third-Party Acknowledgements: the libraries the program uses and their licences.
    /// </summary>
    public class ThirdPartyAcknowledgementsForm : Form
    {
        private static readonly string[][] Libraries =
        {
            new[] { "Newtonsoft.Json 13.0.3", "MIT", "JSON (Ask Juliet)" },
            new[] { "NAudio.Core, NAudio.Wasapi 2.2.1", "MIT", "Sound" },
            new[] { "Mono runtime and class libraries", "MIT", "Runs the program" },
            new[] { "System.Windows.Forms.DataVisualization (Mono)", "MIT", "Charts" },
            new[] { "Mono.Data.Sqlite", "MIT", "Log file storage" },
            new[] { "SQLite", "Public domain", "Log file storage" },
            new[] { "xunit 2.9.3", "Apache-2.0", "Tests only" },
            new[] { "espeak-ng", "GPL-3.0 or later", "Speech stand-in only" },
        };

        private ListView lvLibraries;
        private Button btnClose;

        public ThirdPartyAcknowledgementsForm(Form1 mainForm)
        {
            InitializeComponent();
            foreach (string[] library in Libraries)
            {
                lvLibraries.Items.Add(new ListViewItem(library));
            }
            Show(mainForm);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lvLibraries = new ListView();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lvLibraries.Columns.Add("Library", 280);
            this.lvLibraries.Columns.Add("Licence", 110);
            this.lvLibraries.Columns.Add("Used for", 250);
            this.lvLibraries.FullRowSelect = true;
            this.lvLibraries.Location = new Point(12, 12);
            this.lvLibraries.Name = "lvLibraries";
            this.lvLibraries.Size = new Size(660, 210);
            this.lvLibraries.View = View.Details;
            this.btnClose.Location = new Point(588, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(84, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(684, 272);
            this.Controls.Add(this.lvLibraries);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThirdPartyAcknowledgementsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Third-Party Acknowledgements";
            this.ResumeLayout(false);
        }
    }
}

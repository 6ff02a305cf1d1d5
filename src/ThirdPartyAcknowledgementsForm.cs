using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>View > Third-Party Acknowledgements: the libraries used and their licences.</summary>
    public class ThirdPartyAcknowledgementsForm : Form
    {
        /// <summary>
        /// Each row is library, licence and use, in the order of the three columns made in
        /// InitializeComponent.
        /// </summary>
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
                // The first string becomes the item text, the rest its subitems.
                lvLibraries.Items.Add(new ListViewItem(library));
            }
            Show(mainForm);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CancelButton makes Escape close the form as the Close button does.
        /// </summary>
        private void InitializeComponent()
        {
            lvLibraries = new ListView();
            btnClose = new Button();
            SuspendLayout();
            lvLibraries.Columns.Add("Library", 280);
            lvLibraries.Columns.Add("Licence", 110);
            lvLibraries.Columns.Add("Used for", 250);
            lvLibraries.FullRowSelect = true;
            lvLibraries.Location = new Point(12, 12);
            lvLibraries.Name = "lvLibraries";
            lvLibraries.Size = new Size(660, 210);
            lvLibraries.View = View.Details;
            btnClose.Location = new Point(588, 232);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(84, 28);
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            CancelButton = btnClose;
            ClientSize = new Size(684, 272);
            Controls.Add(lvLibraries);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ThirdPartyAcknowledgementsForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Third-Party Acknowledgements";
            ResumeLayout(false);
        }
    }
}

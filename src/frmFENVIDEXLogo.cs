/*
 * Shows a borderless start-up window with the title and program version; a two-second timer closes
 * it on its first tick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>The start-up logo; closes itself after two seconds.</summary>
    public class frmFENVIDEXLogo : Form
    {
        private Label lblTitle;
        private Label lblVersion;
        private Timer tmrClose;

        public frmFENVIDEXLogo()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Constants.ProgramVersion;
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblVersion = new Label();
            tmrClose = new Timer();
            SuspendLayout();
            lblTitle.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(12, 40);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(576, 80);
            lblTitle.Text = "FENVIDEX's CQ WW DX Contest Log";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblVersion.Font = new Font("Microsoft Sans Serif", 12F);
            lblVersion.ForeColor = Color.White;
            lblVersion.Location = new Point(12, 130);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(576, 30);
            lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            tmrClose.Interval = 2000;
            tmrClose.Enabled = true;
            tmrClose.Tick += tmrClose_Tick;
            BackColor = Color.FromArgb(0, 64, 128);
            ClientSize = new Size(600, 200);
            Controls.Add(lblTitle);
            Controls.Add(lblVersion);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmFENVIDEXLogo";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first keeps a further tick from calling Close again.
            tmrClose.Enabled = false;
            Close();
        }
    }
}

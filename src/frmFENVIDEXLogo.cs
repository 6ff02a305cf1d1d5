using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The start-up logo: the program's title and version, closing itself after two seconds.
    /// </summary>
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
            this.lblTitle = new Label();
            this.lblVersion = new Label();
            this.tmrClose = new Timer();
            this.SuspendLayout();
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(12, 40);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(576, 80);
            this.lblTitle.Text = "FENVIDEX's CQ WW DX Contest Log";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblVersion.Font = new Font("Microsoft Sans Serif", 12F);
            this.lblVersion.ForeColor = Color.White;
            this.lblVersion.Location = new Point(12, 130);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(576, 30);
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.tmrClose.Interval = 2000;
            this.tmrClose.Enabled = true;
            this.tmrClose.Tick += new EventHandler(this.tmrClose_Tick);
            this.BackColor = Color.FromArgb(0, 64, 128);
            this.ClientSize = new Size(600, 200);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmFENVIDEXLogo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            tmrClose.Enabled = false;
            Close();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Super Check Partial's results in their own window; while open,
    /// SuperCheckPartial.currentlyShowingForm is set and Form1's box lists nothing.</summary>
    public class frmSCP : Form
    {
        private readonly TextBox call;
        private RichTextBox rtbPartials;

        public frmSCP(TextBox call)
        {
            this.call = call;
            InitializeComponent();
            // Cleared again only in FormClosed.
            SuperCheckPartial.currentlyShowingForm = true;
            call.TextChanged += call_TextChanged;
            call.Disposed += call_Disposed;
            // Load also fills the results, so the call already typed is shown before any change to
            // it.
            Load += call_TextChanged;
        }

        private void call_TextChanged(object sender, EventArgs e)
        {
            SuperCheckPartial.Fill(rtbPartials, call.Text);
        }

        /// <summary>Mono does not close owned forms with their owner.</summary>
        private void call_Disposed(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSCP_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooked on close so that the call box no longer calls into this form after it is
            // gone.
            call.TextChanged -= call_TextChanged;
            call.Disposed -= call_Disposed;
            SuperCheckPartial.currentlyShowingForm = false;
        }

        private void InitializeComponent()
        {
            rtbPartials = new RichTextBox();
            SuspendLayout();
            rtbPartials.Dock = DockStyle.Fill;
            rtbPartials.Font = new Font("Microsoft Sans Serif", 11.25F);
            rtbPartials.Name = "rtbPartials";
            rtbPartials.ReadOnly = true;
            rtbPartials.TabStop = false;
            ClientSize = new Size(460, 180);
            Controls.Add(rtbPartials);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "frmSCP";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - 480, Screen.PrimaryScreen.WorkingArea.Bottom - 260);
            Text = "Super Check Partial";
            FormClosed += frmSCP_FormClosed;
            ResumeLayout(false);
        }
    }
}

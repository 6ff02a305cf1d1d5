using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Super Check Partial's results in a window of their own, following each key typed in the
    /// call box. While it is open SuperCheckPartial.currentlyShowingForm is set and Form1's box
    /// lists nothing.
    /// </summary>
    public class frmSCP : Form
    {
        private readonly TextBox call;
        private RichTextBox rtbPartials;

        public frmSCP(TextBox call)
        {
            this.call = call;
            InitializeComponent();
            SuperCheckPartial.currentlyShowingForm = true;
            call.TextChanged += call_TextChanged;
            call.Disposed += call_Disposed;
            SuperCheckPartial.Fill(rtbPartials, call.Text);
        }

        private void call_TextChanged(object sender, EventArgs e)
        {
            SuperCheckPartial.Fill(rtbPartials, call.Text);
        }

        /// <summary>
        /// Closes with the call box's form (Mono does not close owned forms with their owner).
        /// </summary>
        private void call_Disposed(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSCP_FormClosed(object sender, FormClosedEventArgs e)
        {
            call.TextChanged -= call_TextChanged;
            call.Disposed -= call_Disposed;
            SuperCheckPartial.currentlyShowingForm = false;
        }

        private void InitializeComponent()
        {
            this.rtbPartials = new RichTextBox();
            this.SuspendLayout();
            this.rtbPartials.Dock = DockStyle.Fill;
            this.rtbPartials.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.rtbPartials.Name = "rtbPartials";
            this.rtbPartials.ReadOnly = true;
            this.rtbPartials.TabStop = false;
            this.ClientSize = new Size(460, 180);
            this.Controls.Add(this.rtbPartials);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "frmSCP";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - 480, Screen.PrimaryScreen.WorkingArea.Bottom - 260);
            this.Text = "Super Check Partial";
            this.FormClosed += new FormClosedEventHandler(this.frmSCP_FormClosed);
            this.ResumeLayout(false);
        }
    }
}

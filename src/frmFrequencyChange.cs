using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Ctrl+F: a frequency typed in kHz and Enter send the rig there; the focus goes back to the
    /// call box.
    /// </summary>
    public class frmFrequencyChange : Form
    {
        private readonly TextBox call;
        private TextBox txtFrequency;
        private Label lblPrompt;

        public frmFrequencyChange(TextBox call)
        {
            this.call = call;
            InitializeComponent();
        }

        /// <summary>
        /// Puts the focus in the frequency box, ready for a new frequency.
        /// </summary>
        public void FocusFrequency()
        {
            Activate();
            txtFrequency.Focus();
            txtFrequency.SelectAll();
        }

        private void txtFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)13) return;
            e.Handled = true;
            double kHz;
            if (!double.TryParse(txtFrequency.Text, out kHz) || kHz <= 0) return;
            lblPrompt.Text = RigInterface.PollingRig ? "Frequency (kHz), Enter:" : "No rig is polled.";
            RigInterface.ChangeFrequency(kHz / 1000, true, false);
            txtFrequency.Text = "";
            call.FindForm().Activate();
            call.Focus();
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.txtFrequency = new TextBox();
            this.SuspendLayout();
            this.lblPrompt.Location = new Point(8, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new Size(150, 20);
            this.lblPrompt.Text = "Frequency (kHz), Enter:";
            this.txtFrequency.Font = new Font("Microsoft Sans Serif", 12F);
            this.txtFrequency.Location = new Point(160, 6);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new Size(110, 26);
            this.txtFrequency.KeyPress += new KeyPressEventHandler(this.txtFrequency_KeyPress);
            this.ClientSize = new Size(280, 40);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtFrequency);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmFrequencyChange";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Frequency Change";
            this.ResumeLayout(false);
        }
    }
}

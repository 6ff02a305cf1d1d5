/*
 * A small tool window that reads a frequency in kHz and, on Enter, passes it in MHz to the rig
 * interface. It then clears the box and returns focus to the call box given to the constructor.
 * FocusFrequency brings the window forward with the text selected, ready to be typed over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Ctrl+F: kHz and Enter tune the rig; the focus goes back to the call box.</summary>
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

        public void FocusFrequency()
        {
            Activate();
            txtFrequency.Focus();
            txtFrequency.SelectAll();
        }

        private void txtFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key other than Enter goes through to the box; Enter is marked handled and never
            // inserted.
            if (e.KeyChar != (char)13) return;
            e.Handled = true;
            double kHz;
            // Input that is not a number, or is zero or less, leaves the text and focus as they
            // are.
            if (!double.TryParse(txtFrequency.Text, out kHz) || kHz <= 0) return;
            lblPrompt.Text = RigInterface.PollingRig ? "Frequency (kHz), Enter:" : "No rig is polled.";
            // Dividing by 1000 converts kHz to MHz, e.g. 14025 becomes 14.025.
            RigInterface.ChangeFrequency(kHz / 1000, true, false);
            txtFrequency.Text = "";
            call.FindForm().Activate();
            call.Focus();
        }

        private void InitializeComponent()
        {
            lblPrompt = new Label();
            txtFrequency = new TextBox();
            SuspendLayout();
            lblPrompt.Location = new Point(8, 10);
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Size = new Size(150, 20);
            lblPrompt.Text = "Frequency (kHz), Enter:";
            txtFrequency.Font = new Font("Microsoft Sans Serif", 12F);
            txtFrequency.Location = new Point(160, 6);
            txtFrequency.Name = "txtFrequency";
            txtFrequency.Size = new Size(110, 26);
            txtFrequency.KeyPress += txtFrequency_KeyPress;
            ClientSize = new Size(280, 40);
            Controls.Add(lblPrompt);
            Controls.Add(txtFrequency);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmFrequencyChange";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Frequency Change";
            ResumeLayout(false);
        }
    }
}

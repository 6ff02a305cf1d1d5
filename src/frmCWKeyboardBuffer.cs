/*
 * A small tool window that keys each character as it is typed. Every printable key is sent through
 * CW.SendBuffer with the shared status label, and Esc halts the keyer instead.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Keyboard CW: each character is keyed as typed; Esc stops.</summary>
    public class frmCWKeyboardBuffer : Form
    {
        private readonly Label smallDialogue;
        private TextBox txtBuffer;

        public frmCWKeyboardBuffer(Label smallDialogue)
        {
            this.smallDialogue = smallDialogue;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            txtBuffer = new TextBox { Name = "txtBuffer", Multiline = true, CharacterCasing = CharacterCasing.Upper, Location = new Point(4, 4), Size = new Size(392, 72) };
            txtBuffer.KeyPress += txtBuffer_KeyPress;
            Controls.Add(txtBuffer);
            ClientSize = new Size(400, 80);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Keyboard CW (Esc stops)";
        }

        private void txtBuffer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is Esc. Marking it handled keeps the text box from acting on the key.
            if (e.KeyChar == (char)27)
            {
                CW.StopSendingNow();
                e.Handled = true;
            }
            else if (e.KeyChar >= ' ')
            {
                // Enter, Backspace and other characters below space are never sent.
                CW.SendBuffer(e.KeyChar.ToString(), smallDialogue);
            }
        }
    }
}

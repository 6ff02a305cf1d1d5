/*
 * Builds a modal text prompt in code and returns the button that closed it, with the typed text
 * coming back through value. The prompt is measured with word wrap at 560 pixels, and every
 * control below it is placed from that height.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    static class InputBox
    {
        /// <summary>OK puts the text into value, Cancel leaves it empty.</summary>
        public static DialogResult Display(string title, string prompt, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = prompt;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // For example, a prompt measuring 13 px high gives labelHeight 21, the text box at 45,
            // the buttons at 81 and a client height of 119.
            int labelHeight = TextRenderer.MeasureText(prompt, label.Font, new Size(560, 0), TextFormatFlags.WordBreak).Height + 8;
            label.SetBounds(12, 12, 560, labelHeight);
            int top = labelHeight + 24;
            textBox.SetBounds(12, top, 560, 20);
            buttonOk.SetBounds(416, top + 36, 75, 26);
            buttonCancel.SetBounds(497, top + 36, 75, 26);

            form.ClientSize = new Size(584, top + 74);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter presses OK and Esc presses Cancel, and each button's DialogResult closes the
            // dialog.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            // Any other close, the title-bar X included, gives Cancel and so an empty value.
            value = dialogResult == DialogResult.OK ? textBox.Text : "";
            return dialogResult;
        }
    }
}

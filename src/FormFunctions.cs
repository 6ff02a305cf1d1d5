/*
 * Lets worker threads read and set form controls by running each access on the form's thread
 * through a synchronous Invoke, so read helpers can return what their lambda captured. The
 * entry-box clearing, focus and key-press helpers touch controls directly on the calling thread.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Control helpers callable from any thread: each runs on the form's thread.</summary>
    static class FormFunctions
    {
        private static void OnFormThread(Form f, Action action)
        {
            if (f.InvokeRequired)
            {
                // Invoke waits until the action has run on the form's thread, which the read
                // helpers below rely on.
                f.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>Callers pass 0 and true: the text replaces the control's.</summary>
        public static void SetTextToControl(Form f, Control c, string text, int position, bool replace)
        {
            OnFormThread(f, () => c.Text = text);
        }

        public static void SetControlVisibility(Form f, Control c, bool visible)
        {
            OnFormThread(f, () => c.Visible = visible);
        }

        public static void SetNewControlColor(Form f, Control c, Color foreColor, Color backColor)
        {
            OnFormThread(f, () => { c.ForeColor = foreColor; c.BackColor = backColor; });
        }

        public static void SetMenuItemSafe(Form f, ToolStripMenuItem item, bool check)
        {
            OnFormThread(f, () => item.Checked = check);
        }

        public static void SetTimerEnableSafe(Form f, Timer timer, bool enabled)
        {
            OnFormThread(f, () => timer.Enabled = enabled);
        }

        public static string ReadTextBoxTextSafe(Form f, TextBox box)
        {
            string text = "";
            // The lambda writes the local before Invoke returns, so the value read is current.
            OnFormThread(f, () => text = box.Text);
            return text;
        }

        public static int ReadControlTextLength(Form f, Control c)
        {
            int length = 0;
            OnFormThread(f, () => length = c.Text.Length);
            return length;
        }

        public static void SetAddTextListboxItem(Form f, ListBox listBox, string text)
        {
            OnFormThread(f, () => listBox.Items.Add(text));
        }

        public static void SetClearAllListboxTextItems(Form f, ListBox listBox)
        {
            OnFormThread(f, () => listBox.Items.Clear());
        }

        public static void SetRemoveTextListViewItem(Form f, ListView lv, int index)
        {
            // An index at or past the end is ignored rather than thrown on.
            OnFormThread(f, () => { if (index < lv.Items.Count) lv.Items.RemoveAt(index); });
        }

        public static void ClearAllEntryTextBoxes(Form f)
        {
            // Only the form's direct children are looked at; entry boxes inside panels or group
            // boxes keep their text.
            foreach (Control c in f.Controls)
            {
                // Matches names beginning txtEntry, case-sensitive.
                if (c is TextBox && c.Name.StartsWith("txtEntry"))
                {
                    c.Text = "";
                }
            }
        }

        public static void TabToNextField(object sender, KeyPressEventArgs e)
        {
            Control c = (Control)sender;
            // Moves forward among tab stops, into nested containers, wrapping after the last; the
            // key press itself is not marked handled.
            c.Parent.SelectNextControl(c, true, true, false, true);
        }

        /// <summary>Angle brackets are refused: the network and ADIF records mark fields with them.</summary>
        public static void formGlobalKeypressGeneric(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '<' || e.KeyChar == '>')
            {
                // Handled plus a zero KeyChar keeps the bracket out of the box.
                e.KeyChar = (char)0;
                e.Handled = true;
            }
        }

        public static void Beep()
        {
            SystemSounds.Beep.Play();
        }
    }
}

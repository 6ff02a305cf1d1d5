/*
 * Pushes the colour and font choices held in Variables onto the main form: ColorControls walks
 * every control tree recursively and sorts labels by name into heading bars, value boxes,
 * self-coloured labels and the rest, while text boxes and check boxes get their own sets. Fonts
 * are rebuilt from each control's first-seen font, kept in a weak table, so a new choice replaces
 * rather than compounds the last. The two theme resets write a full colour set into Variables and
 * save the settings at once; nothing is repainted until ColorContestConfigurable runs again.
 */
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Applies Variables' colours and fonts to the main form; the light and dark sets.</summary>
    static class DarkMode
    {
        // Bars with their own background take the label colours; Form1 marks the band header Crimson.
        private static readonly string[] HeadingLabels = { "lblScore", "lblRecentContacts", "labelSectionTop", "label19", "lblDXList", "lbl160", "lbl80", "lbl40", "lbl20", "lbl15", "lbl10" };
        // The white value boxes follow the text boxes.
        private static readonly string[] ValueLabels = { "lblBand", "lblMode", "lblQSO1", "lblQSO2", "lblQSO3", "lblQSO4" };
        // Form1 colours these itself; the zone labels (lblSec*) OtherMultiplierLists does.
        private static readonly string[] OwnColourLabels = { "lblDialogue", "lblNew", "lblNew2" };

        // Fonts as first seen (scaled at load), so repeated changes do not compound.
        private static readonly ConditionalWeakTable<Control, Font> baseFonts = new ConditionalWeakTable<Control, Font>();

        public static void ColorContestConfigurable(Form f, ListView mainList, ListView dxList, bool adjustFonts)
        {
            // The controls first: those inheriting the form's font and colours are seen as designed.
            ColorControls(f, f.Controls, adjustFonts);
            f.BackColor = Variables.FormColor;
            f.ForeColor = Variables.FormForeColor;
            if (adjustFonts)
            {
                // Same scaling rule as labels and text boxes: the form's own first-seen font sets
                // size and style.
                f.Font = ScaledFont(f, Variables.FormFont, Variables.RestoreFormFont);
            }

            mainList.BackColor = Variables.MainListBackcolor;
            mainList.ForeColor = Variables.MainListForecolor;
            dxList.BackColor = Variables.DXListBackcolor;
            dxList.ForeColor = Variables.DXListForecolor;
            if (adjustFonts)
            {
                // The list fonts are assigned as chosen, with no scaling against a reference font.
                mainList.Font = Variables.MainListFont;
                dxList.Font = Variables.DXListFont;
            }
        }

        private static void ColorControls(Form f, Control.ControlCollection controls, bool adjustFonts)
        {
            foreach (Control c in controls)
            {
                if (c is Label)
                {
                    ColorLabel((Label)c);
                    if (adjustFonts) c.Font = ScaledFont(c, Variables.LabelFont, Variables.RestoreLabelFont);
                }
                else if (c is TextBox)
                {
                    // Only the control focused at this moment gets the active colour; later focus
                    // changes are not handled here.
                    c.BackColor = c == f.ActiveControl ? Variables.ActiveTextBoxBackColor : Variables.TextBoxBackColor;
                    c.ForeColor = Variables.TextBoxForeColor;
                    if (adjustFonts) c.Font = ScaledFont(c, Variables.TextBoxFont, Variables.RestoreTextBoxFont);
                }
                else if (c is CheckBox)
                {
                    c.ForeColor = Variables.FormForeColor;
                }
                // Recurses into every control, labels and text boxes included, so labels inside
                // panels and group boxes are reached too.
                ColorControls(f, c.Controls, adjustFonts);
            }
        }

        private static void ColorLabel(Label l)
        {
            // Any label whose name starts with lblSec counts, not just a fixed list.
            if (OwnColourLabels.Contains(l.Name) || l.Name.StartsWith("lblSec"))
            {
                // Keeps its text colour instead of inheriting the form's.
                l.ForeColor = l.ForeColor;
                return;
            }
            if (HeadingLabels.Contains(l.Name))
            {
                // A Crimson background is left alone, so the band header mark survives a theme
                // change.
                if (l.BackColor != Color.Crimson) l.BackColor = Variables.LabelBackColor;
                l.ForeColor = Variables.LabelForeColor;
            }
            else if (ValueLabels.Contains(l.Name))
            {
                // Value labels look like text boxes, not like labels.
                l.BackColor = Variables.TextBoxBackColor;
                l.ForeColor = Variables.TextBoxForeColor;
            }
            else
            {
                l.BackColor = Variables.FormColor;
                l.ForeColor = Variables.FormForeColor;
            }
        }

        /// <summary>The chosen family at the control's size scaled by chosen/reference (Form1_Load's font),
        /// in the control's style unless another was chosen.</summary>
        private static Font ScaledFont(Control c, Font chosen, Font reference)
        {
            // The first call per control stores its current font; later calls return that same
            // font, and the weak key lets a disposed control's entry go.
            Font own = baseFonts.GetValue(c, k => k.Font);
            // A chosen style that differs from the reference's overrides the control's, otherwise
            // a bold label stays bold.
            FontStyle style = chosen.Style == reference.Style ? own.Style : chosen.Style;
            // Example: first-seen 9 pt, chosen 12 pt, reference 8 pt gives 9 * 12 / 8 = 13.5 pt in
            // the chosen family.
            return new Font(chosen.FontFamily, own.Size * chosen.Size / reference.Size, style, own.Unit);
        }

        public static void ResetLightThemeColors()
        {
            SetTheme(SystemColors.Control, SystemColors.ControlText, Color.LightSteelBlue, SystemColors.ControlText,
                SystemColors.Window, SystemColors.WindowText, Color.LightYellow, SystemColors.Window, SystemColors.WindowText,
                Color.Blue, Color.DarkGray, Color.Red);
        }

        public static void ResetDarkThemeColors()
        {
            SetTheme(Color.FromArgb(32, 32, 32), Color.Gainsboro, Color.FromArgb(52, 58, 70), Color.White,
                Color.FromArgb(20, 20, 20), Color.White, Color.FromArgb(0, 70, 100), Color.FromArgb(24, 24, 24), Color.Gainsboro,
                Color.DeepSkyBlue, Color.DimGray, Color.OrangeRed);
        }

        /// <summary>
        /// Both lists take the same back and fore colours; the three multiplier colours are set
        /// here too.
        /// </summary>
        private static void SetTheme(Color form, Color formFore, Color label, Color labelFore, Color textBox, Color textBoxFore,
            Color activeTextBox, Color list, Color listFore, Color worked, Color remaining, Color neededSpot)
        {
            Variables.FormColor = form;
            Variables.FormForeColor = formFore;
            Variables.LabelBackColor = label;
            Variables.LabelForeColor = labelFore;
            Variables.TextBoxBackColor = textBox;
            Variables.TextBoxForeColor = textBoxFore;
            Variables.ActiveTextBoxBackColor = activeTextBox;
            Variables.MainListBackcolor = list;
            Variables.MainListForecolor = listFore;
            Variables.DXListBackcolor = list;
            Variables.DXListForecolor = listFore;
            Variables.MultiplierColorWorked = worked;
            Variables.MultiplierColorRemaining = remaining;
            Variables.MultiplierColorNeededSpot = neededSpot;
            // Saved straight away, so the reset theme persists even before any control is
            // recoloured.
            MainWorker.SaveSettings();
        }

        public static bool VerifyResetMessage(Label dialogue)
        {
            // Only asks and reports the answer in the dialogue label; no colours change here.
            bool reset = MessageBox.Show("Reset all colours to the chosen theme?  Fonts stay as they are.", "Reset Colors", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            dialogue.Text = reset ? "Colors reset to the chosen theme and saved." : "Colors left unchanged.";
            return reset;
        }
    }
}

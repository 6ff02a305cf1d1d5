/*
 * Edits a working copy of the main form's colours and fonts. The constructor copies fourteen
 * colours and five fonts from Variables into arrays indexed by slot. Each button opens a colour or
 * font dialog on one slot, and every pick repaints the nine sample controls. Only OK writes the
 * arrays back to Variables and saves the settings, so Cancel leaves Variables as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > Appearance > Colors: the main form's colours and fonts. OK keeps them in Variables and the settings.</summary>
    public class frmColorSelect : Form
    {
        // Colour slots, in the order of the buttons.
        private const int FormBack = 0, FormFore = 1, LabelBack = 2, LabelFore = 3, TextBack = 4, TextFore = 5, ActiveBack = 6,
            MainBack = 7, MainFore = 8, DXBack = 9, DXFore = 10, Worked = 11, Remaining = 12, Needed = 13;
        // Font slots: form, labels, text boxes, main list, DX list.
        private readonly Color[] colors;
        /// <summary>
        /// Indexed by plain numbers 0 to 4. ShowSamples, the Font buttons and btnOK_Click must all
        /// use that same order.
        /// </summary>
        private readonly Font[] fonts;

        private Label sampleForm;
        private Label sampleLabel;
        private TextBox sampleTextBox;
        private TextBox sampleActive;
        private Label sampleMainList;
        private Label sampleDXList;
        private Label sampleWorked;
        private Label sampleRemaining;
        private Label sampleNeeded;
        private Button btnOK;
        private Button btnCancel;

        public frmColorSelect()
        {
            // Array positions must match the slot constants: Variables.ActiveTextBoxBackColor sits
            // at 6, which is ActiveBack.
            colors = new[] { Variables.FormColor, Variables.FormForeColor, Variables.LabelBackColor, Variables.LabelForeColor,
                Variables.TextBoxBackColor, Variables.TextBoxForeColor, Variables.ActiveTextBoxBackColor,
                Variables.MainListBackcolor, Variables.MainListForecolor, Variables.DXListBackcolor, Variables.DXListForecolor,
                Variables.MultiplierColorWorked, Variables.MultiplierColorRemaining, Variables.MultiplierColorNeededSpot };
            fonts = new[] { Variables.FormFont, Variables.LabelFont, Variables.TextBoxFont, Variables.MainListFont, Variables.DXListFont };
            InitializeComponent();
            // Must follow InitializeComponent, because the sample controls exist only after it.
            ShowSamples();
        }

        private void PickColor(int slot)
        {
            using (ColorDialog dialog = new ColorDialog { Color = colors[slot], FullOpen = true })
            {
                // Cancelling the dialog keeps the slot's previous colour, and the samples are
                // repainted either way.
                if (dialog.ShowDialog(this) == DialogResult.OK) colors[slot] = dialog.Color;
            }
            ShowSamples();
        }

        private void PickFont(int slot)
        {
            using (FontDialog dialog = new FontDialog { Font = fonts[slot] })
            {
                // As with colours, a cancelled font dialog leaves the slot unchanged.
                if (dialog.ShowDialog(this) == DialogResult.OK) fonts[slot] = dialog.Font;
            }
            ShowSamples();
        }

        private void ShowSamples()
        {
            Show(sampleForm, colors[FormBack], colors[FormFore], fonts[0]);
            Show(sampleLabel, colors[LabelBack], colors[LabelFore], fonts[1]);
            Show(sampleTextBox, colors[TextBack], colors[TextFore], fonts[2]);
            // The active-box sample has only its own background; its text colour and font are
            // those of ordinary text boxes.
            Show(sampleActive, colors[ActiveBack], colors[TextFore], fonts[2]);
            Show(sampleMainList, colors[MainBack], colors[MainFore], fonts[3]);
            Show(sampleDXList, colors[DXBack], colors[DXFore], fonts[4]);
            // The multiplier samples draw their colour as text on the form background, in the
            // label font.
            Show(sampleWorked, colors[FormBack], colors[Worked], fonts[1]);
            Show(sampleRemaining, colors[FormBack], colors[Remaining], fonts[1]);
            Show(sampleNeeded, colors[FormBack], colors[Needed], fonts[1]);
        }

        private static void Show(Control sample, Color back, Color fore, Font font)
        {
            sample.BackColor = back;
            sample.ForeColor = fore;
            // Samples use the chosen family and style at a fixed 11 points, so each fits its
            // 30-pixel box while the stored Font keeps its own size. A null font leaves the
            // sample's font unchanged.
            if (font != null) sample.Font = new Font(font.FontFamily, 11F, font.Style);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Variables.FormColor = colors[FormBack];
            Variables.FormForeColor = colors[FormFore];
            Variables.LabelBackColor = colors[LabelBack];
            Variables.LabelForeColor = colors[LabelFore];
            Variables.TextBoxBackColor = colors[TextBack];
            Variables.TextBoxForeColor = colors[TextFore];
            Variables.ActiveTextBoxBackColor = colors[ActiveBack];
            Variables.MainListBackcolor = colors[MainBack];
            Variables.MainListForecolor = colors[MainFore];
            Variables.DXListBackcolor = colors[DXBack];
            Variables.DXListForecolor = colors[DXFore];
            Variables.MultiplierColorWorked = colors[Worked];
            Variables.MultiplierColorRemaining = colors[Remaining];
            Variables.MultiplierColorNeededSpot = colors[Needed];
            Variables.FormFont = fonts[0];
            Variables.LabelFont = fonts[1];
            Variables.TextBoxFont = fonts[2];
            Variables.MainListFont = fonts[3];
            Variables.DXListFont = fonts[4];
            MainWorker.SaveSettings();
            // When the form is shown modally, this closes it and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void AddRow(int row, string title, Control sample)
        {
            // Each row sits 40 pixels below the one before, with the caption at x 12 and the
            // sample at x 480.
            Label caption = new Label { Location = new Point(12, 16 + row * 40), Size = new Size(110, 20), Text = title };
            sample.Location = new Point(480, 10 + row * 40);
            sample.Size = new Size(200, 30);
            Controls.Add(caption);
            Controls.Add(sample);
        }

        private void AddButton(int row, int column, string text, EventHandler click)
        {
            // Button columns start at x 125 and step by 88 pixels, so column 2 begins at x 301.
            Button button = new Button { Location = new Point(125 + column * 88, 10 + row * 40), Size = new Size(84, 28), Text = text };
            button.Click += click;
            Controls.Add(button);
        }

        private void InitializeComponent()
        {
            sampleForm = new Label { Name = "sampleForm", Text = "Form text", TextAlign = ContentAlignment.MiddleLeft };
            sampleLabel = new Label { Name = "sampleLabel", Text = "Label", TextAlign = ContentAlignment.MiddleCenter };
            sampleTextBox = new TextBox { Name = "sampleTextBox", Text = "K1ABC", ReadOnly = true };
            sampleActive = new TextBox { Name = "sampleActive", Text = "Active box", ReadOnly = true };
            sampleMainList = new Label { Name = "sampleMainList", Text = "K1ABC  14025.0  CW", TextAlign = ContentAlignment.MiddleLeft };
            sampleDXList = new Label { Name = "sampleDXList", Text = "DL1XYZ  7012.5  EU", TextAlign = ContentAlignment.MiddleLeft };
            sampleWorked = new Label { Name = "sampleWorked", Text = "05", Location = new Point(480, 250), Size = new Size(60, 30), BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter };
            sampleRemaining = new Label { Name = "sampleRemaining", Text = "14", Location = new Point(550, 250), Size = new Size(60, 30), BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter };
            sampleNeeded = new Label { Name = "sampleNeeded", Text = "DX", Location = new Point(620, 250), Size = new Size(60, 30), BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(504, 300), Size = new Size(84, 28) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(596, 300), Size = new Size(84, 28), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            SuspendLayout();
            AddRow(0, "Form", sampleForm);
            AddButton(0, 0, "Back Color", (s, e) => PickColor(FormBack));
            AddButton(0, 1, "Text Color", (s, e) => PickColor(FormFore));
            AddButton(0, 2, "Font", (s, e) => PickFont(0));
            AddRow(1, "Labels", sampleLabel);
            AddButton(1, 0, "Back Color", (s, e) => PickColor(LabelBack));
            AddButton(1, 1, "Text Color", (s, e) => PickColor(LabelFore));
            AddButton(1, 2, "Font", (s, e) => PickFont(1));
            AddRow(2, "Text boxes", sampleTextBox);
            AddButton(2, 0, "Back Color", (s, e) => PickColor(TextBack));
            AddButton(2, 1, "Text Color", (s, e) => PickColor(TextFore));
            AddButton(2, 2, "Font", (s, e) => PickFont(2));
            AddRow(3, "Active text box", sampleActive);
            AddButton(3, 0, "Back Color", (s, e) => PickColor(ActiveBack));
            AddRow(4, "Main list", sampleMainList);
            AddButton(4, 0, "Back Color", (s, e) => PickColor(MainBack));
            AddButton(4, 1, "Text Color", (s, e) => PickColor(MainFore));
            AddButton(4, 2, "Font", (s, e) => PickFont(3));
            AddRow(5, "DX spot list", sampleDXList);
            AddButton(5, 0, "Back Color", (s, e) => PickColor(DXBack));
            AddButton(5, 1, "Text Color", (s, e) => PickColor(DXFore));
            AddButton(5, 2, "Font", (s, e) => PickFont(4));
            Controls.Add(new Label { Location = new Point(12, 256), Size = new Size(110, 20), Text = "Multipliers" });
            AddButton(6, 0, "Worked", (s, e) => PickColor(Worked));
            AddButton(6, 1, "Remaining", (s, e) => PickColor(Remaining));
            AddButton(6, 2, "Needed Spot", (s, e) => PickColor(Needed));
            Controls.Add(sampleWorked);
            Controls.Add(sampleRemaining);
            Controls.Add(sampleNeeded);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(694, 340);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmColorSelect";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Colors and Fonts";
            ResumeLayout(false);
        }
    }
}

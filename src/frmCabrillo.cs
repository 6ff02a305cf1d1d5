/*
 * Writes a Cabrillo log from a table of header fields. Each row names its control (prefixed
 * "txt"), its tag, its caption and any choices; InitializeComponent turns rows with choices into
 * combo boxes and the rest into text boxes. The constructor fills each control from its kept
 * preference or from a computed default. Write stores every value back, emits one tag line per
 * line of each value, then the claimed score and creator, then one QSO line per record under the
 * QSO list's lock, and saves the text under the call sign.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>File > Write Cabrillo: header fields (kept in the settings) and a Cabrillo 3.0 file for
    /// CQ-WW-CW or CQ-WW-SSB, "&lt;call&gt;.log" in the settings folder.</summary>
    public class frmCabrillo : Form
    {
        // Box, Cabrillo tag, label, choices (none: a text box).
        private static readonly string[][] Header =
        {
            new[] { "Callsign", "CALLSIGN", "Call sign" },
            new[] { "Contest", "CONTEST", "Contest", "CQ-WW-CW", "CQ-WW-SSB" },
            new[] { "Operator", "CATEGORY-OPERATOR", "Operator", "SINGLE-OP", "MULTI-OP", "CHECKLOG" },
            new[] { "Band", "CATEGORY-BAND", "Band", "ALL", "160M", "80M", "40M", "20M", "15M", "10M" },
            new[] { "Power", "CATEGORY-POWER", "Power", "HIGH", "LOW", "QRP" },
            new[] { "Mode", "CATEGORY-MODE", "Mode", "CW", "SSB", "MIXED" },
            new[] { "Assisted", "CATEGORY-ASSISTED", "Assisted", "NON-ASSISTED", "ASSISTED" },
            new[] { "Transmitter", "CATEGORY-TRANSMITTER", "Transmitter", "ONE", "TWO", "LIMITED", "UNLIMITED", "SWL" },
            new[] { "Club", "CLUB", "Club" },
            new[] { "Name", "NAME", "Name" },
            new[] { "Address", "ADDRESS", "Address" },
            new[] { "Email", "EMAIL", "E-mail" },
            new[] { "Soapbox", "SOAPBOX", "Soapbox" },
        };

        private Button btnWrite;
        private Button btnCancel;

        public frmCabrillo()
        {
            InitializeComponent();
            foreach (string[] h in Header)
            {
                // A kept value wins. An empty one falls back to Default, so a field saved blank is
                // refilled the next time the form opens.
                string kept = MainWorker.Settings.GetUserPerferences("Cabrillo" + h[0], "");
                Controls["txt" + h[0]].Text = kept.Length > 0 ? kept : Default(h);
            }
        }

        /// <summary>Own call, Setup's contest and mode, else the first choice.</summary>
        private static string Default(string[] h)
        {
            bool ssb = Variables.ModeForThisContest == "SSB";
            switch (h[0])
            {
                case "Callsign": return Variables.userCall;
                case "Contest": return ssb ? "CQ-WW-SSB" : "CQ-WW-CW";
                case "Mode": return ssb ? "SSB" : "CW";
            }
            // Other rows take their first choice at index 3, so Operator gives SINGLE-OP;
            // text-only rows such as Club give "".
            return h.Length > 3 ? h[3] : "";
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            StringBuilder log = new StringBuilder("START-OF-LOG: 3.0\r\n");
            foreach (string[] h in Header)
            {
                // Controls are found by name, so each row's box must be named "txt" plus its first
                // entry. A combo box's Text is read the same way as a text box's.
                string value = Controls["txt" + h[0]].Text.Trim();
                MainWorker.Settings.UpdateUserPreferences("Cabrillo" + h[0], value);
                // Multi-line boxes give one tag line per line: a two-line Address writes two
                // ADDRESS lines. An empty value writes no line for its tag.
                foreach (string line in value.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    log.Append(h[1] + ": " + line.Trim() + "\r\n");
                }
            }
            // Math.Round rounds halves to even. Invariant culture keeps the score free of group
            // separators.
            log.Append("CLAIMED-SCORE: " + Math.Round(MainWorker.TotalScore).ToString(CultureInfo.InvariantCulture) + "\r\n");
            log.Append("CREATED-BY: " + Constants.FullTitle + "\r\n");
            MainWorker.SaveSettings();
            string call = Controls["txtCallsign"].Text.Trim().ToUpper();
            // Held while the records are read, so code locking the same list cannot change it
            // mid-loop.
            lock (QSOList.QSOlist)
            {
                foreach (VariablesQSORecord r in QSOList.QSOlist)
                {
                    log.Append(QSOLine(r, call) + "\r\n");
                }
            }
            log.Append("END-OF-LOG:\r\n");
            // A call of K1ABC/P gives "K1ABC_P.log" in the settings folder.
            string path = MainWorker.userPathSettings + "\\" + call.Replace("/", "_") + ".log";
            System.IO.File.WriteAllText(path, log.ToString());
            MessageBox.Show("The Cabrillo file was written to:\r\n\r\n" + path, "Cabrillo File Written", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        /// <summary>"QSO: freq mo date time call rst zone call rst zone t": kHz (band edge if none logged),
        /// CW/PH/RY, sent then received, transmitter ID.</summary>
        private static string QSOLine(VariablesQSORecord r, string call)
        {
            double mhz;
            // The frequency is parsed as MHz in the current culture and written in whole kHz:
            // 7.0123 gives 7012. An unparsable or zero value falls back to the band's lower edge.
            string khz = double.TryParse(r.fldFrequency, NumberStyles.Any, CultureInfo.CurrentCulture, out mhz) && mhz > 0
                ? Math.Round(mhz * 1000).ToString(CultureInfo.InvariantCulture)
                : BandEdge(r.fldBand);
            string mode = RigInterface.PH_CWorDig(r.fldMode);
            // Any mode other than CW or DIG is written as PH.
            mode = mode == "CW" ? "CW" : mode == "DIG" ? "RY" : "PH";
            // Fields are padded to fixed widths: frequency right-aligned in 5, calls left-aligned
            // in 13, RST right-aligned in 3, zones in 6. The date's "/" becomes "-" and the time
            // loses its colon, so "12:34" gives "1234".
            return string.Format("QSO: {0,5} {1} {2} {3} {4,-13} {5,3} {6,-6} {7,-13} {8,3} {9,-6} {10}",
                khz, mode, r.fldDateStr.Replace("/", "-"), r.fldTimeOnStr.Replace(":", ""),
                call, r.fldRstS, Zone(Variables.userCQZone), r.fldCall, r.fldRstR, Zone(r.fldCQZone), r.fldTransmitterID);
        }

        private static string Zone(string zone)
        {
            // A one-digit zone gets a leading zero: " 5" gives "05".
            return zone.Trim().PadLeft(2, '0');
        }

        private static string BandEdge(string band)
        {
            // The index into ContestBands picks the matching edge, so both lists must keep the
            // same band order. A band not found is written as given.
            int i = Array.IndexOf(Constants.ContestBands, band);
            return i < 0 ? band : new[] { "1800", "3500", "7000", "14000", "21000", "28000" }[i];
        }

        /// <summary>
        /// Rows stack downward, 27 pixels for a single-line box and 66 for Address and Soapbox. The
        /// buttons and the client height follow the final y.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            int y = 10;
            foreach (string[] h in Header)
            {
                bool multiline = h[0] == "Address" || h[0] == "Soapbox";
                Label label = new Label();
                label.Location = new Point(10, y + 3);
                label.Size = new Size(90, 20);
                label.Text = h[2] + ":";
                Control box;
                if (h.Length > 3)
                {
                    ComboBox combo = new ComboBox();
                    combo.Items.AddRange(h.Skip(3).ToArray());
                    box = combo;
                }
                else
                {
                    TextBox text = new TextBox();
                    text.Multiline = multiline;
                    text.AcceptsReturn = multiline;
                    box = text;
                }
                box.Location = new Point(100, y);
                box.Name = "txt" + h[0];
                box.Size = new Size(320, multiline ? 60 : 21);
                Controls.AddRange(new Control[] { label, box });
                y += multiline ? 66 : 27;
            }
            btnWrite = new Button();
            btnWrite.Location = new Point(264, y + 4);
            btnWrite.Name = "btnWrite";
            btnWrite.Size = new Size(75, 26);
            btnWrite.Text = "Write";
            btnWrite.Click += btnWrite_Click;
            btnCancel = new Button();
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(345, y + 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 26);
            btnCancel.Text = "Cancel";
            Controls.AddRange(new Control[] { btnWrite, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(430, y + 40);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCabrillo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Write Cabrillo File";
            ResumeLayout(false);
        }
    }
}

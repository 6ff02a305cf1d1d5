/*
 * Shows a fixed table of US HF band segments in a details list view, one row per segment string.
 * Each string splits on '|' into eight cells that line up with the eight headers and widths set in
 * InitializeComponent. A licence column holds X, a narrower mode list, or nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>US HF segments (FCC Part 97), 160 to 10 m, by licence class: X for all the segment's
    /// modes, else the modes the class is limited to.</summary>
    public class frmFrequencyPrivileges : Form
    {
        // Band | kHz | modes | Extra | Advanced | General | Technician | Novice
        private static readonly string[] segments =
        {
            "160|1800 - 2000|CW, phone, data|X|X|X||",
            "80|3500 - 3525|CW, data|X||||",
            "80|3525 - 3600|CW, data|X|X|X|CW|CW",
            "80|3600 - 3700|CW, phone|X||||",
            "80|3700 - 3800|CW, phone|X|X|||",
            "80|3800 - 4000|CW, phone|X|X|X||",
            "40|7000 - 7025|CW, data|X||||",
            "40|7025 - 7125|CW, data|X|X|X|CW|CW",
            "40|7125 - 7175|CW, phone|X|X|||",
            "40|7175 - 7300|CW, phone|X|X|X||",
            "30|10100 - 10150|CW, data|X|X|X||",
            "20|14000 - 14025|CW, data|X||||",
            "20|14025 - 14150|CW, data|X|X|X||",
            "20|14150 - 14175|CW, phone|X||||",
            "20|14175 - 14225|CW, phone|X|X|||",
            "20|14225 - 14350|CW, phone|X|X|X||",
            "17|18068 - 18110|CW, data|X|X|X||",
            "17|18110 - 18168|CW, phone|X|X|X||",
            "15|21000 - 21025|CW, data|X||||",
            "15|21025 - 21200|CW, data|X|X|X|CW|CW",
            "15|21200 - 21225|CW, phone|X||||",
            "15|21225 - 21275|CW, phone|X|X|||",
            "15|21275 - 21450|CW, phone|X|X|X||",
            "12|24890 - 24930|CW, data|X|X|X||",
            "12|24930 - 24990|CW, phone|X|X|X||",
            "10|28000 - 28300|CW, data|X|X|X|X|X",
            "10|28300 - 28500|CW, phone|X|X|X|CW, SSB|CW, SSB",
            "10|28500 - 29700|CW, phone|X|X|X||",
        };

        private ListView lvPrivileges;

        public frmFrequencyPrivileges()
        {
            InitializeComponent();
            foreach (string segment in segments)
            {
                // Split keeps empty fields, so every row yields eight cells. For example, "80|3500
                // - 3525|CW, data|X||||" fills Extra with X and leaves the other four classes
                // blank.
                lvPrivileges.Items.Add(new ListViewItem(segment.Split('|')));
            }
        }

        /// <summary>
        /// The fill-docked list is added before the bottom-docked note, so the note takes its strip
        /// first and the list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            lvPrivileges = new ListView();
            Label lblNote = new Label();

            lvPrivileges.Name = "lvPrivileges";
            lvPrivileges.View = View.Details;
            lvPrivileges.FullRowSelect = true;
            lvPrivileges.GridLines = true;
            lvPrivileges.Dock = DockStyle.Fill;
            ListviewManager.SetHeaders(lvPrivileges, new[] { "Band (m)", "kHz", "Modes", "Extra", "Advanced", "General", "Technician", "Novice" }, true);
            ListviewManager.SetHeaderWidths(lvPrivileges, new[] { 65, 110, 110, 50, 70, 60, 80, 70 });

            lblNote.Dock = DockStyle.Bottom;
            lblNote.Height = 22;
            lblNote.Text = "US amateur HF privileges. X: the segment's modes; otherwise the modes the class may use.";

            ClientSize = new Size(640, 470);
            Controls.Add(lvPrivileges);
            Controls.Add(lblNote);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Frequency Privileges";
        }
    }
}

/*
 * Shows a larger copy of the main spot list. The constructor copies the source's columns, with
 * widths scaled by the font-size ratio, and clones its items; CopySpots can be called again to
 * refresh. A click on a spot fills the caller's call, frequency, band and mode boxes, raises
 * DXFiltering's completion event and, when the rig is being polled, tunes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>View > Large DX Spots Form: the spot list in a large window; a click acts as on the
    /// main list's. Closing clears DXFiltering.SeparateDXForm.</summary>
    public class frmDXSpotsLarge : Form
    {
        private readonly ListView spots;
        private readonly TextBox call, frequency, band, mode;
        private ListView lvSpots;

        public frmDXSpotsLarge(ListView spots, TextBox call, TextBox frequency, TextBox date, TextBox timeOn, TextBox band, TextBox mode, TextBox name, TextBox comments, TextBox state, TextBox county, TextBox rstReceived, TextBox rstSent)
        {
            this.spots = spots;
            this.call = call;
            this.frequency = frequency;
            this.band = band;
            this.mode = mode;
            InitializeComponent();
            foreach (ColumnHeader column in spots.Columns)
            {
                // Widths keep their look at the larger font: a 100-pixel column on an 8.25-point
                // list becomes 169 pixels at 14 points.
                lvSpots.Columns.Add(column.Text, (int)(column.Width * lvSpots.Font.Size / spots.Font.Size), column.TextAlign);
            }
            CopySpots();
        }

        public void CopySpots()
        {
            lvSpots.BeginUpdate();
            lvSpots.Items.Clear();
            foreach (ListViewItem item in spots.Items)
            {
                // Items are cloned because a ListViewItem can belong to only one ListView at a
                // time.
                lvSpots.Items.Add((ListViewItem)item.Clone());
            }
            lvSpots.EndUpdate();
        }

        private void lvSpots_Click(object sender, EventArgs e)
        {
            if (lvSpots.SelectedItems.Count == 0) return;
            ListViewItem item = lvSpots.SelectedItems[0];
            double freq;
            // Subitem 2 holds the frequency. A failed parse leaves 0, so the frequency box and the
            // rig are left as they were.
            double.TryParse(item.SubItems[2].Text, out freq);
            string spotMode = RigInterface.DetermineMode(freq, "SSB", false) == "CW" ? "CW" : "SSB";
            Variables.currentBand = BandSectionStateLookup.BandFromFrequency(freq.ToString());
            // On 160 the current mode is kept instead of the one the frequency suggests.
            if (Variables.currentBand == "160") spotMode = Variables.currentMode;
            Variables.currentMode = spotMode;
            call.Text = item.SubItems[1].Text;
            if (freq > 0) frequency.Text = freq.ToString("N5");
            band.Text = Variables.currentBand;
            mode.Text = spotMode;
            DXFiltering.RaiseCompletedClicking();
            if (RigInterface.PollingRig && freq > 0)
            {
                RigInterface.ChangeFrequency(freq, true, false);
            }
        }

        private void InitializeComponent()
        {
            lvSpots = new ListView();
            SuspendLayout();
            lvSpots.Dock = DockStyle.Fill;
            lvSpots.Font = new Font("Microsoft Sans Serif", 14F);
            lvSpots.FullRowSelect = true;
            lvSpots.HideSelection = false;
            lvSpots.Name = "lvSpots";
            lvSpots.View = View.Details;
            lvSpots.Click += lvSpots_Click;
            ClientSize = new Size(1500, 700);
            Controls.Add(lvSpots);
            Name = "frmDXSpotsLarge";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DX Spots";
            FormClosed += new FormClosedEventHandler((s, e) => DXFiltering.SeparateDXForm = null);
            ResumeLayout(false);
        }
    }
}

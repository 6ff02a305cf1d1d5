/*
 * Lists the current band's spots and rebuilds the list once a second only when the spots change.
 * The list and the shown spots keep the same order, so a clicked index finds its spot. A click
 * sets band and mode, fills four main-form boxes, raises DXFiltering.CompletedClicking and, when
 * the rig is polled, tunes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>View > Band Map: the band's spots, refreshed each second. A click fills the main form's
    /// boxes, raises DXFiltering.CompletedClicking, then tunes a polled rig.</summary>
    public class frmBandMap : Form
    {
        private readonly TextBox call, frequency, band, mode;
        private List<DXFiltering.BandMapSpot> shown = new List<DXFiltering.BandMapSpot>();
        private ListBox lstSpots;
        private Timer tmrRefresh;

        public frmBandMap(TextBox call, TextBox frequency, TextBox date, TextBox timeOn, TextBox band, TextBox mode, TextBox name, TextBox comments, TextBox state, TextBox county)
        {
            this.call = call;
            this.frequency = frequency;
            this.band = band;
            this.mode = mode;
            InitializeComponent();
            RefreshSpots();
        }

        private void RefreshSpots()
        {
            List<DXFiltering.BandMapSpot> spots = DXFiltering.CurrentBandSpots();
            Text = "Band Map - " + Variables.currentBand + " m";
            // The title updates on every tick, but the list is rebuilt only when count or
            // membership differ, which keeps the selection steady between changes.
            if (spots.Count == shown.Count && spots.TrueForAll(s => shown.Contains(s))) return;
            // Stored in the same order as the list items, so SelectedIndex indexes shown directly.
            shown = spots;
            lstSpots.BeginUpdate();
            lstSpots.Items.Clear();
            foreach (DXFiltering.BandMapSpot s in spots)
            {
                lstSpots.Items.Add(s.Frequency.ToString("N4").PadLeft(10) + "  " + s.Call.PadRight(12) + s.Utc.ToString("HHmm") + "  " + s.Status);
            }
            lstSpots.EndUpdate();
        }

        private void lstSpots_Click(object sender, EventArgs e)
        {
            if (lstSpots.SelectedIndex < 0) return;
            DXFiltering.BandMapSpot spot = shown[lstSpots.SelectedIndex];
            // Any mode other than CW that DetermineMode reports is treated as SSB.
            string spotMode = RigInterface.DetermineMode(spot.Frequency, "SSB", false) == "CW" ? "CW" : "SSB";
            Variables.currentBand = BandSectionStateLookup.BandFromFrequency(spot.Frequency.ToString("N4"));
            // On 160 m the frequency does not choose the mode; the current mode is kept.
            if (Variables.currentBand == "160") spotMode = Variables.currentMode;
            Variables.currentMode = spotMode;
            call.Text = spot.Call;
            frequency.Text = spot.Frequency.ToString("N5");
            band.Text = Variables.currentBand;
            mode.Text = spotMode;
            // Raised after the boxes and variables are filled, so handlers see the clicked spot.
            DXFiltering.RaiseCompletedClicking();
            if (RigInterface.PollingRig)
            {
                RigInterface.ChangeFrequency(spot.Frequency, true, false);
            }
        }

        private void InitializeComponent()
        {
            lstSpots = new ListBox();
            tmrRefresh = new Timer();
            SuspendLayout();
            lstSpots.Dock = DockStyle.Fill;
            lstSpots.Font = new Font(FontFamily.GenericMonospace, 10F);
            lstSpots.IntegralHeight = false;
            lstSpots.Name = "lstSpots";
            lstSpots.Click += lstSpots_Click;
            tmrRefresh.Interval = 1000;
            tmrRefresh.Tick += new EventHandler((s, e) => RefreshSpots());
            tmrRefresh.Enabled = true;
            ClientSize = new Size(420, 560);
            Controls.Add(lstSpots);
            Name = "frmBandMap";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Band Map";
            FormClosed += new FormClosedEventHandler((s, e) => tmrRefresh.Dispose());
            ResumeLayout(false);
        }
    }
}

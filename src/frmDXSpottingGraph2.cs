/*
 * Counts DX spots by band and by continent and shows both tallies as column charts, refreshed
 * every ten seconds by a timer. The constructor tries to build a Chart with two chart areas,
 * titles and series, all named by the same title strings. If that throws NotImplementedException,
 * the panel paints the columns itself. RefreshCounts is the only path that refills the shared
 * counts arrays from the spot list. It then rebinds the series or invalidates the panel, so both
 * drawing paths show the same numbers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZalleDor
{
    /// <summary>View > DX Spots Summary Graph: spots per band and per continent, redrawn every 10 s.</summary>
    public class frmDXSpottingGraph2 : Form
    {
        /// <summary>
        /// Index 0 is bands and index 1 is continents, the same as in Titles and counts, so
        /// counts[i][k] is the tally for Labels[i][k].
        /// </summary>
        private static readonly string[][] Labels = { Constants.ContestBands, Constants.Continents };
        private static readonly string[] Titles = { "Spots per band (m)", "Spots per continent" };
        private readonly int[][] counts = { new int[Constants.ContestBands.Length], new int[Constants.Continents.Length] };
        private Chart chart;
        private Panel pnlGraph;
        private Timer tmrRefresh;

        public frmDXSpottingGraph2()
        {
            InitializeComponent();
            try
            {
                Chart c = new Chart { Name = "chart", Dock = DockStyle.Fill };
                for (int i = 0; i < 2; i++)
                {
                    c.ChartAreas.Add(new ChartArea(Titles[i]));
                    // The title, area and series all use Titles[i] as their name, and
                    // DockedToChartArea and ChartArea refer to the area by that string, so the
                    // names must match.
                    c.Titles.Add(new Title(Titles[i]) { DockedToChartArea = Titles[i], IsDockedInsideChartArea = false });
                    c.Series.Add(new Series(Titles[i]) { ChartArea = Titles[i], ChartType = SeriesChartType.Column, IsValueShownAsLabel = true });
                }
                pnlGraph.Controls.Add(c);
                // The field is set only after every area and series has been added, so after the
                // exception it stays null and RefreshCounts takes the panel path.
                chart = c;
            }
            catch (NotImplementedException)
            {
                // Mono's Chart takes no chart area or series (and paints none): the panel draws the columns.
                pnlGraph.Paint += new PaintEventHandler(pnlGraph_Paint);
                pnlGraph.Resize += (s, e) => pnlGraph.Invalidate();
            }
            RefreshCounts();
        }

        private void RefreshCounts()
        {
            // Tallies are rebuilt from zero on each refresh, not added to.
            Array.Clear(counts[0], 0, counts[0].Length);
            Array.Clear(counts[1], 0, counts[1].Length);
            foreach (VariablesDXSpotRecord spot in DXSpotsList.DXSpotslist)
            {
                // A band or continent not found in the labels gives -1 from IndexOf, so that spot
                // is left out of that tally.
                int band = Array.IndexOf(Labels[0], BandSectionStateLookup.BandFromFrequency(spot.dxFrequency));
                if (band > -1) counts[0][band]++;
                int continent = Array.IndexOf(Labels[1], spot.dxContinent);
                if (continent > -1) counts[1][continent]++;
            }
            if (chart == null)
            {
                pnlGraph.Invalidate();
                return;
            }
            for (int i = 0; i < 2; i++)
            {
                chart.Series[i].Points.DataBindXY(Labels[i], counts[i]);
            }
        }

        private void pnlGraph_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int half = pnlGraph.Width / 2, top = 30, bottom = pnlGraph.Height - 25;
            for (int i = 0; i < 2; i++)
            {
                // With a half width of 450 and 6 labels, step is (450 - 20) / 6 = 71 pixels. Max
                // is at least 1, so the height division below never divides by zero when every
                // count is 0.
                int left = i * half, step = (half - 20) / Labels[i].Length, max = Math.Max(1, System.Linq.Enumerable.Max(counts[i]));
                g.DrawString(Titles[i], Font, Brushes.Black, left + 10, 5);
                g.DrawLine(Pens.Gray, left + 10, bottom, left + half - 10, bottom);
                for (int k = 0; k < Labels[i].Length; k++)
                {
                    // Heights scale against the largest count: a count of 5 against a max of 10,
                    // with 300 pixels of room, gives 150.
                    int x = left + 10 + k * step, height = (bottom - top - 20) * counts[i][k] / max;
                    g.FillRectangle(i == 0 ? Brushes.SteelBlue : Brushes.DarkOrange, x + step / 5, bottom - height, step * 3 / 5, height);
                    g.DrawString(counts[i][k].ToString(), Font, Brushes.Black, x + step / 5, bottom - height - 18);
                    g.DrawString(Labels[i][k], Font, Brushes.Black, x + step / 5, bottom + 4);
                }
            }
        }

        /// <summary>
        /// The timer starts here, so the first tick comes after 10 s; the constructor's own
        /// RefreshCounts call fills the first view. Closing the form disposes the timer.
        /// </summary>
        private void InitializeComponent()
        {
            pnlGraph = new Panel();
            tmrRefresh = new Timer();
            SuspendLayout();
            pnlGraph.BackColor = Color.White;
            pnlGraph.Dock = DockStyle.Fill;
            pnlGraph.Name = "pnlGraph";
            tmrRefresh.Interval = 10000;
            tmrRefresh.Tick += new EventHandler((s, e) => RefreshCounts());
            tmrRefresh.Enabled = true;
            ClientSize = new Size(900, 400);
            Controls.Add(pnlGraph);
            Font = new Font("Microsoft Sans Serif", 10F);
            Name = "frmDXSpottingGraph2";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DX Spots Summary";
            FormClosed += new FormClosedEventHandler((s, e) => tmrRefresh.Dispose());
            ResumeLayout(false);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZalleDor
{
    /// <summary>
    /// View > DX Spots Summary Graph: the spots in the spot list counted per contest band and per
    /// continent, redrawn every ten seconds.
    /// </summary>
    public class frmDXSpottingGraph2 : Form
    {
        private static readonly string[] Bands = { "160", "80", "40", "20", "15", "10" };
        private static readonly string[] Continents = { "AF", "AS", "EU", "NA", "OC", "SA" };
        private Chart chart;
        private Timer tmrRefresh;

        public frmDXSpottingGraph2()
        {
            InitializeComponent();
            RefreshChart();
        }

        private void RefreshChart()
        {
            int[] perBand = new int[Bands.Length];
            int[] perContinent = new int[Continents.Length];
            foreach (VariablesDXSpotRecord spot in DXSpotsList.DXSpotslist)
            {
                int b = Array.IndexOf(Bands, BandSectionStateLookup.BandFromFrequency(spot.dxFrequency));
                if (b > -1) perBand[b]++;
                int c = Array.IndexOf(Continents, spot.dxContinent);
                if (c > -1) perContinent[c]++;
            }
            chart.Series["Bands"].Points.DataBindXY(Bands, perBand);
            chart.Series["Continents"].Points.DataBindXY(Continents, perContinent);
        }

        private void InitializeComponent()
        {
            this.chart = new Chart();
            this.tmrRefresh = new Timer();
            this.SuspendLayout();
            string[] names = { "Bands", "Continents" };
            string[] titles = { "Spots per band (m)", "Spots per continent" };
            Color[] colors = { Color.SteelBlue, Color.DarkOrange };
            for (int i = 0; i < 2; i++)
            {
                ChartArea area = new ChartArea(names[i]);
                area.AxisX.Interval = 1;
                area.AxisX.MajorGrid.Enabled = false;
                this.chart.ChartAreas.Add(area);
                this.chart.Titles.Add(new Title(titles[i]) { DockedToChartArea = names[i], IsDockedInsideChartArea = false });
                this.chart.Series.Add(new Series(names[i]) { ChartArea = names[i], ChartType = SeriesChartType.Column, Color = colors[i], IsValueShownAsLabel = true });
            }
            this.chart.Dock = DockStyle.Fill;
            this.chart.Name = "chart";
            this.tmrRefresh.Interval = 10000;
            this.tmrRefresh.Tick += new EventHandler((s, e) => RefreshChart());
            this.tmrRefresh.Enabled = true;
            this.ClientSize = new Size(900, 420);
            this.Controls.Add(this.chart);
            this.Name = "frmDXSpottingGraph2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DX Spots Summary";
            this.FormClosed += new FormClosedEventHandler((s, e) => this.tmrRefresh.Dispose());
            this.ResumeLayout(false);
        }
    }
}

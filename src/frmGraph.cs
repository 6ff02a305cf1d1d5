/*
 * Counts logged contacts per UTC hour, from the hour of the first contact through the last, and
 * shows them as columns. Records whose date and time strings do not parse are left out.
 * CountContactsPerHour must run before ShowChart, because the chart points and the paint fallback
 * both read perHour and hourLabels. Where Chart throws NotImplementedException, the panel paints
 * the columns itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZalleDor
{
    /// <summary>Contacts per UTC hour, first contact's hour to the last's, as columns.</summary>
    public class frmGraph : Form
    {
        private Label lblSummary;
        private Panel pnlGraph;
        /// <summary>
        /// Both arrays start empty rather than null, so with no contacts the chart loop and the
        /// paint handler draw nothing.
        /// </summary>
        private int[] perHour = new int[0];
        private string[] hourLabels = new string[0];

        public frmGraph()
        {
            InitializeComponent();
            CountContactsPerHour();
            ShowChart();
        }

        private void CountContactsPerHour()
        {
            List<DateTime> times = new List<DateTime>();
            DateTime time;
            foreach (VariablesQSORecord r in QSOList.QSOlist)
            {
                // The date and time strings are joined and parsed together; a record where either
                // part fails to parse is skipped.
                if (DateTime.TryParse(r.fldDateStr + " " + r.fldTimeOnStr, out time))
                {
                    times.Add(time);
                }
            }
            if (times.Count == 0)
            {
                lblSummary.Text = "No contacts yet.";
                return;
            }
            times.Sort();
            // Rounding the first time down to its hour makes each slot a whole clock hour.
            DateTime first = new DateTime(times[0].Year, times[0].Month, times[0].Day, times[0].Hour, 0, 0);
            // For a first contact at 12:10 and a last at 14:59, first is 12:00, TotalHours is 2.98
            // and truncates to 2, giving 3 slots. A contact at 13:30 lands in slot 1, and spans
            // across midnight work the same way.
            perHour = new int[(int)(times[times.Count - 1] - first).TotalHours + 1];
            foreach (DateTime t in times)
            {
                perHour[(int)(t - first).TotalHours]++;
            }
            // Labels are clock hours, so slots starting at 23:00 read "23z", "00z", "01z".
            hourLabels = Enumerable.Range(0, perHour.Length).Select(h => first.AddHours(h).ToString("HH") + "z").ToArray();
            lblSummary.Text = times.Count + " contacts in " + perHour.Length + (perHour.Length == 1 ? " hour" : " hours") + " from " + first.ToString("yyyy/MM/dd HH:00") + " UTC";
        }

        private void ShowChart()
        {
            try
            {
                Chart chart = new Chart { Name = "chartRate", Dock = DockStyle.Fill };
                chart.ChartAreas.Add(new ChartArea("Rate"));
                Series series = new Series { Name = "Contacts", ChartType = SeriesChartType.Column, ChartArea = "Rate", IsValueShownAsLabel = true };
                for (int hour = 0; hour < perHour.Length; hour++)
                {
                    // X values run from 1, and each point is labelled with its hour.
                    series.Points.Add(new DataPoint(hour + 1, perHour[hour]) { AxisLabel = hourLabels[hour] });
                }
                chart.Series.Add(series);
                pnlGraph.Controls.Add(chart);
            }
            catch (NotImplementedException)
            {
                // Mono's Chart takes no chart area or series (and paints none): the panel draws the columns.
                pnlGraph.Paint += new PaintEventHandler(pnlGraph_Paint);
                pnlGraph.Resize += (s, e) => pnlGraph.Invalidate();
            }
        }

        private void pnlGraph_Paint(object sender, PaintEventArgs e)
        {
            if (perHour.Length == 0) return;
            Rectangle area = new Rectangle(40, 24, pnlGraph.Width - 60, pnlGraph.Height - 54);
            double max = Math.Max(1, perHour.Max());
            // Each hour's slot is capped at 60 pixels wide.
            float width = Math.Min(60, (float)area.Width / perHour.Length);
            // Labels are kept at least 26 pixels apart: a 10-pixel slot gives ceil(2.6) = 3, so
            // every third bar is labelled.
            int labelEvery = (int)Math.Ceiling(26 / width);
            e.Graphics.DrawLine(Pens.Black, area.Left, area.Top, area.Left, area.Bottom);
            e.Graphics.DrawLine(Pens.Black, area.Left, area.Bottom, area.Right, area.Bottom);
            e.Graphics.DrawString(max.ToString(), Font, Brushes.Black, 4, area.Top - 6);
            for (int i = 0; i < perHour.Length; i++)
            {
                // A count of 5 against a max of 10, in an area 300 pixels high, gives a 150-pixel
                // bar.
                float height = (float)(perHour[i] / max * area.Height);
                // The bar fills the middle 70% of its slot, leaving 15% on each side.
                RectangleF bar = new RectangleF(area.Left + i * width + width * 0.15f, area.Bottom - height, width * 0.7f, height);
                e.Graphics.FillRectangle(Brushes.SteelBlue, bar);
                if (i % labelEvery == 0)
                {
                    e.Graphics.DrawString(perHour[i].ToString(), Font, Brushes.Black, bar.Left, bar.Top - 16);
                    e.Graphics.DrawString(hourLabels[i], Font, Brushes.Black, bar.Left, area.Bottom + 4);
                }
            }
        }

        /// <summary>
        /// The fill panel is added before the top-docked summary, so the label takes its strip
        /// first and the panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            lblSummary = new Label();
            pnlGraph = new Panel();

            lblSummary.Name = "lblSummary";
            lblSummary.Dock = DockStyle.Top;
            lblSummary.Height = 24;
            lblSummary.TextAlign = ContentAlignment.MiddleCenter;
            pnlGraph.Name = "pnlGraph";
            pnlGraph.Dock = DockStyle.Fill;
            pnlGraph.BackColor = Color.White;

            ClientSize = new Size(900, 420);
            Controls.Add(pnlGraph);
            Controls.Add(lblSummary);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Contacts per Hour";
        }
    }
}

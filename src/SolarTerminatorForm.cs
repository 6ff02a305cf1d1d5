/*
 * Shows an equirectangular world map with night and twilight shaded for the current UTC time.
 * SunPosition finds the point where the sun is overhead. OnPaint fills the ocean and continent
 * outlines, lays a 30-degree grid, shades a one-degree raster by the sun's altitude at each cell,
 * draws the zero-altitude line, and marks the sun and the station from Variables. A one-minute
 * timer rewrites the status label and invalidates the form so it repaints; closing the form
 * disposes the timer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>View > Gray Line Map: day, night and the gray line for the UTC time, the sun's point and
    /// the station; redrawn each minute.</summary>
    public class SolarTerminatorForm : Form
    {
        // Continents roughly, as longitude/latitude pairs.
        private static readonly double[][] Continents =
        {
            new double[] { -168, 66, -156, 71, -128, 70, -95, 72, -80, 73, -62, 60, -55, 52, -66, 44, -76, 35, -81, 25, -97, 26, -97, 19, -87, 21, -83, 9, -79, 8, -105, 20, -117, 32, -124, 40, -125, 49, -135, 58, -152, 59, -165, 54, -160, 60 },
            new double[] { -73, 78, -60, 82, -30, 83, -20, 70, -43, 60, -53, 66 },
            new double[] { -80, 9, -60, 11, -50, 0, -35, -7, -40, -22, -48, -28, -58, -38, -65, -55, -72, -50, -71, -30, -70, -18, -81, -5 },
            new double[] { -10, 36, -9, 44, -2, 48, 8, 54, 5, 62, 15, 69, 30, 71, 60, 70, 80, 73, 105, 78, 140, 72, 180, 68, 180, 65, 160, 60, 142, 59, 140, 50, 130, 42, 121, 40, 122, 30, 110, 20, 108, 11, 100, 14, 103, 1, 98, 8, 92, 21, 80, 15, 77, 8, 72, 21, 66, 25, 57, 25, 59, 22, 52, 16, 43, 12, 35, 28, 35, 36, 26, 40, 20, 40, 15, 38, 12, 44, 3, 43, 0, 38, -5, 36 },
            new double[] { -17, 21, -10, 30, -6, 36, 10, 37, 20, 31, 32, 31, 35, 28, 43, 12, 51, 12, 40, -3, 40, -15, 35, -25, 20, -35, 18, -30, 12, -17, 13, -6, 9, 4, -8, 4, -17, 15 },
            new double[] { 114, -22, 122, -18, 130, -12, 137, -12, 142, -11, 146, -19, 153, -26, 150, -37, 140, -38, 131, -31, 115, -34 },
            new double[] { -180, -90, -180, -78, -120, -73, -60, -64, 0, -70, 60, -67, 120, -66, 180, -78, 180, -90 },
            new double[] { -5, 50, 2, 52, -2, 57, -5, 58, -6, 55 },
            new double[] { 130, 31, 141, 36, 142, 45, 140, 42 },
        };

        private Timer minuteTimer;
        private Label lblTime;

        public SolarTerminatorForm(Form1 mainForm)
        {
            // Components come first, since UpdateTime writes to lblTime.
            InitializeComponent();
            UpdateTime();
            Show(mainForm);
        }

        /// <summary>Degrees north and east, from the declination and equation of time (NOAA's series).</summary>
        public static void SunPosition(DateTime utc, out double latitude, out double longitude)
        {
            double hours = utc.TimeOfDay.TotalHours;
            // Fractional year in radians: 1 January at 12:00 UTC gives 0.
            double g = 2 * Math.PI / 365 * (utc.DayOfYear - 1 + (hours - 12) / 24);
            double equationOfTime = 229.18 * (0.000075 + 0.001868 * Math.Cos(g) - 0.032077 * Math.Sin(g) - 0.014615 * Math.Cos(2 * g) - 0.040849 * Math.Sin(2 * g));
            double declination = 0.006918 - 0.399912 * Math.Cos(g) + 0.070257 * Math.Sin(g) - 0.006758 * Math.Cos(2 * g) + 0.000907 * Math.Sin(2 * g) - 0.002697 * Math.Cos(3 * g) + 0.00148 * Math.Sin(3 * g);
            // The series gives declination in radians, about ±0.41 at the solstices, which is
            // about ±23.4 degrees.
            latitude = declination * 180 / Math.PI;
            // The sun moves 15 degrees of longitude an hour from Greenwich at 12:00, shifted by
            // the equation of time in minutes: 18:00 UTC with that term at 0 gives 90W.
            longitude = -15 * (hours - 12 + equationOfTime / 60);
            // Near midnight the value falls below -180: 23:59 with +16 minutes gives about -184,
            // which becomes about 176.
            if (longitude < -180) longitude += 360;
        }

        private void UpdateTime()
        {
            double latitude, longitude;
            SunPosition(DateTime.UtcNow, out latitude, out longitude);
            // The label reads like "Sun overhead at 23.4N 45.0W", while the station shows as
            // signed degrees.
            lblTime.Text = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm") + " UTC    Sun overhead at " + Math.Abs(latitude).ToString("0.0") + (latitude >= 0 ? "N " : "S ") + Math.Abs(longitude).ToString("0.0") + (longitude >= 0 ? "E" : "W")
                + "    Station " + Variables.userLatitude.ToString("0.0") + ", " + Variables.userLongitude.ToString("0.0");
            // Invalidate makes OnPaint redraw the shading for the new time.
            Invalidate();
        }

        private void minuteTimer_Tick(object sender, EventArgs e)
        {
            UpdateTime();
        }

        private void SolarTerminatorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposing the timer ends the minute ticks once the form is closed.
            minuteTimer.Dispose();
        }

        private PointF ToPoint(double longitude, double latitude, Rectangle map)
        {
            // Longitude -180 to 180 runs left to right and latitude 90 to -90 top to bottom; on a
            // 720 by 360 map, 0,0 lands at 360,180, two pixels a degree.
            return new PointF((float)(map.Left + (longitude + 180) / 360 * map.Width), (float)(map.Top + (90 - latitude) / 180 * map.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The label is docked at the bottom, so the map uses the client area above it.
            Rectangle map = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height - lblTime.Height);
            g.FillRectangle(Brushes.SteelBlue, map);
            foreach (double[] outline in Continents)
            {
                PointF[] points = new PointF[outline.Length / 2];
                for (int i = 0; i < points.Length; i++) points[i] = ToPoint(outline[2 * i], outline[2 * i + 1], map);
                g.FillPolygon(Brushes.OliveDrab, points);
            }
            using (Pen grid = new Pen(Color.FromArgb(90, Color.White)))
            {
                // Interior lines only: meridians -150 to 150 and parallels -60 to 60.
                for (int lon = -150; lon < 180; lon += 30) g.DrawLine(grid, ToPoint(lon, 90, map), ToPoint(lon, -90, map));
                for (int lat = -60; lat < 90; lat += 30) g.DrawLine(grid, ToPoint(-180, lat, map), ToPoint(180, lat, map));
            }

            double sunLatitude, sunLongitude;
            SunPosition(DateTime.UtcNow, out sunLatitude, out sunLongitude);
            // The terminator divides by tan(declination), so a declination under 0.01 degrees
            // either way is taken as +0.01 to avoid a zero divisor.
            double declination = (Math.Abs(sunLatitude) < 0.01 ? 0.01 : sunLatitude) * Math.PI / 180;
            // One cell a degree: night below -6 degrees sun altitude, gray line (civil twilight) -6 to 0.
            using (Bitmap shade = new Bitmap(360, 180))
            {
                for (int x = 0; x < 360; x++)
                {
                    // Each cell is sampled at its centre: column 0 is longitude -179.5 and row 0
                    // is latitude 89.5.
                    double hourAngle = (x - 179.5 - sunLongitude) * Math.PI / 180;
                    for (int y = 0; y < 180; y++)
                    {
                        double latitude = (89.5 - y) * Math.PI / 180;
                        // Sun altitude from latitude, declination and hour angle; cells at 0 or
                        // above are left transparent, so the day side shows the map unshaded.
                        double altitude = Math.Asin(Math.Sin(latitude) * Math.Sin(declination) + Math.Cos(latitude) * Math.Cos(declination) * Math.Cos(hourAngle)) * 180 / Math.PI;
                        if (altitude < -6) shade.SetPixel(x, y, Color.FromArgb(150, 0, 0, 30));
                        else if (altitude < 0) shade.SetPixel(x, y, Color.FromArgb(90, 40, 40, 40));
                    }
                }
                // Nearest-neighbour scaling keeps each one-degree cell a hard-edged block, two by
                // two pixels at 720 by 360, instead of blurring night into day.
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.DrawImage(shade, map);
            }
            // The terminator (sun altitude 0) by longitude.
            PointF[] line = new PointF[361];
            // 361 points from -180 to 180 inclusive, so the line spans the full width.
            for (int i = 0; i <= 360; i++)
            {
                double hourAngle = (i - 180 - sunLongitude) * Math.PI / 180;
                // Setting altitude to 0 gives tan(latitude) = -cos(hourAngle)/tan(declination); at
                // the sun's own longitude with declination 23.4N this is about -66.6, the edge of
                // the southern polar night.
                line[i] = ToPoint(i - 180, Math.Atan(-Math.Cos(hourAngle) / Math.Tan(declination)) * 180 / Math.PI, map);
            }
            using (Pen terminator = new Pen(Color.LightGray, 2))
            {
                g.DrawLines(terminator, line);
            }

            PointF sun = ToPoint(sunLongitude, sunLatitude, map);
            // A 16-pixel disc centred on the subsolar point.
            g.FillEllipse(Brushes.Yellow, sun.X - 8, sun.Y - 8, 16, 16);
            g.DrawEllipse(Pens.Orange, sun.X - 8, sun.Y - 8, 16, 16);
            PointF station = ToPoint(Variables.userLongitude, Variables.userLatitude, map);
            using (Pen cross = new Pen(Color.Red, 2))
            {
                g.DrawLine(cross, station.X - 6, station.Y, station.X + 6, station.Y);
                g.DrawLine(cross, station.X, station.Y - 6, station.X, station.Y + 6);
            }
            // The call sign is written just right of and below the cross.
            g.DrawString(Variables.userCall, Font, Brushes.White, station.X + 6, station.Y + 2);
        }

        /// <summary>
        /// Builds the 60-second timer, the status label docked at the bottom and a fixed,
        /// double-buffered 720 by 382 window.
        /// </summary>
        private void InitializeComponent()
        {
            minuteTimer = new Timer();
            lblTime = new Label();
            SuspendLayout();
            minuteTimer.Interval = 60000;
            minuteTimer.Enabled = true;
            minuteTimer.Tick += minuteTimer_Tick;
            lblTime.Dock = DockStyle.Bottom;
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(720, 22);
            lblTime.TextAlign = ContentAlignment.MiddleLeft;
            ClientSize = new Size(720, 382);
            Controls.Add(lblTime);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "SolarTerminatorForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Gray Line Map";
            FormClosed += SolarTerminatorForm_FormClosed;
            ResumeLayout(false);
        }
    }
}

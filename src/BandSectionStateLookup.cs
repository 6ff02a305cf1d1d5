/*
 * Maps a frequency in MHz to an amateur band name from a fixed table of band edges;
 * FinalCheckBeforeAdding uses it for records that carry no band.
 */
using System.Globalization;

namespace ZalleDor
{
    static class BandSectionStateLookup
    {
        // Amateur bands in MHz: lower edge, upper edge, band name.
        private static readonly object[,] bands =
        {
            { 1.8, 2.0, "160" }, { 3.5, 4.0, "80" }, { 5.06, 5.45, "60" }, { 7.0, 7.3, "40" },
            { 10.1, 10.15, "30" }, { 14.0, 14.35, "20" }, { 18.068, 18.168, "17" }, { 21.0, 21.45, "15" },
            { 24.89, 24.99, "12" }, { 28.0, 29.7, "10" }, { 50.0, 54.0, "6" }, { 144.0, 148.0, "2" },
            { 222.0, 225.0, "1.25" }, { 420.0, 450.0, "70" }, { 902.0, 928.0, "33" }, { 1240.0, 1300.0, "23" },
            { 2300.0, 2450.0, "13" }, { 3300.0, 3500.0, "9" }, { 5650.0, 5925.0, "6cm" }, { 10000.0, 10500.0, "3" }
        };

        /// <summary>MHz as the callers write it ("14.0250", "1,296.00000" in the culture); "" for no band.</summary>
        public static string BandFromFrequency(string frequency)
        {
            double mhz;
            // Parsed with NumberStyles.Any in the current culture, so "1,296.00000" reads as 1296
            // where "," groups digits. Edges are inclusive and the first match wins: 14.35 gives
            // "20", 14.36 gives "".
            if (!double.TryParse(frequency, NumberStyles.Any, CultureInfo.CurrentCulture, out mhz)) return "";
            for (int i = 0; i < bands.GetLength(0); i++)
            {
                if (mhz >= (double)bands[i, 0] && mhz <= (double)bands[i, 1]) return (string)bands[i, 2];
            }
            return "";
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>The spots that passed the filters (for the band map and jumping), and the filters:
    /// a repeat, or a continent the spotting form does not show.</summary>
    static class DXFiltering
    {
        public delegate void ClickComplete();
        public static event ClickComplete CompletedClicking;

        public static bool JumpToNextDXSpotOnEntry;
        public static frmDXSpotsLarge SeparateDXForm;

        // Frequency in MHz.
        public class BandMapSpot
        {
            public string Call;
            public string Prefix;
            public double Frequency;
            public DateTime Utc;
            public string Status;
        }

        public static readonly List<BandMapSpot> BandMapSpots = new List<BandMapSpot>();

        // A repeat within this many minutes is dropped; the band map keeps spots this long.
        private const int RepeatMinutes = 5;
        private const int BandMapMinutes = 60;
        private static double lastJumpFrequency;

        /// <summary>A SHOW/DX line ("14025.0 DL1ABC 6-Jan-2025 1234Z CQ <W1AW>") as a "DX de" line; others unchanged.</summary>
        public static string ConvertShowDXToDX(string line)
        {
            Match m = Regex.Match(line, @"^\s*(\d+\.?\d*)\s+(\S+)\s+\d{1,2}-\w{3}-\d{4}\s+(\d{4}Z)\s?(.*?)\s*<([^>]*)>\s*$");
            if (!m.Success) return line;
            return DXLine(m.Groups[5].Value, m.Groups[1].Value, m.Groups[2].Value, m.Groups[4].Value, m.Groups[3].Value);
        }

        /// <summary>The cluster's columns: frequency (kHz) ends at 23, call at 26, comment 39, HHMMZ 70.</summary>
        public static string DXLine(string spotter, string frequency, string call, string comment, string time)
        {
            string line = ("DX de " + spotter + ":").PadRight(24 - frequency.Length) + frequency;
            line = (line.PadRight(26) + call).PadRight(39);
            return line + (comment.Length > 30 ? comment.Substring(0, 30) : comment).PadRight(31) + time;
        }

        /// <summary>Repeat: the same call within 1 kHz of a spot kept in the last few minutes.</summary>
        public static bool PassFilter(DateTime utc, string call, string frequency, string qth, string status, string comments, string from, string prefix, string time, string continent, string bearing, string distance, string cqZone, string ituZone, string extra1, string extra2)
        {
            clsTelnet t = MainWorker.telnetWorker;
            if ((continent == "AF" && !t.DisplayAF()) || (continent == "AS" && !t.DisplayAS()) || (continent == "EU" && !t.DisplayEU())
                || (continent == "NA" && !t.DisplayNA()) || (continent == "OC" && !t.DisplayOC()) || (continent == "SA" && !t.DisplaySA()))
            {
                return false;
            }
            double mhz = Mhz(frequency);
            lock (BandMapSpots)
            {
                return !BandMapSpots.Exists(s => s.Call == call && Math.Abs(s.Frequency - mhz) <= 0.0011 && (utc - s.Utc).TotalMinutes < RepeatMinutes);
            }
        }

        /// <summary>Replaces the call's spot within 1 kHz; drops spots older than an hour.</summary>
        public static void AddDXSpotToArray(string call, string prefix, string frequency, DateTime utc, string status, string extra1, string extra2, string extra3, string extra4)
        {
            double mhz = Mhz(frequency);
            lock (BandMapSpots)
            {
                BandMapSpots.RemoveAll(s => (s.Call == call && Math.Abs(s.Frequency - mhz) <= 0.0011) || (utc - s.Utc).TotalMinutes > BandMapMinutes);
                BandMapSpots.Add(new BandMapSpot { Call = call, Prefix = prefix, Frequency = mhz, Utc = utc, Status = status });
            }
        }

        /// <summary>Within 1 kHz of frequency (MHz; 0: all the call's spots), from band map and list.</summary>
        public static void RemoveSpotFromList(string call, double frequency)
        {
            call = call.Trim().ToUpper();
            Predicate<double> near = f => frequency <= 0 || Math.Abs(f - frequency) <= 0.0011;
            lock (BandMapSpots)
            {
                BandMapSpots.RemoveAll(s => s.Call == call && near(s.Frequency));
            }
            DXSpotsList.DXSpotslist.RemoveAll(s => s.dxCall == call && near(Mhz(s.dxFrequency)));
        }

        /// <summary>Lowest frequency first.</summary>
        public static List<BandMapSpot> CurrentBandSpots()
        {
            lock (BandMapSpots)
            {
                List<BandMapSpot> spots = BandMapSpots.FindAll(s => BandSectionStateLookup.BandFromFrequency(s.Frequency.ToString("N4")) == Variables.currentBand);
                spots.Sort((a, b) => a.Frequency.CompareTo(b.Frequency));
                return spots;
            }
        }

        /// <summary>From "from", else the frequency box, the rig or the last spot jumped to; tunes a polled
        /// rig; past the top spot it wraps to the bottom.</summary>
        public static void JumpToNextSpot(Form f, TextBox call, TextBox frequency, double from = 0)
        {
            if (from <= 0 && !double.TryParse(frequency.Text, out from) && !(RigInterface.PollingRig && double.TryParse(RigInterface.strFrequency, out from)))
            {
                from = lastJumpFrequency;
            }
            List<BandMapSpot> spots = CurrentBandSpots();
            if (spots.Count == 0) return;
            BandMapSpot next = spots.Find(s => s.Frequency > from + 0.0001) ?? spots[0];
            lastJumpFrequency = next.Frequency;
            call.Text = next.Call;
            call.SelectionStart = call.TextLength;
            frequency.Text = next.Frequency.ToString("N5");
            if (RigInterface.PollingRig)
            {
                RigInterface.ChangeFrequency(next.Frequency, true, false);
            }
        }

        /// <summary>Raised by the band map and the large spots form after a click filled the boxes.</summary>
        public static void RaiseCompletedClicking()
        {
            if (CompletedClicking != null) CompletedClicking();
        }

        private static double Mhz(string frequency)
        {
            double mhz;
            return double.TryParse(frequency, NumberStyles.Any, CultureInfo.CurrentCulture, out mhz) ? mhz : 0;
        }
    }
}

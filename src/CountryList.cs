using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZalleDor
{
    /// <summary>AD1C's cty.dat as parallel arrays: one slot per prefix or exact call ("=CALL", kept
    /// with its "="). Zones as two-digit text; degrees North and East positive.</summary>
    static class CountryList
    {
        public static string[] countryName = new string[0];
        public static string[] countryPrefix = new string[0];
        public static string[] countryContinent = new string[0];
        public static string[] countryITUZone = new string[0];
        public static string[] countryCQZone = new string[0];
        public static double[] countryLatitude = new double[0];
        public static double[] countryLongitude = new double[0];
        public static int countryCounter;
        public static string[] countryNameUnique = new string[0];
        public static int countryCounterUnique;

        // Say how a station operates, not where: they do not change the country.
        private static readonly string[] operatingSuffixes = { "P", "M", "MM", "AM", "QRP", "A", "R", "B", "LH", "J" };

        /// <summary>A missing file leaves the arrays empty.</summary>
        public static void OpenCountryFile(string path)
        {
            List<string> name = new List<string>(), prefix = new List<string>(), continent = new List<string>();
            List<string> itu = new List<string>(), cq = new List<string>();
            List<double> latitude = new List<double>(), longitude = new List<double>();
            if (File.Exists(path))
            {
                // An entity: a header line of colon-separated fields, then its prefixes comma-separated up to ";".
                string[] entities = File.ReadAllText(path).Split(';');
                foreach (string entity in entities)
                {
                    string[] fields = entity.Split(':');
                    if (fields.Length < 9) continue;
                    string entityName = fields[0].Trim();
                    foreach (string item in fields[8].Split(','))
                    {
                        string alias = Regex.Replace(item, @"\s", "");
                        if (alias.Length == 0) continue;
                        // Overrides: (CQ zone) [ITU zone] <lat/long> {continent} ~UTC offset~
                        string cqZone = fields[1], ituZone = fields[2], cont = fields[3].Trim(), lat = fields[4], lon = fields[5];
                        if (alias.IndexOfAny("([<{~".ToCharArray()) > -1)
                        {
                            cqZone = Override(alias, @"\((\d+)\)", 1, cqZone);
                            ituZone = Override(alias, @"\[(\d+)\]", 1, ituZone);
                            cont = Override(alias, @"\{(\w+)\}", 1, cont);
                            lat = Override(alias, @"<([-\d.]+)/([-\d.]+)>", 1, lat);
                            lon = Override(alias, @"<([-\d.]+)/([-\d.]+)>", 2, lon);
                            alias = Regex.Replace(alias, @"\(.*?\)|\[.*?\]|<.*?>|\{.*?\}|~.*?~", "");
                        }
                        name.Add(entityName);
                        prefix.Add(alias);
                        cq.Add(Zone(cqZone));
                        itu.Add(Zone(ituZone));
                        continent.Add(cont);
                        latitude.Add(Number(lat));
                        // The file gives West longitude as positive.
                        longitude.Add(-Number(lon));
                    }
                }
            }
            countryName = name.ToArray();
            countryPrefix = prefix.ToArray();
            countryContinent = continent.ToArray();
            countryITUZone = itu.ToArray();
            countryCQZone = cq.ToArray();
            countryLatitude = latitude.ToArray();
            countryLongitude = longitude.ToArray();
            countryCounter = countryName.Length;
            countryNameUnique = countryName.Distinct().OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();
            countryCounterUnique = countryNameUnique.Length;
        }

        private static string Override(string alias, string pattern, int group, string value)
        {
            Match match = Regex.Match(alias, pattern);
            return match.Success ? match.Groups[group].Value : value;
        }

        private static string Zone(string text)
        {
            return int.Parse(text.Trim()).ToString("00");
        }

        private static double Number(string text)
        {
            return double.Parse(text.Trim(), CultureInfo.InvariantCulture);
        }

        /// <summary>The exact call first, else the longest prefix the call (see LookupCall) starts with.
        /// found 1 and index the slot on a match; count: slots that matched.</summary>
        public static void CountryLookup(string call, string[] prefixes, int counter, ref int index, ref int count, ref byte found)
        {
            found = 0;
            count = 0;
            call = call.Trim().ToUpper();
            if (call.Length == 0) return;
            string exact = "=" + call;
            string key = LookupCall(call);
            int longest = 0;
            for (int i = 0; i < counter; i++)
            {
                string prefix = prefixes[i];
                if (prefix == exact)
                {
                    index = i;
                    count = 1;
                    found = 1;
                    return;
                }
                if (prefix.Length > 0 && prefix[0] != '=' && key.StartsWith(prefix, StringComparison.Ordinal))
                {
                    count++;
                    if (prefix.Length > longest)
                    {
                        longest = prefix.Length;
                        index = i;
                        found = 1;
                    }
                }
            }
        }

        /// <summary>Plain call: up to its last digit (DL1ABC: DL1); portable: the country part (F/K1ABC: F,
        /// K1ABC/4: K4, K1ABC/P: K1).</summary>
        public static string DeterminePrefix(string call)
        {
            string key = LookupCall(call);
            int lastDigit = key.LastIndexOfAny("0123456789".ToCharArray());
            return lastDigit > 0 ? key.Substring(0, lastDigit + 1) : key;
        }

        /// <summary>Portable calls: an operating suffix (/P, /MM, ...) is dropped, a single digit replaces
        /// the call's (K1ABC/4: K4ABC), else the shorter part is the country (F/K1ABC, K1ABC/F: F).</summary>
        private static string LookupCall(string call)
        {
            List<string> parts = call.Trim().ToUpper().Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string digit = "";
            for (int i = parts.Count - 1; i > 0; i--)
            {
                if (operatingSuffixes.Contains(parts[i]))
                {
                    parts.RemoveAt(i);
                }
                else if (parts[i].Length == 1 && char.IsDigit(parts[i][0]))
                {
                    digit = parts[i];
                    parts.RemoveAt(i);
                }
            }
            if (parts.Count == 0) return "";
            if (parts.Count > 1)
            {
                return parts[0].Length <= parts[1].Length ? parts[0] : parts[1];
            }
            string main = parts[0];
            if (digit.Length > 0)
            {
                int lastDigit = main.LastIndexOfAny("0123456789".ToCharArray());
                main = lastDigit > -1 ? main.Substring(0, lastDigit) + digit + main.Substring(lastDigit + 1) : main + digit;
            }
            return main;
        }
    }
}

/*
 * Converts between log records and ADIF text. Import parses the whole file with ReadADIF into one
 * uppercase-name dictionary per <EOR>, builds each record with RecordFromADIF and hands it to
 * MainWorker.AddRecord. Export copies QSOList under its lock and writes each record's standard
 * fields from Tags through ToADIF. It then adds an AppPrefix field for every record field that no
 * tag carries, or whose value FromADIF(ToADIF(value)) does not give back, and ends with
 * STATION_CALLSIGN and <EOR>. ToADIF and FromADIF must therefore stay inverse for any value meant
 * to travel only in a standard field.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    static class ADIF
    {
        /// <summary>Call trimmed, capitals; a missing band from the frequency.</summary>
        public static void FinalCheckBeforeAdding(ref VariablesQSORecord record)
        {
            record.fldCall = record.fldCall.Trim().ToUpper();
            if (record.fldBand.Length == 0)
            {
                // The band is derived only when none was given, e.g. frequency "14.0250" gives
                // "20"; an unparsable or out-of-band frequency leaves it empty.
                record.fldBand = BandSectionStateLookup.BandFromFrequency(record.fldFrequency);
            }
        }

        /// <summary>Fields with no column are ignored; this program's APP_ fields bring back what the
        /// standard ones cannot hold.</summary>
        public static void ImportADIFFile(string path, ProgressBar progress, Label status)
        {
            System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> records = ReadADIF(System.IO.File.ReadAllText(path));
            progress.Maximum = records.Count + 1;
            progress.Value = 0;
            progress.Visible = true;
            foreach (System.Collections.Generic.Dictionary<string, string> fields in records)
            {
                MainWorker.AddRecord(RecordFromADIF(fields), 0);
                progress.Value++;
            }
            progress.Visible = false;
        }

        /// <summary>The log as in QSOList, ADIF 3 with a header.</summary>
        public static void ExportADIFFile(string path, ProgressBar progress, bool wholeLog, bool unused)
        {
            System.Text.StringBuilder adif = new System.Text.StringBuilder();
            adif.Append(Constants.FullTitle + " ADIF export\r\n");
            adif.Append(Field("ADIF_VER", "3.1.4") + Field("CREATED_TIMESTAMP", System.DateTime.UtcNow.ToString("yyyyMMdd HHmmss")));
            adif.Append(Field("PROGRAMID", "FENVIDEX") + Field("PROGRAMVERSION", Constants.ProgramVersion) + "<EOH>\r\n");
            System.Collections.Generic.List<VariablesQSORecord> records;
            lock (QSOList.QSOlist)
            {
                // A copy taken under the list's lock lets the loop run without holding it while
                // other threads add records.
                records = new System.Collections.Generic.List<VariablesQSORecord>(QSOList.QSOlist);
            }
            progress.Maximum = records.Count + 1;
            progress.Value = 0;
            progress.Visible = true;
            foreach (VariablesQSORecord record in records)
            {
                foreach (string[] tag in Tags)
                {
                    string value = Value(record, tag[1]);
                    // Find returns the first Tags entry for this record field, so the reference
                    // test writes only that tag: fldSerialNoR goes out as SRX, never also as
                    // SRX_STRING.
                    if (value.Length > 0 && System.Array.Find(Tags, t => t[1] == tag[1]) == tag)
                    {
                        adif.Append(Field(tag[0], ToADIF(tag[0], value)));
                    }
                }
                foreach (System.Reflection.FieldInfo field in RecordFields)
                {
                    string value = Value(record, field.Name);
                    string[] tag = System.Array.Find(Tags, t => t[1] == field.Name);
                    // A field goes out under AppPrefix when no tag maps it or its standard form
                    // loses information. Mode "PH" becomes "SSB", and FromADIF has no MODE case,
                    // so "SSB" differs from "PH" and an AppPrefix MODE field carries "PH". Band
                    // "20" becomes "20M" and comes back as "20", so nothing extra is written.
                    if (value.Length > 0 && (tag == null || FromADIF(tag[0], ToADIF(tag[0], value)) != value))
                    {
                        // The name drops the first three characters and uppercases the rest, so
                        // fldModeContest becomes AppPrefix + "MODECONTEST"; RecordFromADIF builds
                        // the same name to read it back.
                        adif.Append(Field(AppPrefix + field.Name.Substring(3).ToUpperInvariant(), value));
                    }
                }
                if (Variables.userCall.Length > 0)
                {
                    // STATION_CALLSIGN is not in Tags, so import does not read it back.
                    adif.Append(Field("STATION_CALLSIGN", Variables.userCall));
                }
                adif.Append("<EOR>\r\n");
                progress.Value++;
            }
            System.IO.File.WriteAllText(path, adif.ToString());
            progress.Visible = false;
        }

        private const string AppPrefix = "APP_FENVIDEX_";

        // ADIF fields and the record fields they fill. Export writes a field's first tag; the others go as
        // APP_FENVIDEX_<name>, as does a value a standard field does not give back (mode "PH": SSB + APP_FENVIDEX_MODE).
        private static readonly string[][] Tags =
        {
            new[] { "CALL", "fldCall" }, new[] { "BAND", "fldBand" }, new[] { "MODE", "fldMode" }, new[] { "FREQ", "fldFrequency" },
            new[] { "QSO_DATE", "fldDateStr" }, new[] { "TIME_ON", "fldTimeOnStr" }, new[] { "TIME_OFF", "fldTimeOffStr" },
            new[] { "RST_RCVD", "fldRstR" }, new[] { "RST_SENT", "fldRstS" }, new[] { "CQZ", "fldCQZone" }, new[] { "ITUZ", "fldITUZone" },
            new[] { "CONT", "fldContinent" }, new[] { "COUNTRY", "fldCountryWorked" }, new[] { "PFX", "fldPrefix" }, new[] { "NAME", "fldNameR" },
            new[] { "COMMENT", "fldComments" }, new[] { "OPERATOR", "fldOperator" }, new[] { "CONTEST_ID", "fldContestID" },
            new[] { "SRX", "fldSerialNoR" }, new[] { "STX", "fldSerialNoS" }, new[] { "SRX_STRING", "fldSerialNoR" }, new[] { "STX_STRING", "fldSerialNoS" },
            new[] { "GRIDSQUARE", "fldGridR" }, new[] { "MY_GRIDSQUARE", "fldGridS" }, new[] { "IOTA", "fldIOTA" }, new[] { "STATE", "fldState" },
            new[] { "CNTY", "fldCountyR" }, new[] { "MY_CNTY", "fldCountyS" }, new[] { "AGE", "fldAge" }, new[] { "CLASS", "fldClass" },
            new[] { "CHECK", "fldCheck" }, new[] { "PRECEDENCE", "fldPrecedence" }, new[] { "SAT_NAME", "fldSatName" }, new[] { "PROP_MODE", "fldPropMode" },
        };

        private static readonly System.Reflection.FieldInfo[] RecordFields = System.Array.FindAll(MainWorker.QSOFields, f => f.Name != "fldPrimaryKey");

        /// <summary>
        /// Band names that take "CM" rather than "M" in ADIF, e.g. "70" becomes "70CM".
        /// </summary>
        private static readonly string[] CentimetreBands = { "70", "33", "23", "13", "9", "6CM", "3" };

        private static string Value(VariablesQSORecord record, string field)
        {
            // A null field value gives "" and is skipped by the callers; a name with no public
            // field on VariablesQSORecord makes GetField return null and the call throw.
            return System.Convert.ToString(typeof(VariablesQSORecord).GetField(field).GetValue(record), System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static string Field(string name, string value)
        {
            return "<" + name + ":" + value.Length + ">" + value + " ";
        }

        /// <summary>Band "20" as "20M", dates without slashes, times without colon, mode classes as ADIF modes.</summary>
        internal static string ToADIF(string tag, string value)
        {
            switch (tag)
            {
                case "BAND":
                    string band = value.ToUpperInvariant();
                    // E.g. "20" gives "20M", "70" gives "70CM", "1.25" gives "1.25M", and "6cm" is
                    // uppercased to "6CM" and kept.
                    return band.EndsWith("CM") ? band : band + (System.Array.IndexOf(CentimetreBands, band) > -1 ? "CM" : "M");
                case "MODE":
                    string mode = value.ToUpperInvariant();
                    // USB and LSB give SSB, FSK and RTTY-R give RTTY, CW-R gives CW; any other
                    // mode is returned as given, not uppercased.
                    return mode == "PH" || mode == "USB" || mode == "LSB" ? "SSB" : mode == "DIG" || mode == "FSK" || mode == "RTTY-R" ? "RTTY" : mode == "CW-R" ? "CW" : value;
                case "FREQ":
                    // Plain MHz: one written with the culture's separators ("1,296.00000") is rewritten.
                    double mhz;
                    // Only a value that fails the invariant parse (NumberStyles.Float allows no
                    // group separators) but parses in the current culture is rewritten: with ","
                    // as group separator, "1,296.00000" becomes "1296".
                    if (!double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mhz) && double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out mhz))
                    {
                        return mhz.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    return value;
                case "QSO_DATE":
                    return value.Replace("/", "");
                case "TIME_ON":
                case "TIME_OFF":
                    return value.Replace(":", "");
            }
            return value;
        }

        private static string FromADIF(string tag, string value)
        {
            switch (tag)
            {
                case "BAND":
                    string band = value.ToUpperInvariant();
                    // "70CM" gives "70" and "20M" gives "20"; "6CM" is kept as "6cm", the band
                    // table's name, since stripping it would give "6", the 6 metre band.
                    if (band.EndsWith("CM")) return band == "6CM" ? "6cm" : band.Substring(0, band.Length - 2);
                    return band.EndsWith("M") ? band.Substring(0, band.Length - 1) : band;
                case "QSO_DATE":
                    // Only an eight-character yyyyMMdd date is split into yyyy/MM/dd; other
                    // lengths pass unchanged.
                    return value.Length == 8 ? value.Substring(0, 4) + "/" + value.Substring(4, 2) + "/" + value.Substring(6, 2) : value;
                case "TIME_ON":
                case "TIME_OFF":
                    // "143000" becomes "14:30": seconds are dropped, so a stored "14:30" survives
                    // export and import unchanged.
                    return value.Length >= 4 ? value.Substring(0, 2) + ":" + value.Substring(2, 2) : value;
            }
            return value;
        }

        /// <summary>Fields by capital name. A header (file not starting with a field) runs to &lt;EOH&gt;;
        /// a field is &lt;NAME:length&gt; or &lt;NAME:length:type&gt; then length characters.</summary>
        internal static System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> ReadADIF(string text)
        {
            System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> records = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>();
            System.Collections.Generic.Dictionary<string, string> fields = new System.Collections.Generic.Dictionary<string, string>();
            int i = 0;
            // Text not starting with "<" is a header; reading resumes after the five characters of
            // <EOH>, and a header with no <EOH> leaves nothing to read.
            if (!text.StartsWith("<"))
            {
                int header = text.IndexOf("<EOH>", System.StringComparison.OrdinalIgnoreCase);
                i = header < 0 ? text.Length : header + 5;
            }
            while (i < text.Length)
            {
                int open = text.IndexOf('<', i);
                int close = open < 0 ? -1 : text.IndexOf('>', open);
                if (close < 0) break;
                // E.g. "CALL:5" gives name CALL and length 5; in "FREQ:6:N" the type after the
                // second colon is ignored.
                string[] spec = text.Substring(open + 1, close - open - 1).Split(':');
                string name = spec[0].Trim().ToUpperInvariant();
                i = close + 1;
                int length;
                if (name == "EOR")
                {
                    // Back-to-back <EOR> tags add an empty dictionary, which import turns into a
                    // record with default fields.
                    records.Add(fields);
                    fields = new System.Collections.Generic.Dictionary<string, string>();
                }
                else if (spec.Length > 1 && int.TryParse(spec[1], out length))
                {
                    // A length past the end of the text is cut to what remains, so a truncated
                    // file yields a short last value; a repeated name in one record keeps the
                    // later value.
                    length = System.Math.Min(length, text.Length - i);
                    fields[name] = text.Substring(i, length);
                    i += length;
                }
            }
            return records;
        }

        /// <summary>Standard fields, then the APP_ fields over them; no contest mode: its mode's class.</summary>
        internal static VariablesQSORecord RecordFromADIF(System.Collections.Generic.Dictionary<string, string> fields)
        {
            VariablesQSORecord record = new VariablesQSORecord();
            foreach (string[] tag in Tags)
            {
                string value;
                // Tags runs in table order, so when both SRX and SRX_STRING are present the later
                // SRX_STRING wins for fldSerialNoR.
                if (fields.TryGetValue(tag[0], out value))
                {
                    typeof(VariablesQSORecord).GetField(tag[1]).SetValue(record, FromADIF(tag[0], value));
                }
            }
            foreach (System.Reflection.FieldInfo field in RecordFields)
            {
                string value;
                if (fields.TryGetValue(AppPrefix + field.Name.Substring(3).ToUpperInvariant(), out value))
                {
                    // AppPrefix fields are read after the standard ones and replace them, e.g.
                    // restoring mode "PH" over "SSB". ChangeType converts to the field's type in
                    // the invariant culture; a value it cannot convert throws, ending the import
                    // after the records already added.
                    field.SetValue(record, System.Convert.ChangeType(value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            if (record.fldModeContest.Length == 0)
            {
                record.fldModeContest = RigInterface.PH_CWorDig(record.fldMode);
            }
            return record;
        }
    }
}

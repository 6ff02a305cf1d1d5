using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The call history file: what earlier logs knew of each call. Text, in the style of N1MM's:
    ///   # comment lines start with #
    ///   !!Order!!,Call,CQZone,ITUZone,Country,Continent,Prefix,Name,State,County,Section,Grid,Age,Power,Class,Check,SPC,IOTA,TenTen
    ///   DL1ABC,14,28,Fed. Rep. of Germany,EU,DL,Hans,,,,,,,,,,,
    /// One line per call, in the !!Order!! line's order (unknown fields skipped; without it, the above).
    /// The 17 fields after Call go to LookupCall's 17 boxes in that order (name is the sixth).
    /// </summary>
    static class HistoryFile
    {
        private static readonly string[] Fields = { "CQZone", "ITUZone", "Country", "Continent", "Prefix", "Name", "State", "County", "Section", "Grid", "Age", "Power", "Class", "Check", "SPC", "IOTA", "TenTen" };
        private static readonly string[] RecordFields = { "fldCQZone", "fldITUZone", "fldCountryWorked", "fldContinent", "fldPrefix", "fldNameR", "fldState", "fldCountyR", "fldSection", "fldGridR", "fldAge", "fldPower", "fldClass", "fldCheck", "fldSPC", "fldIOTA", "fldTenTen" };

        public static bool HistoryFileEnabled;
        public static string HistoryFilePath = "";

        // The call, then its 17 values in the order of Fields.
        private static Dictionary<string, string[]> calls = new Dictionary<string, string[]>();

        public static void LoadSettings()
        {
            HistoryFileEnabled = MainWorker.ReadBool(MainWorker.Settings, "HistoryFileEnabled", true);
            HistoryFilePath = MainWorker.Settings.GetUserPerferences("HistoryFilePath", MainWorker.userPathShared + "\\CQWW_History.txt");
        }

        public static void SaveSettings()
        {
            MainWorker.Settings.UpdateUserPreferences("HistoryFileEnabled", HistoryFileEnabled.ToString());
            MainWorker.Settings.UpdateUserPreferences("HistoryFilePath", HistoryFilePath);
        }

        /// <summary>A missing file gives no calls.</summary>
        public static void OpenHistoryFile()
        {
            calls = HistoryFileEnabled ? Read(HistoryFilePath) : new Dictionary<string, string[]>();
        }

        /// <summary>On close, when used: writes it from the log (see Write).</summary>
        public static void CreateHistoryFile()
        {
            if (!HistoryFileEnabled) return;
            try
            {
                Write(HistoryFilePath);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                // The program is closing: a file that cannot be written is left as it was.
            }
        }

        /// <summary>The lines already there plus each call of the log (its newest values replace the
        /// file's), sorted by call; the look-ups then use it if it is the settings' file. Returns the number of calls.</summary>
        public static int Write(string path)
        {
            Dictionary<string, string[]> merged = Read(path);
            List<VariablesQSORecord> log;
            lock (QSOList.QSOlist)
            {
                log = QSOList.QSOlist.ToList();
            }
            System.Reflection.FieldInfo[] fields = RecordFields.Select(f => typeof(VariablesQSORecord).GetField(f)).ToArray();
            foreach (VariablesQSORecord record in log)
            {
                string call = record.fldCall.Trim().ToUpper();
                if (call.Length == 0) continue;
                if (!merged.ContainsKey(call)) merged[call] = new string[Fields.Length];
                for (int i = 0; i < fields.Length; i++)
                {
                    string value = ((string)fields[i].GetValue(record) ?? "").Replace(',', ' ').Trim();
                    if (value.Length > 0) merged[call][i] = value;
                }
            }
            List<string> lines = new List<string>
            {
                "# Call history written by " + Constants.FullTitle + " on " + DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm") + " UTC: one line per call, values in the order of the !!Order!! line.",
                "!!Order!!,Call," + string.Join(",", Fields)
            };
            lines.AddRange(merged.OrderBy(c => c.Key, StringComparer.Ordinal).Select(c => c.Key + "," + string.Join(",", c.Value.Select(v => v ?? ""))));
            File.WriteAllLines(path, lines);
            if (path == HistoryFilePath) calls = merged;
            return merged.Count;
        }

        /// <summary>Fills the empty boxes: box n takes field n of Fields. Form1 passes option 0.</summary>
        public static void LookupCall(string call, Label dialogue, TextBox t1, TextBox t2, TextBox t3, TextBox t4, TextBox t5, TextBox name, TextBox t7, TextBox t8, TextBox t9, TextBox t10, TextBox t11, TextBox t12, TextBox t13, TextBox t14, TextBox t15, TextBox t16, TextBox t17, int option)
        {
            string[] values;
            if (!HistoryFileEnabled || !calls.TryGetValue(call.Trim().ToUpper(), out values)) return;
            TextBox[] boxes = { t1, t2, t3, t4, t5, name, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16, t17 };
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i].TextLength == 0 && !string.IsNullOrEmpty(values[i])) boxes[i].Text = values[i];
            }
        }

        /// <summary>"Name: Hans" after any message there (a dupe warning stays readable), once.</summary>
        public static void NameForDialogue(TextBox name, Label dialogue, string call)
        {
            if (name.TextLength == 0) return;
            string text = "Name: " + name.Text;
            if (dialogue.Text.Contains(text)) return;
            dialogue.Text = dialogue.Text.Length > 0 ? dialogue.Text + "  " + text : text;
        }

        private static Dictionary<string, string[]> Read(string path)
        {
            Dictionary<string, string[]> read = new Dictionary<string, string[]>();
            if (!File.Exists(path)) return read;
            // column[i]: the Fields index of the file's column i after Call, -1 if not kept
            int[] column = Enumerable.Range(0, Fields.Length).ToArray();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                string[] parts = line.Split(',');
                if (parts[0].Trim().Equals("!!Order!!", StringComparison.OrdinalIgnoreCase))
                {
                    column = parts.Skip(2).Select(p => Array.FindIndex(Fields, f => f.Equals(p.Trim(), StringComparison.OrdinalIgnoreCase))).ToArray();
                    continue;
                }
                string call = parts[0].Trim().ToUpper();
                if (call.Length == 0) continue;
                string[] values = new string[Fields.Length];
                for (int i = 1; i < parts.Length && i - 1 < column.Length; i++)
                {
                    if (column[i - 1] >= 0) values[column[i - 1]] = parts[i].Trim();
                }
                read[call] = values;
            }
            return read;
        }
    }
}

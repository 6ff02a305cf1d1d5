using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Super Check Partial: the calls of MASTER.SCP (one a line, # comments) containing the
    /// two or more characters typed. Calls in the log come first, bold blue.</summary>
    static class SuperCheckPartial
    {
        public static bool SCPEnabled;
        public static bool showResultsOnSeperateForm;
        public static bool currentlyShowingForm;
        public static string SCPFilePath;

        // About the box's two lines (Mono's box is slow to lay out many more on every key).
        private const int MaxCalls = 40;
        private static string[] scpCalls = new string[0];

        public static void LoadSettings()
        {
            SCPEnabled = MainWorker.ReadBool(MainWorker.Settings, "SCPEnabled", false);
            showResultsOnSeperateForm = MainWorker.ReadBool(MainWorker.Settings, "SCPShowResultsOnSeparateForm", false);
            SCPFilePath = MainWorker.Settings.GetUserPerferences("SCPFilePath", MainWorker.userPathShared + "\\MASTER.SCP");
        }

        public static void SaveSettings()
        {
            MainWorker.Settings.UpdateUserPreferences("SCPEnabled", SCPEnabled.ToString());
            MainWorker.Settings.UpdateUserPreferences("SCPShowResultsOnSeparateForm", showResultsOnSeperateForm.ToString());
            MainWorker.Settings.UpdateUserPreferences("SCPFilePath", SCPFilePath);
        }

        /// <summary>A missing file gives none.</summary>
        public static void OpenSCPFile()
        {
            scpCalls = File.Exists(SCPFilePath) ? File.ReadAllLines(SCPFilePath).Select(l => l.Trim().ToUpperInvariant()).Where(l => l.Length > 0 && l[0] != '#').Distinct().ToArray() : new string[0];
        }

        /// <summary>The results box lies over the possible-dupes label: shown in front when it lists calls,
        /// else cleared and hidden. Nothing while the separate form shows results. Its logged calls include
        /// all the label would show, whatever anyPortion; the caption fits both.</summary>
        public static void ListPartials(string call, RichTextBox results, Label possibleDupes, bool anyPortion, Label possibleDupesCaption, Color backColor)
        {
            bool listed = Fill(results, showResultsOnSeperateForm && currentlyShowingForm ? "" : call);
            results.BackColor = backColor;
            results.Visible = listed;
            possibleDupes.Visible = !listed;
            if (listed) results.BringToFront();
        }

        /// <summary>Box of Form1 or frmSCP; nothing when off or under two characters. Logged calls first
        /// (newest first), then the file's; at most MaxCalls, then how many more. True when any.</summary>
        public static bool Fill(RichTextBox box, string call)
        {
            box.Clear();
            call = call.Trim().ToUpperInvariant();
            if (!SCPEnabled || call.Length < 2) return false;
            List<string> logged;
            lock (QSOList.QSOlist)
            {
                logged = QSOList.QSOlist.Select(q => q.fldCall.ToUpperInvariant()).Reverse().Distinct().ToList();
            }
            List<string> matches = logged.Where(c => c.Contains(call)).ToList();
            HashSet<string> worked = new HashSet<string>(matches);
            matches.AddRange(scpCalls.Where(c => c.Contains(call) && !worked.Contains(c)));
            List<string> shown = matches.Take(MaxCalls).ToList();
            box.Text = string.Concat(shown.Select(c => c + "  ")) + (matches.Count > MaxCalls ? "(" + (matches.Count - MaxCalls) + " more)" : "");
            // Marked after the text is in (Mono's box does not take a format for text yet to come).
            Font bold = new Font(box.Font, FontStyle.Bold);
            int start = 0;
            foreach (string c in shown)
            {
                if (worked.Contains(c))
                {
                    box.Select(start, c.Length);
                    box.SelectionFont = bold;
                    box.SelectionColor = Color.Blue;
                }
                start += c.Length + 2;
            }
            box.Select(0, 0);
            return matches.Count > 0;
        }
    }
}

using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Super Check Partial: the calls of a MASTER.SCP file (one call a line, # lines are comments)
    /// that contain the two or more characters typed in the call field, listed as they are typed.
    /// Calls already in the log come first, in bold blue.
    /// </summary>
    static class SuperCheckPartial
    {
        public static bool SCPEnabled;
        public static bool showResultsOnSeperateForm;
        public static bool currentlyShowingForm;
        public static string SCPFilePath;

        // About what the box over the possible-dupes label shows in its two lines (Mono's box is slow
        // to lay out many more on every key).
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

        /// <summary>
        /// Reads the file's calls; a missing file gives none.
        /// </summary>
        public static void OpenSCPFile()
        {
            scpCalls = File.Exists(SCPFilePath) ? File.ReadAllLines(SCPFilePath).Select(l => l.Trim().ToUpperInvariant()).Where(l => l.Length > 0 && l[0] != '#').Distinct().ToArray() : new string[0];
        }

        /// <summary>
        /// Form1's call field changed. The results box lies over the possible-dupes label: when it
        /// has calls to list it is shown in front and the label hidden, otherwise it is cleared and
        /// hidden and the label shows again. It lists nothing while the separate form shows the
        /// results. The logged calls it lists include every call the label would show, whichever
        /// way anyPortion is set; the caption ("Possible dupes / partials:") fits both.
        /// </summary>
        public static void ListPartials(string call, RichTextBox results, Label possibleDupes, bool anyPortion, Label possibleDupesCaption, Color backColor)
        {
            bool listed = Fill(results, showResultsOnSeperateForm && currentlyShowingForm ? "" : call);
            results.BackColor = backColor;
            results.Visible = listed;
            possibleDupes.Visible = !listed;
            if (listed) results.BringToFront();
        }

        /// <summary>
        /// Lists the partials of call in the box (Form1's or frmSCP's): nothing when Super Check
        /// Partial is off or fewer than two characters are typed. The logged calls that contain
        /// the text come first (newest first), marked, then the file's other calls; at most
        /// MaxCalls, then how many more there are. True when something is listed.
        /// </summary>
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

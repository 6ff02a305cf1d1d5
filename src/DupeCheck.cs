using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    static class DupeCheck
    {
        /// <summary>
        /// The dupe message when the call was already worked on the current band in this contest's
        /// mode class, otherwise "".
        /// </summary>
        public static string DupeCheckFromList(string call)
        {
            string modeContest = RigInterface.PH_CWorDig(Variables.ModeForThisContest);
            for (int i = QSOList.QSOlist.Count - 1; i > -1; i--)
            {
                VariablesQSORecord r = QSOList.QSOlist[i];
                if (r.fldCall == call && r.fldBand == Variables.currentBand && r.fldModeContest == modeContest)
                {
                    return "Duplicate!  " + call + " was worked on " + r.fldBand + " at " + r.fldTimeOnStr + " on " + r.fldDateStr + ".";
                }
            }
            return "";
        }

        /// <summary>
        /// The calls in the log that start with the text (or contain it, with anyPortion), newest
        /// first, each followed by a space; at most 30.
        /// </summary>
        public static string PossibleDupesFromList(string call, bool anyPortion)
        {
            List<string> calls = new List<string>();
            for (int i = QSOList.QSOlist.Count - 1; i > -1 && calls.Count < 30; i--)
            {
                string c = QSOList.QSOlist[i].fldCall;
                if ((anyPortion ? c.Contains(call) : c.StartsWith(call)) && !calls.Contains(c))
                {
                    calls.Add(c);
                }
            }
            return string.Concat(calls.Select(c => c + " "));
        }

        /// <summary>
        /// The main list shows only the contacts with this call.
        /// </summary>
        public static void ListPrevousContacts(string call, ListView lv)
        {
            MainWorker.MainListShow(lv, QSOList.QSOlist.Where(r => r.fldCall == call).Reverse());
        }

        /// <summary>
        /// The main list shows only the contacts whose call holds the text anywhere.
        /// </summary>
        public static void ListPrevousContactsIncludingPartials(string call, ListView lv)
        {
            MainWorker.MainListShow(lv, QSOList.QSOlist.Where(r => r.fldCall.Contains(call)).Reverse());
        }

        /// <summary>
        /// Settings > Remove Duplicates: in key order, a contact with a call already worked on
        /// the same band (in the same contest mode) is deleted from the log file; the first one
        /// stays, and the same call on another band is no dupe.
        /// </summary>
        public static void RemoveAllDuplicatesFromFile(ProgressBar progress)
        {
            System.Collections.Generic.List<VariablesQSORecord> records = MainWorker.ReadRecords(MainWorker.userPathFile, "SELECT * FROM tblContacts ORDER BY fldPrimaryKey");
            System.Collections.Generic.HashSet<string> worked = new System.Collections.Generic.HashSet<string>();
            progress.Maximum = records.Count + 1;
            progress.Value = 0;
            progress.Visible = true;
            foreach (VariablesQSORecord record in records)
            {
                if (!worked.Add(record.fldCall.Trim().ToUpperInvariant() + " " + record.fldBand + " " + record.fldModeContest))
                {
                    AccessDatabaseManager.ExecuteNonQuery(MainWorker.userPathFile, "DELETE FROM tblContacts WHERE fldPrimaryKey = ?", record.fldPrimaryKey);
                }
                progress.Value++;
            }
            progress.Visible = false;
        }
    }
}

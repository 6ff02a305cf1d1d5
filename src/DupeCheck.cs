/*
 * Finds duplicate and near-match calls in the in-memory QSO list, scanning newest to oldest, and
 * purges duplicate rows from the contact database, where the first contact per call, band and
 * contest mode is kept.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    static class DupeCheck
    {
        /// <summary>Worked on the current band in the contest's mode class: the dupe message, else "".</summary>
        public static string DupeCheckFromList(string call)
        {
            string modeContest = RigInterface.PH_CWorDig(Variables.ModeForThisContest);
            // Scanning from the end finds the latest matching contact, so the message gives its
            // time and date.
            for (int i = QSOList.QSOlist.Count - 1; i > -1; i--)
            {
                VariablesQSORecord r = QSOList.QSOlist[i];
                // == is ordinal and case-sensitive, and call is not trimmed or upper-cased here,
                // unlike in the database purge below.
                if (r.fldCall == call && r.fldBand == Variables.currentBand && r.fldModeContest == modeContest)
                {
                    return "Duplicate!  " + call + " was worked on " + r.fldBand + " at " + r.fldTimeOnStr + " on " + r.fldDateStr + ".";
                }
            }
            return "";
        }

        /// <summary>Log calls starting with (anyPortion: containing) the text, newest first, space after each; at most 30.</summary>
        public static string PossibleDupesFromList(string call, bool anyPortion)
        {
            List<string> calls = new List<string>();
            for (int i = QSOList.QSOlist.Count - 1; i > -1 && calls.Count < 30; i--)
            {
                string logged = QSOList.QSOlist[i].fldCall;
                // Each call is listed once; example: text DL with log DL1A, K1X, DL1A, DL2B
                // (oldest first) gives "DL2B DL1A ".
                if ((anyPortion ? logged.Contains(call) : logged.StartsWith(call)) && !calls.Contains(logged))
                {
                    calls.Add(logged);
                }
            }
            return string.Concat(calls.Select(c => c + " "));
        }

        public static void ListPrevousContacts(string call, ListView lv)
        {
            MainWorker.MainListShow(lv, QSOList.QSOlist.Where(r => r.fldCall == call).Reverse());
        }

        public static void ListPrevousContactsIncludingPartials(string call, ListView lv)
        {
            MainWorker.MainListShow(lv, QSOList.QSOlist.Where(r => r.fldCall.Contains(call)).Reverse());
        }

        /// <summary>In key order, a later contact with a call worked on the same band (same contest mode)
        /// is deleted; the first stays.</summary>
        public static void RemoveAllDuplicatesFromFile(ProgressBar progress)
        {
            // Works on the database rows in primary-key order; QSOList is not changed here.
            System.Collections.Generic.List<VariablesQSORecord> records = MainWorker.ReadRecords(MainWorker.userPathFile, "SELECT * FROM tblContacts ORDER BY fldPrimaryKey");
            System.Collections.Generic.HashSet<string> worked = new System.Collections.Generic.HashSet<string>();
            // Value ends at the record count, one step short of Maximum; an empty log gives
            // Maximum 1.
            progress.Maximum = records.Count + 1;
            progress.Value = 0;
            progress.Visible = true;
            foreach (VariablesQSORecord record in records)
            {
                // HashSet.Add returns false for a key already seen, so only later rows of a call,
                // band and mode trio are deleted.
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

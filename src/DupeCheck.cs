using System.Windows.Forms;

namespace ZalleDor
{
    static class DupeCheck
    {
        public static string DupeCheckFromList(string call)
        {
            return "";
        }

        public static string PossibleDupesFromList(string call, bool anyPortion)
        {
            return "";
        }

        public static void ListPrevousContacts(string call, ListView lv)
        {
        }

        public static void ListPrevousContactsIncludingPartials(string call, ListView lv)
        {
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

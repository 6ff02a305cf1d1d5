/*
 * Drives the main form's file operations through a MainFormHarness and checks the result in three
 * places: the log file read back by InFile, the in-memory QSOList.QSOlist, and the harness's list
 * view or settings text. Each test sets h.OnDialog to answer whatever dialog the invoked handler
 * opens, then invokes that handler by name. The constructor resets static network and edit-marker
 * state before it builds the harness, because statics outlive each test instance. Dispose releases
 * the harness before it deletes the temp folder. Most tests fill the log through Log, so the file
 * numbers the contacts from 1 in the order they are passed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so every test gets its
    /// own folder and harness.
    /// </summary>
    public sealed class FileTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format keeps folder names distinct between instances. Tests put the
        /// extra files they create here, such as other logs, non-log files, exports and backups.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "filetests-" + Guid.NewGuid().ToString("N"));
        private readonly MainFormHarness h;

        public FileTests()
        {
            Directory.CreateDirectory(folder);
            // Both TCP flags are cleared for each test, since a static setting left by an earlier
            // test would otherwise carry over.
            NetworkLogging.TCPNetworkLogging = NetworkLogging.TCPNetworkClient = false;
            // An empty marker string means no earlier edit stamp is remembered. The edit test's
            // comparison with the .lastedit file and the timer test's marker check then start from
            // a known value.
            MainWorker.LastEditDeleteWriteDateString = "";
            h = new MainFormHarness();
        }

        public void Dispose()
        {
            // The harness is disposed before the folder goes, so the recursive delete runs only
            // after the harness has finished with the files.
            h.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>Logs the contacts in the file, loads and lists them as the program does.</summary>
        private void Log(params VariablesQSORecord[] contacts)
        {
            foreach (VariablesQSORecord contact in contacts)
            {
                // Each contact is appended to the file at MainWorker.userPathFile. The whole file
                // is then reloaded, so QSOList.QSOlist and the list view show what the file holds.
                MainWorker.AddRecord(contact, 0);
            }
            MainWorker.OpenLogFile(MainWorker.userPathFile);
            MainWorker.ListCallsInMainList(h.Form, h.List, -1);
        }

        /// <summary>
        /// Joins each record as key:call/band; for example key 2, call X and band 20 give "2:X/20".
        /// One string comparison then checks keys, order and bands together, for either the file or
        /// the in-memory list.
        /// </summary>
        private static string Calls(IEnumerable<VariablesQSORecord> records)
        {
            return string.Join(" ", records.Select(r => r.fldPrimaryKey + ":" + r.fldCall + "/" + r.fldBand));
        }

        [Fact]
        public void EditSavesTheFieldsToTheFileAndTheListAndTellsTheOtherStations()
        {
            Log(Contact("DL1ABC"), Contact("F5ABC"));
            // Selects the row whose first column reads "2", the second contact logged;
            // btnEdit_Click opens the form on the selected row.
            h.List.Items.Cast<ListViewItem>().First(i => i.SubItems[0].Text == "2").Selected = true;
            string shown = "";
            h.OnDialog = f =>
            {
                // Only the edit form is handled here; for any other form the callback returns
                // false.
                if (!(f is frmEditContestSpecific)) return false;
                // Records the call and band the edit form opened with, which proves it loaded the
                // selected record rather than the first.
                shown = f.Controls["txtCall"].Text + " " + f.Controls["txtBand"].Text;
                // The && stops at a failed Set, so Save is pressed only after both fields were
                // filled.
                return Set(f, "txtRstR", "579", "txtComments", "new comment") && Press(f, "Save");
            };
            h.Invoke("btnEdit_Click");

            Assert.Equal("F5ABC 20", shown);
            VariablesQSORecord edited = InFile()[1];
            // The file's second record carries the typed report and comment, keeps its call, and
            // reads back 3 points.
            Assert.Equal("F5ABC 579 new comment 3", edited.fldCall + " " + edited.fldRstR + " " + edited.fldComments + " " + edited.fldPoints);
            Assert.Equal("579", QSOList.QSOlist.Single(q => q.fldPrimaryKey == 2).fldRstR);
            // The first record keeps its report of 599, so only the selected record was rewritten.
            Assert.Equal("599", InFile()[0].fldRstR);
            // The edit writes into the .lastedit file beside the log the same stamp it keeps in
            // LastEditDeleteWriteDateString. The timer test shows another station's view of the
            // log reacting to that marker.
            Assert.Equal(MainWorker.LastEditDeleteWriteDateString, File.ReadAllText(MainWorker.userPathFile + ".lastedit"));

            // Cancel changes nothing; the server's TCP edit path changes the file and the list too.
            h.OnDialog = f => f is frmEditContestSpecific && Press(f, "Cancel");
            // Pressing Cancel leaves the second record's 579 in place, as the later check of both
            // reports shows.
            h.Invoke("btnEdit_Click");
            VariablesQSORecord fromNetwork = Contact("DL1ABC");
            fromNetwork.fldRstR = "339";
            // Called directly with key 1, it rewrites the first record both in the file and in its
            // list entry, while the second record keeps 579.
            MainWorker.EditExistingRecord(MainWorker.userPathFile, fromNetwork, 1);
            Assert.Equal("339 579", InFile()[0].fldRstR + " " + InFile()[1].fldRstR);
            Assert.Equal("339", QSOList.QSOlist[0].fldRstR);
        }

        [Fact]
        public void DeleteRemovesTheSelectedContactsAfterYesAndWritesTheMarker()
        {
            // Three contacts get keys 1 to 3, and the row with key 2 is selected.
            Log(Contact("DL1ABC"), Contact("F5ABC"), Contact("G4ABC"));
            h.List.Items.Cast<ListViewItem>().First(i => i.SubItems[0].Text == "2").Selected = true;
            List<string> asked = new List<string>();
            h.OnDialog = f =>
            {
                // Only message boxes are answered; each title is recorded before a button is
                // pressed.
                if (!IsMessageBox(f)) return false;
                asked.Add(f.Text);
                // Yes confirms the delete; any other prompt, including the resequence question,
                // gets No.
                return Press(f, f.Text == "Confirm Delete." ? "Yes" : "No");
            };
            h.Invoke("btnDelete_Click");

            // Distinct drops repeated titles, so the check covers which prompts appeared and in
            // what order, not how many times.
            Assert.Equal(new[] { "Confirm Delete.", "Do You Want to Resequence Your Record Numbers?" }, asked.Distinct());
            // Because resequencing is declined, the survivors keep keys 1 and 3 and the gap at 2
            // stays, in the file and in memory alike.
            Assert.Equal("1:DL1ABC/20 3:G4ABC/20", Calls(InFile()));
            Assert.Equal("1:DL1ABC/20 3:G4ABC/20", Calls(QSOList.QSOlist));
            // A delete writes the same marker file an edit does.
            Assert.True(File.Exists(MainWorker.userPathFile + ".lastedit"));
        }

        [Fact]
        public void NewContestWithTheCurrentFileEmptiesItOnlyAfterYES()
        {
            Log(Contact("DL1ABC"), Contact("F5ABC"));
            // The answer typed here is "no", so both records must survive; only "YES" on the next
            // run empties the file.
            h.OnDialog = f => Answer(f, null, "no");
            h.Invoke("mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem_Click");
            Assert.Equal(2, InFile().Count);

            h.OnDialog = f => Answer(f, null, "YES");
            h.Invoke("mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem_Click");
            // After "YES" the file, the in-memory list and CheckQSOCount all show zero records. A
            // count of 0 rather than -2 means the file itself still exists.
            Assert.Empty(InFile());
            Assert.Empty(QSOList.QSOlist);
            Assert.Equal(0, MainWorker.CheckQSOCount(MainWorker.userPathFile));
        }

        [Fact]
        public void OpenLoadsAnotherLogAndArchiveCopiesTheLogToANameThatBecomesTheLog()
        {
            string log = MainWorker.userPathFile;
            string other = Path.Combine(folder, "Other.mdb");
            // The other log gets its one contact by pointing userPathFile at it for a single
            // AddRecord and then pointing it back. The connection is closed before logging to the
            // original log again.
            MainWorker.CreateNewAccessDatabase(other);
            MainWorker.userPathFile = other;
            MainWorker.AddRecord(Contact("JA1ABC"), 0);
            MainWorker.userPathFile = log;
            AccessDatabaseManager.CloseMDBConnection();
            Log(Contact("DL1ABC"));

            // A file that is not a log is refused: the log stays open, listed and named in the settings.
            string bad = Path.Combine(folder, "Bad.mdb");
            // Plain text under an .mdb name is not a readable log, as the -1 in the count test
            // also shows.
            File.WriteAllText(bad, "hello");
            h.OnDialog = f => Answer(f, bad, null, "OK");
            h.Invoke("openToolStripMenuItem_Click");
            Assert.Equal(log, MainWorker.userPathFile);
            Assert.Equal("1:DL1ABC/20", Calls(QSOList.QSOlist));
            Assert.Equal(1, h.List.Items.Count);
            Assert.DoesNotContain(bad, SettingsText());

            // Opening the other log switches userPathFile and reloads the list from that file, so
            // its only record shows as key 1.
            h.OnDialog = f => Answer(f, other);
            h.Invoke("openToolStripMenuItem_Click");
            Assert.Equal(other, MainWorker.userPathFile);
            Assert.Equal("1:JA1ABC/20", Calls(QSOList.QSOlist));

            string archive = Path.Combine(folder, "Archive.mdb");
            h.OnDialog = f => Answer(f, archive);
            // Archive writes the current log under the chosen name and switches to it. The next
            // contact confirms this by taking key 2, after the copied record.
            h.Invoke("archiveLogToolStripMenuItem_Click");
            Assert.Equal(archive, MainWorker.userPathFile);
            // The new-contest menu item names the current file in parentheses, so its text follows
            // the switch.
            Assert.Contains("(" + archive + ")", h.Field<ToolStripMenuItem>("mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem").Text);
            MainWorker.AddRecord(Contact("K1ABC"), 0);
            Assert.Equal("1:JA1ABC/20 2:K1ABC/20", Calls(InFile()));
            // The settings text records the archive path, unlike the refused file earlier.
            Assert.Contains(archive, SettingsText());
        }

        [Fact]
        public void NewContestWithANewFileStartsAnEmptyLogThereEvenOverAFileThatIsNotALog()
        {
            Log(Contact("DL1ABC"));
            string notALog = Path.Combine(folder, "New.mdb");
            // The file exists but is not a log, and the new contest must still create an empty log
            // at that path.
            File.WriteAllText(notALog, "hello");
            // Save is pressed outside the watcher's tick, which answers the prompt to overwrite.
            bool named = false;
            h.OnDialog = f =>
            {
                // Message boxes, including the overwrite prompt, get OK.
                if (IsMessageBox(f)) return Press(f, "OK");
                // The save dialog is found by its type name. The named flag lets only its first
                // appearance be answered; later forms fall through with false.
                if (f.GetType().Name != "DialogForm" || named) return false;
                named = true;
                // BeginInvoke queues the answer on the dialog's message loop, so this callback
                // returns true before Answer runs.
                f.BeginInvoke(new Action(() => Answer(f, notALog)));
                return true;
            };
            h.Invoke("mnuStartANewContestWithANewDatabaseFileToolStripMenuItem_Click");
            Assert.Equal(notALog, MainWorker.userPathFile);
            // A count of 0 rather than -1 shows the text file was replaced by a readable, empty
            // log.
            Assert.Equal(0, MainWorker.CheckQSOCount(notALog));
            Assert.Empty(QSOList.QSOlist);
            Assert.Contains(notALog, SettingsText());
        }

        [Fact]
        public void SortRebuildsTheLogInDateAndTimeOrderNumberedAfresh()
        {
            // The contacts are passed out of order. The second is from the earlier day, and on the
            // later day the third (12:01) comes before the first (12:05).
            Log(Contact("DL1ABC", "20", "2024/11/30", "12:05"), Contact("F5ABC", "20", "2024/11/29", "23:59"), Contact("G4ABC", "40", "2024/11/30", "12:01"));
            h.OnDialog = f => Answer(f, null, null, "OK");
            h.Invoke("sortLogOnDateToolStripMenuItem_Click");
            // After the sort, the earlier-day contact becomes key 1, then the 12:01 and 12:05
            // contacts follow. Keys are renumbered 1 to 3 in both the file and memory.
            Assert.Equal("1:F5ABC/20 2:G4ABC/40 3:DL1ABC/20", Calls(InFile()));
            Assert.Equal("1:F5ABC/20 2:G4ABC/40 3:DL1ABC/20", Calls(QSOList.QSOlist));
        }

        [Fact]
        public void ResetCounterKeepsTheRecordsUpToTheNumberTypedNumberedAfresh()
        {
            Log(Contact("A1A"), Contact("B1B"), Contact("C1C"), Contact("D1D"), Contact("E1E"));
            // Deleting key 2 by SQL leaves keys 1, 3, 4 and 5, which gives the reset a gap to
            // close.
            AccessDatabaseManager.SendSQLCommandResetCounter(MainWorker.userPathFile, "delete from tblcontacts where fldPrimaryKey=2");
            // Reloaded so the in-memory list matches the file, gap included.
            MainWorker.OpenLogFile(MainWorker.userPathFile);
            // A number below 0 keeps no record, so the file is left as it is.
            h.OnDialog = f => Answer(f, null, "-1", "OK");
            h.Invoke("resetCounterToolStripMenuItem_Click");
            Assert.Equal("1:A1A/20 3:C1C/20 4:D1D/20 5:E1E/20", Calls(InFile()));
            // With 4 typed, the records with keys up to 4 stay (1, 3 and 4) and key 5 goes.
            // Renumbering makes them 1, 2 and 3, so the last loaded key is 3.
            h.OnDialog = f => Answer(f, null, "4");
            h.Invoke("resetCounterToolStripMenuItem_Click");
            Assert.Equal("1:A1A/20 2:C1C/20 3:D1D/20", Calls(InFile()));
            Assert.Equal(3, MainWorker.LastLoadedPrimaryKey);
        }

        [Fact]
        public void RemoveDuplicatesKeepsTheFirstOfAPairAndTheSameCallOnOtherBands()
        {
            // Keys 1 to 6 hold: the first call on 20 and on 40, the second call on 20, the first
            // call on 20 again, the second call on 15, and the second call on 20 again.
            Log(Contact("DL1ABC"), Contact("DL1ABC", "40"), Contact("F5ABC"), Contact("DL1ABC"), Contact("F5ABC", "15"), Contact("F5ABC"));
            h.OnDialog = f => Answer(f, null, null, "Yes");
            h.Invoke("mnuRemoveDuplicates_Click");
            // Keys 4 and 6 repeat keys 1 and 3 on the same band and are removed. The same calls on
            // 40 and 15 stay, and the surviving keys are not renumbered.
            Assert.Equal("1:DL1ABC/20 2:DL1ABC/40 3:F5ABC/20 5:F5ABC/15", Calls(InFile()));
            Assert.Equal(4, QSOList.QSOlist.Count);
            // The backup taken before still holds all six.
            Assert.StartsWith(Path.Combine(SettingsFolder, "Backup", "LogData_"), Backup.LastBackupFile.Replace('\\', '/'));
            Assert.Equal(6, MainWorker.ReadRecords(Backup.LastBackupFile, "SELECT * FROM tblContacts").Count);
            AccessDatabaseManager.CloseMDBConnection();
        }

        [Fact]
        public void TheTimerPicksUpAnotherStationsContactAndItsEdits()
        {
            Log(Contact("DL1ABC"));
            // Another station sharing the file logs a contact.
            MainWorker.AddRecord(Contact("VK2ABC", "15"), 0);
            // The tick loads the new record as key 2, and its call appears in column 4 of the list
            // view.
            h.Invoke("fileTimer_Tick");
            Assert.Equal("1:DL1ABC/20 2:VK2ABC/15", Calls(QSOList.QSOlist));
            Assert.Contains(h.List.Items.Cast<ListViewItem>(), i => i.SubItems[4].Text == "VK2ABC");

            // It edits one: the count stays, the marker beside the file tells.
            AccessDatabaseManager.ExecuteNonQuery(MainWorker.userPathFile, "UPDATE tblContacts SET fldRstR = ? WHERE fldPrimaryKey = 1", "449");
            h.Invoke("fileTimer_Tick");
            // An edit that leaves the count unchanged is not picked up on its own, so the list
            // still has 599.
            Assert.Equal("599", QSOList.QSOlist[0].fldRstR);
            // New text in the marker beside the file differs from the last stamp seen, so the next
            // tick reloads the records and shows 449.
            File.WriteAllText(MainWorker.userPathFile + ".lastedit", "2024/11/30 12:00:00");
            h.Invoke("fileTimer_Tick");
            Assert.Equal("449", QSOList.QSOlist[0].fldRstR);
            // Once that tick has acted, CheckForEditDeleteUpdate finds no further change.
            Assert.False(MainWorker.CheckForEditDeleteUpdate(MainWorker.userPathFile));
        }

        [Fact]
        public void CountIsMinusTwoForAMissingFileAndMinusOneForAnUnreadableOne()
        {
            Log(Contact("DL1ABC"), Contact("F5ABC"));
            Assert.Equal(2, MainWorker.CheckQSOCount(MainWorker.userPathFile));
            // The three results cover three cases: a record count for a readable log, -2 when no
            // file exists, and -1 when a file exists but cannot be read as a log.
            Assert.Equal(-2, MainWorker.CheckQSOCount(Path.Combine(folder, "Missing.mdb")));
            string broken = Path.Combine(folder, "Broken.mdb");
            File.WriteAllText(broken, "not a log file at all, just some text");
            Assert.Equal(-1, MainWorker.CheckQSOCount(broken));
            AccessDatabaseManager.CloseMDBConnection();
        }

        [Fact]
        public void ExportedADIFImportedIntoANewContestGivesTheSameRecords()
        {
            // This contact fills many fields, and its comment holds "<EOR>" and a colon, so the
            // export must keep tag-like text inside a value.
            VariablesQSORecord full = Contact("DL1ABC");
            full.fldMode = "PH";
            full.fldModeContest = "PH";
            full.fldComments = "<EOR> a:b";
            full.fldPoints = 2.5;
            full.fldOther3 = "x";
            full.fldSerialNoS = "17";
            full.fldTimeOffStr = "12:03";
            // The second contact uses band "1.25" with mode "CW-R"; the other two use bands "6cm"
            // and "70".
            VariablesQSORecord reverse = Contact("W1AW", "1.25");
            reverse.fldMode = "CW-R";
            Log(full, reverse, Contact("JA1ABC", "6cm"), Contact("ZL1ABC", "70"));
            List<VariablesQSORecord> before = InFile();
            string adi = Path.Combine(folder, "Log.adi");

            h.OnDialog = f => Answer(f, adi, null, "OK");
            h.Invoke("mnuExportADIF_Click");
            string text = File.ReadAllText(adi);
            // Each ADIF field is written as <NAME:length>value; for example "<MODE:2>CW" has a
            // value 2 characters long.
            Assert.Contains("<ADIF_VER:5>3.1.4", text);
            // Band "1.25" gets an M suffix, mode "CW-R" is written as CW, and the frequency
            // carries five decimals, 8 characters in all.
            Assert.Contains("<CALL:4>W1AW <BAND:5>1.25M <MODE:2>CW <FREQ:8>14.02500 <QSO_DATE:8>20241130 <TIME_ON:4>1200 ", text);
            Assert.Contains("<BAND:3>6CM", text);
            // Band "6cm" is uppercased, and a bare "70" is written as 70CM.
            Assert.Contains("<BAND:4>70CM", text);
            Assert.Contains("<MODE:3>SSB", text);
            // The phone contact exports its mode as SSB, while its contest mode PH goes into an
            // application-defined field.
            Assert.Contains("<APP_FENVIDEX_MODE:2>PH", text);

            h.OnDialog = f => Answer(f, null, "YES");
            // "YES" empties the current log, so the import starts from an empty file.
            h.Invoke("mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem_Click");
            h.OnDialog = f => Answer(f, adi, null, "OK");
            h.Invoke("mnuImportAdif_Click");

            List<VariablesQSORecord> after = InFile();
            Assert.Equal(before.Count, after.Count);
            // Records are compared field by field in file order. Every exported value, including
            // the 2.5 points and the comment with "<EOR>", must come back unchanged.
            for (int i = 0; i < before.Count; i++)
            {
                AssertSameFields(before[i], after[i]);
            }
            Assert.Equal(4, QSOList.QSOlist.Count);
        }

        [Fact]
        public void ADIFFieldsAreReadByTheirLengthsAfterAHeaderAndUnknownOnesIgnored()
        {
            // Text before <EOH> is header, not a record. Tags vary in case, QSO_DATE carries a :D
            // type suffix, and the comment's length of 11 covers exactly "a <b> c:d e", angle
            // brackets included.
            string text = "Exported by another logger <PROGRAMID:5>Other\r\n<adif_ver:5>3.1.0 <EOH>\r\n"
                + "<call:6>OH2ABC<band:3>40m <MODE:3>SSB <FREQ:5>7.150 <QSO_DATE:8:D>20241130 <TIME_ON:6>235959 "
                + "<RST_RCVD:2>57 <CQZ:2>15 <COMMENT:11>a <b> c:d e <MY_RIG:7>IC-7300 <APP_OTHER_X:1>y <eor>\r\n"
                + "<CALL:4>K1AB <BAND:3>20M <SRX:3>123 <EOR>";
            // The text splits into two records at each <eor> or <EOR>, and the header is not
            // counted as a record.
            List<Dictionary<string, string>> records = ADIF.ReadADIF(text);
            Assert.Equal(2, records.Count);
            VariablesQSORecord first = ADIF.RecordFromADIF(records[0]);
            // Band "40m" becomes "40", the :D date is converted to the slash form, and a six-digit
            // TIME_ON keeps only hours and minutes.
            Assert.Equal("OH2ABC 40 SSB 7.150 2024/11/30 23:59 57 15 a <b> c:d e", string.Join(" ", first.fldCall, first.fldBand, first.fldMode, first.fldFrequency, first.fldDateStr, first.fldTimeOnStr, first.fldRstR, first.fldCQZone, first.fldComments));
            // Reflection over all public fields of VariablesQSORecord checks that neither unknown
            // field's value landed anywhere.
            Assert.DoesNotContain(typeof(VariablesQSORecord).GetFields(), f => Convert.ToString(f.GetValue(first)).Contains("IC-7300") || Convert.ToString(f.GetValue(first)) == "y");
            // SRX maps to the received serial number.
            Assert.Equal("123", ADIF.RecordFromADIF(records[1]).fldSerialNoR);
        }

        [Fact]
        public void CabrilloWritesTheHeaderKeptInTheSettingsAndAQSOLinePerContact()
        {
            // The station's zone 14 appears as the sent zone on every QSO line.
            Variables.userCQZone = "14";
            VariablesQSORecord contact = Contact("W1AW", "20", "2024/11/30", "07:11");
            contact.fldCQZone = "5";
            contact.fldRstR = "579";
            Log(contact, Contact("JA1ABC", "40"));
            // The frequency is cleared only in the in-memory list, and the second QSO line then
            // shows 7000 for its 40 m band.
            QSOList.QSOlist[1].fldFrequency = "";
            bool written = false;
            h.OnDialog = f =>
            {
                // Any other dialog gets OK; the Cabrillo form is filled and Write pressed only on
                // its first appearance.
                if (!(f is frmCabrillo)) return Answer(f, null, null, "OK");
                if (written) return true;
                written = true;
                Set(f, "txtCallsign", "DL0XX", "txtSoapbox", "Fun.\r\nGood conditions.");
                // Write shows a message box: pressed outside the watcher's tick, which answers it.
                f.BeginInvoke(new Action(() => Press(f, "Write")));
                return true;
            };
            h.Invoke("writeCabrilloFileToolStripMenuItem_Click");

            // The file is written in the settings folder and named after the callsign typed.
            string[] lines = File.ReadAllLines(Path.Combine(SettingsFolder, "DL0XX.log"));
            Assert.Equal("START-OF-LOG: 3.0", lines[0]);
            Assert.Contains("CONTEST: CQ-WW-CW", lines);
            Assert.Contains("CATEGORY-OPERATOR: SINGLE-OP", lines);
            // The two-line soapbox text gives a SOAPBOX: line of its own for its second line.
            Assert.Contains("SOAPBOX: Good conditions.", lines);
            // Each line gives the frequency in kHz, the mode, date and time, then the sent call,
            // report and zone, then the worked call, report and zone. Zone 5 is padded to 05, and
            // the contact's report of 579 is kept.
            Assert.Contains("QSO: 14025 CW 2024-11-30 0711 DL0XX         599 14     W1AW          579 05     0", lines);
            Assert.Contains("QSO:  7000 CW 2024-11-30 1200 DL0XX         599 14     JA1ABC        599 05     0", lines);
            Assert.Equal("END-OF-LOG:", lines.Last());
            // The callsign typed is stored in the settings under CabrilloCallsign.
            Assert.Equal("DL0XX", MainWorker.Settings.GetUserPerferences("CabrilloCallsign", ""));
        }

        [Fact]
        public void BackupNowCopiesTheLogToTheFolderChosenAndTheTimerWhenItChanged()
        {
            Log(Contact("DL1ABC"));
            h.OnDialog = f =>
            {
                // Only the backup options form is handled: the folder is set, Backup Now is
                // pressed, and OK closes the form.
                if (!(f is frmBackupOptions)) return false;
                Set(f, "txtFolder", folder);
                Press(f, "Backup Now");
                return Press(f, "OK");
            };
            h.Invoke("mnuBackupOptionsToolStripMenuItem_Click");
            Assert.Equal(folder, Backup.BackupFolder);
            // Backup Now leaves exactly one copy matching LogData_2*.mdb in the chosen folder.
            Assert.Single(Directory.GetFiles(folder, "LogData_2*.mdb"));

            // BackupIfChanged keeps a single rolling copy named LogData_backup.mdb in the same
            // folder.
            Backup.BackupIfChanged();
            string rolling = Path.Combine(folder, "LogData_backup.mdb");
            Assert.True(File.Exists(rolling));
            File.WriteAllText(rolling, "old");
            // With needToBackup left false by the previous run, this call leaves the file as it
            // is. Once the flag is set to true, the next call copies the log over it again.
            Backup.BackupIfChanged();
            Assert.Equal("old", File.ReadAllText(rolling));
            Backup.needToBackup = true;
            Backup.BackupIfChanged();
            Assert.NotEqual("old", File.ReadAllText(rolling));
        }
    }
}

/*
 * Handles the main form's mode menu, its log-file menu commands, the timed polling of the log
 * file, and editing, deleting, sorting and duplicate checks in the QSO list. Most file commands
 * follow the same pattern. They turn fileTimer off, change the database file or its rows, and then
 * rebuild the view. The rebuild calls MainWorker.OpenLogFile, then UpdateMultiplierListsOnLoad,
 * ColorSectionsWorkedOnLoad and UpdateScoreLabels, and lists the calls, before turning the timer
 * back on. Commands that need direct access to the database file return early with a message on a
 * TCP network client. When TCP network logging is on, edits and deletes go out as tagged messages
 * to the server or to the clients instead of to the file.
 */
using System;
using System.Windows.Forms;
using ZalleDor;
using System.Data.OleDb;
using CefSharp;
using System.Net.Http;
using System.IO;
using NAudio.Wave;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The mode is stored first so that mnuModeChangeActions shows it in the status and label.
        /// The CW item is ticked last, after that method has unticked all three mode items.
        /// </summary>
        private void mnuModeCW_Click(object sender, EventArgs e)
        {
            Variables.currentMode = "CW";
            mnuModeChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuModeCW, (Variables.currentMode == "CW"));
        }

        /// <summary>
        /// Uses the same order as the CW handler: store the mode, run the shared reset, then tick
        /// the phone item.
        /// </summary>
        private void mnuModePH_Click(object sender, EventArgs e)
        {
            Variables.currentMode = "PH";
            mnuModeChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuModePH, (Variables.currentMode == "PH"));
        }

        /// <summary>
        /// Uses the same order as the other two mode handlers, ticking the digital item at the end.
        /// </summary>
        private void mnuModeDIG_Click(object sender, EventArgs e)
        {
            Variables.currentMode = "DIG";
            mnuModeChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuModeDIG, (Variables.currentMode == "DIG"));
        }

        /// <summary>
        /// Shared reset for a mode change. It clears every mode tick, refreshes the band and mode
        /// status, writes the mode label through RigInterface.PH_CWorDig, and then stops any CW
        /// output in progress. Callers tick the new item afterwards.
        /// </summary>
        public void mnuModeChangeActions()
        {
            mnuModeChecksClear();
            UpdateBandAndModeStatus();
            FormFunctions.SetTextToControl(this, lblMode, RigInterface.PH_CWorDig(Variables.currentMode), 0, true);

            // When the CW port and the PhoneWaves port have the same name, the CW port, the Winkey
            // and the PhoneWaves port are all closed. This way neither user is left holding the
            // shared port into the new mode.
            if (CW.comPortName == PhoneWaves.comPortName)
            {
                CW.ClosePort();
                Winkey.CloseWinkey();
                PhoneWaves.ClosePort();
            }
            // Keyboard sending is switched off, and the small dialogue label that goes with it is
            // hidden.
            if (CW.keyboardSending)
            {
                CW.keyboardSending = false;
                lblSmallDialogue.Visible = false;
            }
            // The loop delay timer and the repeat flag are cleared before StopSendingNow, so
            // neither is left set once sending stops.
            LooptimerDelay.Enabled = false;
            CW.RepeatOn = false;
            CW.StopSendingNow();
        }

        private void mnuModeChecksClear()
        {
            FormFunctions.SetMenuItemSafe(this, mnuModeCW, false);
            FormFunctions.SetMenuItemSafe(this, mnuModePH, false);
            FormFunctions.SetMenuItemSafe(this, mnuModeDIG, false);
        }

        /// <summary>
        /// Ticks only the item whose text matches what PH_CWorDig returns for the stored mode.
        /// Because the three strings differ, at most one item is ticked. If the result is none of
        /// them, no item is ticked. The other items are not unticked here.
        /// </summary>
        public void mnuModeCheckOnStartup()
        {
            FormFunctions.SetTextToControl(this, lblMode, RigInterface.PH_CWorDig(Variables.currentMode), 0, true);

            if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH") FormFunctions.SetMenuItemSafe(this, mnuModePH, true);
            if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW") FormFunctions.SetMenuItemSafe(this, mnuModeCW, true);
            if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG") FormFunctions.SetMenuItemSafe(this, mnuModeDIG, true);
        }

        /// <summary>
        /// Copies the open database to a path the user picks, then makes that copy the active log.
        /// The original file stays where it was with its contents unchanged.
        /// </summary>
        private void archiveLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Polling is paused while the connection is closed and the path changes, so the timer
            // cannot read the file in between.
            fileTimer.Enabled = false;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = MainWorker.userPathSettings;
            saveFileDialog1.FileName = "LogData";
            saveFileDialog1.Filter = "MDB files (*.mdb)|*.mdb";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            string newFilePath = "";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try

                {
                    // The connection is closed before copying, so the copy is made from a file
                    // this program is not holding open through its connection.
                    AccessDatabaseManager.CloseMDBConnection();
                    newFilePath = saveFileDialog1.FileName;
                    ApplicationPath.CopyFile(MainWorker.userPathFile, newFilePath);
                    // From here on, the log, the settings and the menu text refer to the new copy
                    // and not the original.
                    MainWorker.userPathFile = newFilePath;
                    // Closed again just before the persistent connection is opened on the new
                    // path.
                    AccessDatabaseManager.CloseMDBConnection();
                    AccessDatabaseManager.OpenAccessPersistentConnection(MainWorker.userPathFile);

                    MainWorker.OpenLogFile(MainWorker.userPathFile);
                    mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File: (" + MainWorker.userPathFile + ")";
                    MainWorker.SaveSettings();
                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();
                    // The edit/delete stamp is set to the current UTC time in a year-first format
                    // with seconds.
                    MainWorker.LastEditDeleteWriteDateString = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");
                }
                catch (Exception ex)
                {
                    // If CopyFile throws, userPathFile has not been changed yet. If a later step
                    // throws, the path already names the copy.
                    MessageBox.Show(ex.Message + "\r\n\r\nError saving file to a new location.");
                }
            }
            // Reached whether the dialog was accepted or cancelled, and after a failure too, so
            // polling always resumes here.
            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Adds the records from an ADIF file to the current database, then reloads and relists the
        /// log and notifies TCP clients. The warning appears before the file dialog, so it shows
        /// even if the user then cancels.
        /// </summary>
        private void mnuImportAdif_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            MessageBox.Show("If you have multiple clients connected to the database, please first close them before continuing.\r\n\r\nSince contest exchange fields are dynamic, reused and named in versatile ways, depending on the contest, ADIF imports may only be fully compatible from the newer C# versions of my software.  Some fields may not import from the older VB6 versions, or programs written by others.", "Please Be Sure Only One Client is Connected During Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            fileTimer.Enabled = false;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = MainWorker.userPathSettings;

            openFileDialog1.Filter = "ADIF files (*.adi)|*.adi|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                // DoEvents lets the wait cursor appear before the import starts; progressBar1 is
                // handed to the importer for its progress.
                Application.DoEvents();
                ADIF.ImportADIFFile(openFileDialog1.FileName, progressBar1, null);
                // Imported rows go into the file, so the whole log is read back from the file
                // before the lists and scores are rebuilt.
                MainWorker.OpenLogFile(MainWorker.userPathFile);
                UpdateMultiplierListsOnLoad();
                ColorSectionsWorkedOnLoad();
                UpdateScoreLabels();
                MainWorker.ListCallsInMainList(this, listView1);
                Cursor = Cursors.Default;
                // Runs only after a completed import. A cancelled dialog sends nothing.
                TellTCPClientsAboutFileChange();
            }
            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Writes the current log to an ADIF file. It has no TCP client guard, so a network client
        /// can export too. The suggested file name is only a default.
        /// </summary>
        private void mnuExportADIF_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.InitialDirectory = MainWorker.userPathSettings;
            saveFileDialog1.Filter = "ADIF files (*.adi)|*.adi|All files (*.*)|*.*";
            saveFileDialog1.FileName = "CQ-WW.adi";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                string destinationFile = saveFileDialog1.FileName;
                ADIF.ExportADIFFile(destinationFile, progressBar1, true, false);

                // Shown after ExportADIFFile returns. The message reports the chosen path; it does
                // not check the file.
                MessageBox.Show("The file was written to the directory:\r\n\r\n" + destinationFile + ".", "ADIF Export Complete.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Cursor = Cursors.Default;

            }

            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Erases the current database file and starts a new, empty log at the same path, after the
        /// user types YES.
        /// </summary>
        private void mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            fileTimer.Enabled = false;
            string strEntry = "";
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("Are you sure?", "Warning - this will permanently erase the data that resides in " + MainWorker.userPathFile + ".\r\n\r\nIf you are sure you would like to proceed, please type YES.", ref strEntry);
            // The check ignores case through ToUpper. For example "yes" or "Yes" proceeds, while
            // "Y" or an empty entry leaves everything as it was.
            if (strEntry.ToUpper() == "YES")
            {
                try
                {
                    // Operating-time tracking is stopped and the elapsed seconds are zeroed, then
                    // the display is refreshed to match the new contest.
                    TrackOperatingTime = false;
                    MainWorker.ContestSecondsElapsed = 0;
                    UpdateTotalOperatingTime();
                    // The connection is closed before the file at the same path is recreated.
                    AccessDatabaseManager.CloseMDBConnection();
                    // The in-memory QSO list and the list view are emptied, so no old rows stay
                    // after the reload.
                    QSOList.QSOlist.Clear();
                    listView1.Items.Clear();
                    MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
                    // Both loaded-key counters go back to 0 to match an empty file before
                    // OpenLogFile reads it.
                    MainWorker.LastLoadedPrimaryKey = 0;
                    MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;
                    MainWorker.OpenLogFile(MainWorker.userPathFile);
                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();
                    MainWorker.ListCallsInMainList(this, listView1);
                    TellTCPClientsAboutFileChange();
                }
                catch (Exception ex)
                {
                    // By the time an exception is caught, the in-memory list may already be
                    // cleared. The timer is turned back on before the early return.
                    MessageBox.Show(ex.Message + "\r\n\r\nError clearing existing data file.");
                    fileTimer.Enabled = true;
                    return;
                }
            }
            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Creates a new empty database at a chosen path and switches the log to it. On failure it
        /// goes back to the previous file.
        /// </summary>
        private void mnuStartANewContestWithANewDatabaseFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            fileTimer.Enabled = false;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = MainWorker.userPathSettings;
            saveFileDialog1.FileName = "LogData";
            saveFileDialog1.Filter = "MDB files (*.mdb)|*.mdb";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Kept so the catch can return to the file that was active before.
                string oldFilePath = MainWorker.userPathFile;
                try
                {
                    TrackOperatingTime = false;
                    MainWorker.ContestSecondsElapsed = 0;
                    UpdateTotalOperatingTime();
                    AccessDatabaseManager.CloseMDBConnection();
                    // The path is switched before the file is created, so CreateNewAccessDatabase,
                    // the connection and OpenLogFile all use the new name.
                    MainWorker.userPathFile = saveFileDialog1.FileName;
                    QSOList.QSOlist.Clear();
                    listView1.Items.Clear();
                    MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
                    AccessDatabaseManager.OpenAccessPersistentConnection(MainWorker.userPathFile);
                    MainWorker.LastLoadedPrimaryKey = 0;
                    MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;
                    MainWorker.OpenLogFile(MainWorker.userPathFile);
                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();
                    MainWorker.ListCallsInMainList(this, listView1);
                    // Settings are saved only after the new file has loaded and been listed. An
                    // earlier failure goes to the catch instead.
                    MainWorker.SaveSettings();
                    mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File: (" + MainWorker.userPathFile + ")";
                    TellTCPClientsAboutFileChange();
                }
                catch (Exception ex)
                {
                    // The path is restored and saved, so the settings on disk name the old file
                    // and not the one that failed to be created; the old log is listed again.
                    MainWorker.userPathFile = oldFilePath;
                    MainWorker.SaveSettings();
                    MainWorker.OpenLogFile(MainWorker.userPathFile);
                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();
                    MainWorker.ListCallsInMainList(this, listView1);
                    MessageBox.Show(ex.Message + "\r\n\r\nError creating new data file.");
                }
            }
            fileTimer.Enabled = true;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            fileTimer.Enabled = false;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.InitialDirectory = MainWorker.userPathSettings;
            openFileDialog1.Filter = "MDB files (*.mdb)|*.mdb";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Kept so the catch can reload the file that was active before.
                string oldFilePath = MainWorker.userPathFile;
                try
                {
                    TrackOperatingTime = false;
                    MainWorker.ContestSecondsElapsed = 0;
                    UpdateTotalOperatingTime();
                    AccessDatabaseManager.CloseMDBConnection();
                    MainWorker.userPathFile = openFileDialog1.FileName;
                    // The connection to the chosen file opens before the in-memory list is
                    // cleared. If it fails, the catch reloads the old path.
                    AccessDatabaseManager.OpenAccessPersistentConnection(MainWorker.userPathFile);
                    QSOList.QSOlist.Clear();
                    listView1.Items.Clear();
                    MainWorker.OpenLogFile(MainWorker.userPathFile);
                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();
                    MainWorker.ListCallsInMainList(this, listView1);
                    // Settings are saved only after the new file has loaded. If the load fails,
                    // the stored path still names the old file, so the catch restores the
                    // in-memory path and lists the old log again.
                    MainWorker.SaveSettings();
                    mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File: (" + MainWorker.userPathFile + ")";
                    // Runs for the new path after the settings are saved, followed by the notice
                    // to TCP clients.
                    MainWorker.GetEditDeleteDateFromFileAttibute(MainWorker.userPathFile);
                    TellTCPClientsAboutFileChange();
                }
                catch (Exception ex)
                {
                    MainWorker.userPathFile = oldFilePath;
                    MainWorker.OpenLogFile(MainWorker.userPathFile);
                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();
                    MainWorker.ListCallsInMainList(this, listView1);
                    MessageBox.Show(ex.Message + "\r\n\r\nError opening file.");
                }
            }
            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Polls the log file so this client picks up records that others added, edited or deleted.
        /// It does a full reload or an incremental update depending on what changed.
        /// </summary>
        public void fileTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // TCP clients get their changes over the network and do not poll the file.
                if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
                {
                    return;
                }
                // Polling is skipped while CW is being processed, while a call is being typed, or
                // while the delete button shows a selection. This way a reload cannot disturb the
                // user's current work.
                if (!CW.processingCWBuffer && txtEntryCall.TextLength == 0 && !btnDelete.Visible)
                {
                    // The edit/delete check runs first. When it fires, the log is fully reloaded,
                    // and the return skips the count check for this tick.
                    if (MainWorker.CheckForEditDeleteUpdate(MainWorker.userPathFile))
                    {
                        fileTimer.Enabled = false;
                        Backup.needToBackup = true;
                        lblDialogue.Text = "Refreshing log!\r\n\r\n(Another client edited or deleted a record).";
                        // DoEvents paints the refreshing message before the reload blocks the
                        // form.
                        Application.DoEvents();
                        MainWorker.OpenLogFile(MainWorker.userPathFile);
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1);
                        fileTimer.Enabled = true;
                        lblDialogue.Text = "";
                        return;
                    }

                    // CheckQSOCount returns the row count, -1 when the file is locked or corrupt,
                    // or -2 when it cannot be reached.
                    int count = MainWorker.CheckQSOCount(MainWorker.userPathFile);
                    if (count == -1)
                    {
                        // locked or corrupt database, skip
                        return;
                    }
                    if (count == -2)
                    {
                        // no file - disconnect and clear the log
                        fileTimer.Enabled = false;
                        // After the message, the list, CCounter and the key counters are cleared
                        // so the view shows an empty log. fileTimer stays off afterwards, so
                        // polling resumes only when code turns it on again.
                        MessageBox.Show("Unable to connect to your log file.  The most likely causes are that a network error caused this client to become disconnected or the file path is no longer valid.\r\n\r\nIf the server is down but will be up shortly, click OK to close this message box and then press Esc to reconnect to the server after it is back on line.\r\n\r\nIf the file has been moved to a new location, please click File > Open, navigate to your log file and select it.\r\n\r\n" + MainWorker.userPathFile, "Unable To Connect to the Log File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        QSOList.QSOlist.Clear();
                        MainWorker.CCounter = 0;
                        MainWorker.LastLoadedPrimaryKey = 0;
                        MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;
                        MainWorker.ListCallsInMainList(this, listView1);
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                    }

                    // A count of -2 fails the count > -1 test, so nothing reloads after the
                    // disconnect above.
                    if (count != MainWorker.CCounter && count > -1)
                    {
                        fileTimer.Enabled = false;
                        // A lower count, or nothing loaded yet, means a full reload. For example,
                        // with CCounter 120, a count of 118 calls OpenLogFile, while a count of
                        // 123 calls UpdateLogFile to add the new rows.
                        if (count < MainWorker.CCounter || MainWorker.CCounter == 0)
                            MainWorker.OpenLogFile(MainWorker.userPathFile);
                        else
                            MainWorker.UpdateLogFile(MainWorker.userPathFile);
                        // Any change that was read also raises the backup flag.
                        Backup.needToBackup = true;
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1);
                        fileTimer.Enabled = true;
                    }
                }
            }
            catch
            {
                // A failed reload leaves the timer on, so polling tries again at the next tick.
                fileTimer.Enabled = true;
            }
        }

        private void copyListedItemsToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies whatever the list view currently shows, which depends on the listAll filter.
            ListviewManager.CopyListViewToClipboard(listView1);
            MessageBox.Show("The listed items have been copied to your Windows clipboard.  Start your spreadsheet or word processsing program and from the menu items in that program click Edit > Paste.", "Copy Successful.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void showFileLocationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFileLocations FileLocations = new frmFileLocations();
            FileLocations.ShowDialog();
        }

        private void dXSpottingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWorker.telnetWorker.ShowDXSpottingForm();
        }

        /// <summary>
        /// The local named Backup hides the Backup class inside this method only.
        /// </summary>
        private void mnuBackupOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBackupOptions Backup = new frmBackupOptions();
            Backup.ShowDialog();
        }

        private void mnuDownloadCountryFiles_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown for the length of the download call and then set back to
            // the default.
            Cursor = Cursors.WaitCursor;
            MainWorker.DownloadCountryFilesFromAD1C();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Any selection shows the delete button, but only a single selection shows the edit
        /// button. For example, with three rows selected, delete shows and edit hides. If a right
        /// click was detected, the edit dialog opens at once for the first selected row.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                btnDelete.Visible = true;
                if (listView1.SelectedItems.Count == 1) btnEdit.Visible = true; else btnEdit.Visible = false;
                if (Listview1RightClickDetect) btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// Entering the call box hides both buttons. Because fileTimer_Tick skips while delete is
        /// visible, this also lets polling resume. The caret moves to the end of the text with
        /// nothing selected.
        /// </summary>
        private void txtEntryCall_Enter(object sender, EventArgs e)
        {
            btnDelete.Visible = false;
            btnEdit.Visible = false;
            txtEntryCall.SelectionLength = 0;
            txtEntryCall.SelectionStart = txtEntryCall.Text.Length;
        }

        /// <summary>
        /// Opens the edit dialog for the first selected row. Its QSO number is parsed from the
        /// first column, and Int32.Parse throws if that text is not a number.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            if (listView1.SelectedItems.Count > 0)
            {
                int QSONumber = Int32.Parse(listView1.SelectedItems[0].SubItems[0].Text);
                frmEditContestSpecific EditForm = new frmEditContestSpecific(QSONumber);
                EditForm.ShowDialog();
                // With file-based logging, the whole log is reloaded from the file after the
                // dialog closes.
                if (!NetworkLogging.TCPNetworkLogging)
                {
                    MainWorker.OpenLogFile(MainWorker.userPathFile);
                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();
                    MainWorker.ListCallsInMainList(this, listView1);
                }
                else
                {
                    // In TCP logging the edited record is found by primary key in QSOList. The
                    // server broadcasts an EDIT message to all clients, and a client sends it to
                    // the server. If no record matches, nothing is sent.
                    VariablesQSORecord qso = QSOList.QSOlist.Find(c => c.fldPrimaryKey == QSONumber);
                    if (qso != null)
                    {
                        if (!NetworkLogging.TCPNetworkClient)
                            networkBandAndChat.SendFromServerToClients("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + "</FROM><TRANSACTION>EDIT</TRANSACTION><XMLDATA>" + NetworkLogging.CreateStringRecord(qso) + "</XMLDATA><EOR>");
                        else
                            networkBandAndChat.SendFromClientToServer("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + "</FROM><TRANSACTION>EDIT</TRANSACTION><XMLDATA>" + NetworkLogging.CreateStringRecord(qso) + "</XMLDATA><EOR>");
                    }
                }
                txtEntryCall.Focus();
            }
            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Deletes all selected records after one confirmation. It deletes through SQL for file
        /// logging, or sends DELETE messages for TCP logging.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            if (listView1.SelectedItems.Count > 0)
            {
                int QSONumber = Int32.Parse(listView1.SelectedItems[0].SubItems[0].Text);
                // Moving focus to the call box can raise txtEntryCall_Enter, which hides the
                // buttons. The list selection stays, and the loop below still reads it.
                txtEntryCall.Focus();

                string del = "Are you sure you want to delete record " + QSONumber.ToString();
                // With two or more rows selected, the prompt drops the single record number.
                if (listView1.SelectedItems.Count > 1) del = "Are you sure you want to delete the selected records";

                DialogResult result1 = MessageBox.Show(del + "?", "Confirm Delete.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;

                    // The loop deletes one record at a time. Each QSO number is parsed from the
                    // first column and goes into the SQL as an integer or into a DELETE message.
                    for (int i = 0; i < listView1.SelectedItems.Count; i++)
                    {
                        QSONumber = Int32.Parse(listView1.SelectedItems[i].SubItems[0].Text);
                        if (!NetworkLogging.TCPNetworkLogging)
                        {
                            string query = "delete from tblcontacts where fldPrimaryKey=" + QSONumber.ToString();
                            AccessDatabaseManager.SendSQLCommandResetCounter(MainWorker.userPathFile, query);
                        }
                        else
                        {
                            if (!NetworkLogging.TCPNetworkClient)
                                networkBandAndChat.SendFromServerToClients("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + "</FROM><TRANSACTION>DELETE</TRANSACTION><XMLDATA>" + QSONumber.ToString() + "</XMLDATA><EOR>");
                            else
                                networkBandAndChat.SendFromClientToServer("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + "</FROM><TRANSACTION>DELETE</TRANSACTION><XMLDATA>" + QSONumber.ToString() + "</XMLDATA><EOR>");
                        }
                    }
                    // For file logging, the log is reloaded and the edit/delete file is written
                    // once for the whole batch, not once per record. In TCP mode, this method does
                    // not relist.
                    if (!NetworkLogging.TCPNetworkLogging)
                    {
                        // delete from main log  
                        MainWorker.OpenLogFile(MainWorker.userPathFile);
                        MainWorker.WriteEditDeleteFile(MainWorker.userPathFile, false);
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1);
                        Cursor = Cursors.Default;

                        // The resequence offer defaults to No. Yes runs the reset-counter handler
                        // with null arguments.
                        DialogResult result = MessageBox.Show("Deletion successful.\r\n\r\nRecord numbers will now be higher than your current contact count.\r\n\r\nThe program will continue to work just fine as is, but if you prefer to resequence your record numbers, you can click Yes to do so now.\r\n\r\nCAUTION - if multiple clients are connected to your database, click NO and wait until they disconnect before performing this function.", "Do You Want to Resequence Your Record Numbers?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Yes)
                        {
                            resetCounterToolStripMenuItem_Click(null, null);
                        }
                    }
                }
            }

            // Covers the No answer and the no-selection path, which never set the cursor back
            // themselves.
            Cursor = Cursors.Default;
            fileTimer.Enabled = true;
        }

        private void txtEntryCountryWorked_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys other than space go to the generic entry handler before the country lookup
            // runs.
            if (e.KeyChar != ' ') ThisFormTxtEntryKeypressGeneric(sender, e);

            // Looks up the typed text in the unique country names and their counters as each key
            // is pressed.
            StringFunctions.InStringKeyPressLookup(e, txtEntryCountryWorked, CountryList.countryNameUnique, CountryList.countryCounterUnique);

            // A space is handed to the generic handler when the box is empty or all of its text is
            // selected. It is also handed on when the caret sits before a character that is not a
            // space. For example, "UNITED" with the caret at the end does not pass the space on.
            if ((e.KeyChar == ' ' && (txtEntryCountryWorked.TextLength == 0 || txtEntryCountryWorked.SelectionLength == txtEntryCountryWorked.TextLength)) || (txtEntryCountryWorked.TextLength > txtEntryCountryWorked.SelectionStart && txtEntryCountryWorked.Text.Substring(txtEntryCountryWorked.SelectionStart, 1) != " "))
                ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// Sets the form size as a percentage of the screen. The value is stored as a fraction, and
        /// the new size applies after a restart.
        /// </summary>
        private void formSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the stored fraction as a percent, so 0.85 appears as "85".
            string strEntry = (Variables.userFormSize * 100).ToString();
            InputBox.Display("Form Size?", "Please enter the percentage of the screen you would like to use.  Below 70 may not display well, depending on your resolution.", ref strEntry);
            // An empty entry cancels and leaves the setting unchanged.
            if (strEntry.Length == 0) return;
            // TryParse writes straight into the setting. For example, "75" becomes 0.75, and "20"
            // becomes 0.2, which is then raised to the 0.3 minimum. Values above 100 are kept as
            // divided.
            if (double.TryParse(strEntry, out Variables.userFormSize))
            {
                Variables.userFormSize /= 100;
                if (Variables.userFormSize < 0.3) Variables.userFormSize = 0.3;
                Variables.ResetFormWidthandHeight = true;
                MainWorker.SaveSettings();

                MessageBox.Show("Please close and restart this program to display the form at your selected size.", "Please restart this program to complete the resize process.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // When the entry is not a number, the size is reset to 1, which is the full 100
                // percent, and saved. The resize flag is not set on this path.
                Variables.userFormSize = 1;
                MainWorker.SaveSettings();

                MessageBox.Show("Please enter a value between 30 and 100.", "Invalid value.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Removes duplicate records from the file under the contest's rules, then reloads and
        /// notifies clients. It needs direct file access, so a TCP client is turned away.
        /// </summary>
        private void mnuRemoveDuplicates_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            fileTimer.Enabled = false;
            FormFunctions.Beep();
            if (MessageBox.Show("Are you sure?  This action will delete all duplicate records under the rules for this contest.  The deleted records will not be recoverable!\r\n\r\nPlease close any other connected clients before continuing.\r\n\r\nIf you are unsure, first backup your data by clicking File > Export ADIF before executing this function.\r\n\r\nPlease click Yes to continue.  Please click No if you have any doubt!", "Confirm delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;
                // The backup is taken before any record is removed, and the removal itself reports
                // to progressBar1.
                Backup.PrimaryBackup();
                DupeCheck.RemoveAllDuplicatesFromFile(progressBar1);
                MainWorker.OpenLogFile(MainWorker.userPathFile);
                UpdateMultiplierListsOnLoad();
                ColorSectionsWorkedOnLoad();
                UpdateScoreLabels();
                txtEntryCall.Focus();
                MainWorker.ListCallsInMainList(this, listView1);
                // The edit/delete file is written after the removal and reload, before clients are
                // told about the change.
                MainWorker.WriteEditDeleteFile(MainWorker.userPathFile, false);
                Cursor = Cursors.Default;
                TellTCPClientsAboutFileChange();
            }
            fileTimer.Enabled = true;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void radioButtonAl_CheckedChanged(object sender, EventArgs e)
        {
            // The radio button's state picks whether the main list shows all calls, and the list
            // is redrawn at once.
            MainWorker.listAll = radioButtonAl.Checked;
            MainWorker.ListCallsInMainList(this, listView1);
        }

        private void writeCabrilloFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Polling stays off while the Cabrillo dialog is open and is turned back on when it
            // closes.
            fileTimer.Enabled = false;
            frmCabrillo Cabrillo = new frmCabrillo();
            Cabrillo.ShowDialog();
            txtEntryCall.Focus();
            fileTimer.Enabled = true;
        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Set the ListViewItemSorter property to a new ListViewItemComparer 
            // object.
            listView1.ListViewItemSorter = new Sorter();

            // Retrieve the object used to specify the sorting method.
            Sorter sorter = (Sorter)listView1.ListViewItemSorter;

            // Determine whether the column is the same as the last column clicked.

            sorter.Column = e.Column;
            // Column 0 holds the QSO number, so it is compared as a number and not as text.
            if (e.Column == 0)
                sorter.NumericSort = true;

            // LastSortOrder holds 0 for ascending and 1 for descending. For example, clicking
            // column 2 twice sorts it ascending and then descending. Clicking another column
            // starts it ascending again.
            if (e.Column == sortColumn)
            {
                // Reverse the current sort direction for this column.
                if (LastSortOrder == 0)
                {
                    sorter.Order = SortOrder.Descending;
                    LastSortOrder = 1;
                }
                else
                {
                    sorter.Order = SortOrder.Ascending;
                    LastSortOrder = 0;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                sorter.Order = SortOrder.Ascending;
                LastSortOrder = 0;
            }

            // Perform the sort with these new sort options.
            listView1.Sort();

            // Save the number of the column that is to be sorted; default to ascending.
            sortColumn = sorter.Column;
            // The sorter is removed after the one sort, so the list view does not keep re-sorting
            // as items are listed later.
            listView1.ListViewItemSorter = null;
            sorter = null;

            txtEntryCall.Focus();
        }

        /// <summary>
        /// Checks the typed call for duplicates and returns 1 if one is found, otherwise 0. It
        /// returns 0 without checking when the DX spot list has focus.
        /// </summary>
        public int DupeCheckForm1TabFromCall()
        {
            if (ActiveControl.Name == "lvDXSpot") return 0;
            // The label is cleared first, so an empty result from DupeCheckFromList means no
            // duplicate.
            lblDialogue.Text = "";
            lblDialogue.Text = DupeCheck.DupeCheckFromList(txtEntryCall.Text);
            if (lblDialogue.Text.Length > 0)
            {
                lblDialogue.BackColor = System.Drawing.Color.Red;
                lblPossibleDuplicates.Text = "";
                lblPossibleDuplicates.BackColor = this.BackColor;
                MainWorker.PlayDuplicateSound();
                // When duplicates are not allowed, the entry boxes are cleared and focus goes back
                // to the call box. The method returns 1 in either case.
                if (!MainWorker.AllowDuplicates)
                {
                    ClearLocalAllEntryTextBoxes();
                    txtEntryCall.Focus();
                }
                return 1;
            }


            return 0;
        }

    }

}

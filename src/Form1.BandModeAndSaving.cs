/*
 * Handles part of the main logging form: finding DX spots by section, menu toggles, cycling band
 * and mode from label clicks, date and time entry in post-contest mode, the refresh interval,
 * rebuilding the log file, saving each QSO in the background, and saving or loading list column
 * layout. The long operations pause fileTimer while they run and turn it back on when they finish.
 * The two rebuild commands close the database connection, back up the file, recreate it and write
 * records into it, then reload it from disk and redraw multipliers, section colours, scores and
 * the main list. A QSO save sets accessingDatabase in backgroundWorker1_DoWork, and
 * backgroundWorker1_RunWorkerCompleted clears that flag on every path. It also decides whether the
 * log needs to be reloaded.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Looks through the spot list for the highest-index spot whose comments contain sec as a
        /// separate word and whose frequency parses. It puts that spot's call in the entry field
        /// and shows it in lblDialogue, then returns after the first match. If nothing matches, no
        /// control or rig setting changes.
        /// </summary>
        private void TuneToLastSpotAfterLblSectionClick(string sec)
        {
            // Counts down from the last index to 0, so an empty spot list runs no iterations.
            for (var i = DXSpotsList.DXSpotslist.Count - 1; i > -1; i--)
            {
                // The comments are upper-cased before the check, but sec is passed unchanged.
                if (StringFunctions.InStringSpaceBeginningEndCheck(DXSpotsList.DXSpotslist[i].dxComments.ToUpper(), sec))
                {
                    double dblFreq = 0;
                    // A spot whose frequency text does not parse is skipped, and the search moves
                    // on to lower indexes.
                    if (double.TryParse(DXSpotsList.DXSpotslist[i].dxFrequency, out dblFreq))
                    {
                        txtEntryCall.Text = DXSpotsList.DXSpotslist[i].dxCall;
                        txtEntryCall.Focus();
                        // Setting the selection length to zero and then the start to the text
                        // length puts the caret after the call, ready for more typing.
                        txtEntryCall.SelectionLength = 0;
                        txtEntryCall.SelectionStart = txtEntryCall.TextLength;
                        lblDialogue.Text = DXSpotsList.DXSpotslist[i].dxCall + @": " + sec + " on " + DXSpotsList.DXSpotslist[i].dxFrequency + @"!";
                        // Lets the call field and the dialogue label repaint before the rig
                        // command is sent.
                        Application.DoEvents();
                        // The rig is tuned only while it is being polled. Without polling, the
                        // call and message are still filled in.
                        if (RigInterface.PollingRig)
                            RigInterface.ChangeFrequency(dblFreq, true, false);

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same search as TuneToLastSpotAfterLblSectionClick but only writes the spot text
        /// into lblPossibleDuplicates, leaving the call field and rig alone. Any exception during
        /// the scan is swallowed, and the label keeps its old text.
        /// </summary>
        private void DisplaySpotOnMouseHover(string sec)
        {
            try
            {
                for (var i = DXSpotsList.DXSpotslist.Count - 1; i > -1; i--)
                {
                    if (StringFunctions.InStringSpaceBeginningEndCheck(DXSpotsList.DXSpotslist[i].dxComments.ToUpper(), sec))
                    {
                        double dblFreq = 0;
                        if (double.TryParse(DXSpotsList.DXSpotslist[i].dxFrequency, out dblFreq))
                        {
                            var spotText = DXSpotsList.DXSpotslist[i].dxCall + @": " + sec + " on " + DXSpotsList.DXSpotslist[i].dxFrequency + @"!";
                            lblPossibleDuplicates.Text = spotText;
                            break;
                        }
                    }
                }

              
            }
            catch
            {
                // ignored
            }
        }

        private void lvDXSpot_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flips the menu check. The information box appears only when duplicates are being turned
        /// on.
        /// </summary>
        private void allowDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (allowDuplicatesToolStripMenuItem.Checked)
            {
                allowDuplicatesToolStripMenuItem.Checked = false;
            }
            else
            {
                allowDuplicatesToolStripMenuItem.Checked = true;
                MessageBox.Show(@"With Allow Duplicates enabled, you will still be alerted to duplicates, but you will be able to log them from the main form." + "\r\n\r\n", @"Allow Duplicates Enabled", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Runs after either branch, so MainWorker.AllowDuplicates always matches the menu
            // check.
            MainWorker.AllowDuplicates = allowDuplicatesToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Stops any CW being sent and closes the CW port before opening the CW setup form
        /// non-modally.
        /// </summary>
        private void cWSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
           CW.StopSendingNow();
            CW.ClosePort();
            var frmSend = new frmCW();
            frmSend.Show();
        }

        /// <summary>
        /// On each tick in CW mode, a buffer that starts with "RI:" is handed to the rig API when a
        /// rig other than "None" is being polled. Otherwise LooptimerDelay is switched off and, in
        /// CW mode, the buffer is sent through the normal keying path. Exceptions are ignored.
        /// </summary>
        private void CWtimerDelay_Tick(object sender, EventArgs e)
        {
            try
            {
                // The length check comes first so Substring(0, 3) cannot throw on a short buffer.
                // For example, "RI:" followed by text qualifies, while "RI" alone goes to the else
                // branch.
                if (Variables.currentMode == "CW" && RigInterface.RigName != "None" && RigInterface.PollingRig && CW.F1String.Length > 2 && CW.F1String.Substring(0, 3) == "RI:")
                {
                    CW.APIProcessCWCommands(CW.F1String);
                    Application.DoEvents();
                }
                else
                {
                    // Runs in every mode on this path, so in a non-CW mode LooptimerDelay is
                    // turned off and nothing is sent.
                    LooptimerDelay.Enabled = false;
                    if (Variables.currentMode == "CW")
                    {
                        CW.SendBuffer(CW.F1String, lblSmallDialogue);
                        // With keying option 3 the Winkey status timer is started after the buffer
                        // is queued.
                        if (CW.KeyingOption == 3)
                        {
                            tmrWinkeyStatus.Enabled = true;
                        }
                    }
                }
            }
            catch
            { }
        }




        private void txtEntryRSTS_TextChanged(object sender, EventArgs e)
        {
           // Copies the RST sent text into CW.RSTSentField on every change.
           CW.RSTSentField = txtEntryRSTS.Text;
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void phoneSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the phone setup form non-modally.
            var frm = new frmPhone();
            frm.Show();
        }


        private void txtEntryOther7_TextChanged(object sender, EventArgs e)
        {

        }

        private void WMPlayer_Enter(object sender, EventArgs e)
        {

        }


      
        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSetupForm();
        }

        /// <summary>
        /// Pauses the file refresh while the modal setup dialog is open. When it closes, the
        /// exchange labels are rebuilt and the contest's mode is applied, then scores are redrawn
        /// and the refresh resumes.
        /// </summary>
        private void ShowSetupForm()
        {
            var frmSetup = new frmSetupSpecific();
            fileTimer.Enabled = false;
            frmSetup.ShowDialog();
            PopulateExchangeLabels();
            // The mode is changed by calling the menu handlers directly with lblMode as sender and
            // null event arguments. A contest mode other than CW, SSB or RTTY leaves the current
            // mode as it is.
            if (Variables.ModeForThisContest.Length > 0)
            {
                object sender = lblMode;
                EventArgs e = null;
                if (Variables.ModeForThisContest == "CW")
                {
                    mnuModeCW_Click(sender, e);
                }

                if (Variables.ModeForThisContest == "SSB")
                {
                    mnuModePH_Click(sender, e);
                }

                if (Variables.ModeForThisContest == "RTTY")
                {
                    mnuModeDIG_Click(sender, e);
                }

            }
            UpdateScoreLabels();
            fileTimer.Enabled = true;
        }
        private void colorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Font and colour changes are refused while DX spotting is on or the form size is not
            // 1 (100%), and the operator is told to change those first.
            if (MainWorker.telnetWorker.TelnetEnabled() || Variables.userFormSize != 1)
            {
                MessageBox.Show(@"For best font size selection results, please first disable DX Spots and set your form size to 100% from the Settings > Appearance menu options.  Then restart this software and adjust the font to your preference.", @"Please Disable DX Spotting and Set Form Size to 100% for Best Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // This check returns before fileTimer is touched, so a refusal leaves the refresh
            // running.
            if (CheckFormWidthAndHeight() == false) return;

            fileTimer.Enabled = false;
            var frmColor = new frmColorSelect();
            frmColor.ShowDialog();
            txtEntryCall.Focus();

            // After the colour dialog closes, colours, list fonts and section colouring are
            // applied again so the new choices show at once.
            AssignColors(true);

            UpdateCustomizedColorsAndFonts();

            ColorSectionsWorkedOnLoad();

            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Copies the stored list colours, list fonts and form colour onto the controls. Only the
        /// text box that currently has focus gets the active back colour.
        /// </summary>
        private void UpdateCustomizedColorsAndFonts()
        {
            listView1.ForeColor = Variables.MainListForecolor;
            listView1.BackColor = Variables.MainListBackcolor;
            listView1.Font = Variables.MainListFont;

            lvDXSpot.ForeColor = Variables.DXListForecolor;
            lvDXSpot.BackColor = Variables.DXListBackcolor;
            lvDXSpot.Font = Variables.DXListFont;

            BackColor = Variables.FormColor;
            if (ActiveControl is TextBox)
            {
                ActiveControl.BackColor = Variables.ActiveTextBoxBackColor;
            }

        }


        private void lblBand_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click moves the band up. Any other button, including middle, moves it down.
            if (e.Button.ToString() == @"Left")
            {
                IncrementBandUp();
            }
            else
            {
                IncrementBandDown();
            }
        }

        /// <summary>
        /// Moves to the next band by calling that band's menu handler with lblBand as sender and
        /// null arguments. A band string not listed here does nothing. Starting from "160", up goes
        /// 80, 40, 20, 15, 10, then back to 160. From "6", up goes 2, 1.25, 70, 33, 23, 13, 9, 6cm,
        /// 3, then 160.
        /// </summary>
        private void IncrementBandUp()
        {
            object sender = lblBand;
            EventArgs e = null;
            string band = Variables.currentBand;
            switch (band)
            {
                case "1.25":
                    mnuBand70_Click(sender, e);
                    break;
                case "10":
                    mnuBand160_Click(sender, e);
                    break;
                // "12", "17", "30" and "60" move to the neighbouring band in the table, but no
                // case leads into them.
                case "12":
                    mnuBand10_Click(sender, e);
                    break;
                case "13":
                    mnuBand9_Click(sender, e);
                    break;
                case "15":
                    mnuBand10_Click(sender, e);
                    break;
                case "17":
                    mnuBand15_Click(sender, e);
                    break;
                case "2":
                    mnuBand125_Click(sender, e);
                    break;
                case "20":
                    mnuBand15_Click(sender, e);
                    break;
                case "23":
                    mnuBand13_Click(sender, e);
                    break;
                case "3":
                    mnuBand160_Click(sender, e);
                    break;
                case "30":
                    mnuBand20_Click(sender, e);
                    break;
                case "33":
                    mnuBand23_Click(sender, e);
                    break;
                case "40":
                    mnuBand20_Click(sender, e);
                    break;
                case "6cm":
                    mnuBand3_Click(sender, e);
                    break;
                case "6":
                    mnuBand2_Click(sender, e);
                    break;
                case "60":
                    mnuBand40_Click(sender, e);
                    break;
                case "70":
                    mnuBand33_Click(sender, e);
                    break;
                case "80":
                    mnuBand40_Click(sender, e);
                    break;
                case "160":
                    mnuBand80_Click(sender, e);
                    break;
                case "9":
                    mnuBand6cm_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Reverse of IncrementBandUp. From "10", down goes 15, 20, 40, 80, 160, then back to 10.
        /// From "3", down goes 6cm, 9, 13, 23, 33, 70, 1.25, 2, 6, then joins the HF loop at 10.
        /// </summary>
        private void IncrementBandDown()
        {
            object sender = lblBand;
            EventArgs e = null;
            string band = Variables.currentBand;
            switch (band)
            {
                case "1.25":
                    mnuBand2_Click(sender, e);
                    break;
                case "10":
                    mnuBand15_Click(sender, e);
                    break;
                case "12":
                    mnuBand15_Click(sender, e);
                    break;
                case "13":
                    mnuBand23_Click(sender, e);
                    break;
                case "15":
                    mnuBand20_Click(sender, e);
                    break;
                case "17":
                    mnuBand20_Click(sender, e);
                    break;
                case "2":
                    mnuBand6_Click(sender, e);
                    break;
                case "20":
                    mnuBand40_Click(sender, e);
                    break;
                case "23":
                    mnuBand33_Click(sender, e);
                    break;
                case "3":
                    mnuBand6cm_Click(sender, e);
                    break;
                case "30":
                    mnuBand40_Click(sender, e);
                    break;
                case "33":
                    mnuBand70_Click(sender, e);
                    break;
                case "40":
                    mnuBand80_Click(sender, e);
                    break;
                case "6cm":
                    mnuBand9_Click(sender, e);
                    break;
                case "6":
                    mnuBand10_Click(sender, e);
                    break;
                case "60":
                    mnuBand80_Click(sender, e);
                    break;
                case "70":
                    mnuBand125_Click(sender, e);
                    break;
                case "80":
                    mnuBand160_Click(sender, e);
                    break;
                case "160":
                    mnuBand10_Click(sender, e);
                    break;
                case "9":
                    mnuBand13_Click(sender, e);
                    break;
            }
        }

        private void lblMode_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Toggles between CW and phone using the mode class returned by RigInterface.PH_CWorDig.
        /// Any other class, such as digital, leaves the mode unchanged.
        /// </summary>
        private void IncrementModeUp()
        {
            object sender = lblMode;
            EventArgs e = null;
            var strMode = RigInterface.PH_CWorDig(Variables.currentMode);

            switch (strMode)
            {
                case @"CW":
                    mnuModePH_Click(sender, e);
                    break;
                case @"PH":
                    mnuModeCW_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Identical to IncrementModeUp: with only two modes in the cycle, both directions are the
        /// same toggle.
        /// </summary>
        private void IncrementModeDown()
        {
            object sender = lblMode;
            EventArgs e = null;
            var strMode = RigInterface.PH_CWorDig(Variables.currentMode);

            switch (strMode)
            {
                case @"CW":
                    mnuModePH_Click(sender, e);
                    break;
                case @"PH":
                    mnuModeCW_Click(sender, e);
                    break;
            }
        }
        /// <summary>
        /// Toggles post-contest mode. The date and time-on fields, their labels and the menu check
        /// are shown or hidden along with the flag.
        /// </summary>
        private void postContestModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PostContestMode == false)
            {
                PostContestMode = true;
                txtEntryDate.Visible = true;
                txtEntryTimeOn.Visible = true;
                lblEntryDate.Visible = true;
                lblEntryTimeOn.Visible = true;
                postContestModeToolStripMenuItem.Checked = true;
            }
            else
            {
                PostContestMode = false;
                txtEntryDate.Visible = false;
                txtEntryTimeOn.Visible = false;
                lblEntryDate.Visible = false;
                lblEntryTimeOn.Visible = false;
                postContestModeToolStripMenuItem.Checked = false;
            }

        }
        private void txtEntryDate_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtEntryTimeOn_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtEntryDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (character 8) skips both the generic handling and the date/time filter, so
            // it always edits the field.
            if (e.KeyChar == 8) return; //backspace
            ThisFormTxtEntryKeypressGeneric(sender, e);
            // The date/time filter runs only if the generic handler left KeyChar nonzero.
            if (e.KeyChar > 0) StringFunctions.NumberForceDateTime(e, true);
        }

        private void txtEntryTimeOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) return; //backspace
            ThisFormTxtEntryKeypressGeneric(sender, e);
            if (e.KeyChar > 0) StringFunctions.NumberForceDateTime(e, true);
        }

        private void txtEntryDate_Leave(object sender, EventArgs e)
        {
            // An empty field is accepted. Non-empty text that fails validation sends focus back to
            // the field before the message appears.
            if (txtEntryDate.TextLength > 0)
            {
                if (!StringFunctions.CheckValidDateTime(txtEntryDate.Text))
                {
                    txtEntryDate.Focus();
                    MessageBox.Show(txtEntryDate.Text + @" is an invalid date format.", @"Invalid Date Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// When the field is empty on entry, it is filled with the date of the last QSO in the
        /// in-memory list. If the list is empty, today's UTC date is used in yyyy/MM/dd form.
        /// </summary>
        private void txtEntryDate_Enter(object sender, EventArgs e)
        {
            if (txtEntryDate.TextLength == 0)
            {
                if (QSOList.QSOlist.Count > 0)
                {
                    txtEntryDate.Text = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldDateStr;
                }
                else
                {
                    txtEntryDate.Text = DateTime.UtcNow.ToString("yyyy/MM/dd");
                }
            }

            // Selects the whole text so that typing replaces the suggested value.
            txtEntryDate.SelectionLength = txtEntryDate.TextLength;
            txtEntryDate.SelectionStart = 0;
        }

        /// <summary>
        /// Works like the date field: it uses the last QSO's time-on, or the current UTC time as
        /// 24-hour HH:mm when the log is empty.
        /// </summary>
        private void txtEntryTimeOn_Enter(object sender, EventArgs e)
        {
            if (txtEntryTimeOn.TextLength == 0)
            {
                if (QSOList.QSOlist.Count > 0)
                {
                    txtEntryTimeOn.Text = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldTimeOnStr;
                }
                else
                {
                    txtEntryTimeOn.Text = DateTime.UtcNow.ToString("HH:mm");
                }
            }

            txtEntryTimeOn.SelectionLength = txtEntryTimeOn.TextLength;
            txtEntryTimeOn.SelectionStart = 0;
        }

        /// <summary>
        /// Shows the current interval in whole seconds using integer division, for example 60000 ms
        /// shows as "60". The refresh is paused while the box is open.
        /// </summary>
        private void refreshRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            var refreshInterval = (fileTimer.Interval / 1000).ToString("N0");
            SystemSounds.Asterisk.Play();
            InputBox.Display("Refresh Rate",
                "The refresh rate determines how often your log file is checked to see if another client has updated it.  If so, the new data is loaded." + "\r\n\r\n" +
                "Your log file is also checked for new entries from all clients and updated each time you enter a contact." + "\r\n\r\n" +
                "For fast entry response and crisp CW, the check is temporarily suspended while there are any characters in the Call field" + "\r\n" +
                "or while you are transmitting CW from the software." + "\r\n\r\n" +
                "High refresh rates require more overhead and increase network traffic, so select a longer duration if you notice a lag on your system." + "\r\n\r\n" +
                "A 60 second refresh rate is fine in most cases." + "\r\n\r\n" +
                "Please enter your desired refresh rate interval in seconds (between 60 and 5).", ref refreshInterval);


            var refreshIntervalInt = 0;
            // Text that does not parse leaves refreshIntervalInt at 0, which skips both updates
            // below.
            int.TryParse(refreshInterval, out refreshIntervalInt);

            if (refreshIntervalInt > 0)
            {
                // Only 5 to 60 seconds changes the timer, for example "10" becomes 10000 ms. A
                // positive value outside that range, such as "90", keeps the old interval, but the
                // old interval is still copied to MainWorker.RefreshRate.
                if (refreshIntervalInt > 4 && refreshIntervalInt < 61)
                    fileTimer.Interval = refreshIntervalInt * 1000;

                MainWorker.RefreshRate = fileTimer.Interval;
            }

            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the log file from the in-memory QSO list, keeping only records whose primary
        /// key is at or below the entered number. Any entry that is not a whole number of 0 or
        /// more leaves the file untouched.
        /// </summary>
        private void resetCounterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A TCP network client has no direct access to the database file, so the rebuild is
            // refused there. The server or a file-share client must run it.
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show(@"This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + @" can perform this function." + "\r\n\r\n" + @"Please either switch to the File Share Network method (Settings > Network) or have the server perform this function.", @"Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            fileTimer.Enabled = false;
            // The input box is pre-filled with the last loaded primary key increment.
            var numberValue = MainWorker.LastLoadedPrimaryKeyNumberIncrement.ToString();
            SystemSounds.Asterisk.Play();
            InputBox.Display("Reset Counter",
                "Use this function to clear record numbers from your log file that are higher than the value you specify below." + "\r\n\r\n" +
                "Note that after you execute this function, if you previously deleted QSO records below the number you enter," + "\r\n" +
                "some of your QSOs may be assigned new, lower record numbers." +
                "\r\n\r\n" + MainWorker.userPathFile + "\r\n\r\n" +
                "To prevent data loss, please close all other clients before continuing!" + "\r\n\r\n" +
                "Please enter the highest record number that you would like to keep." + "\r\n\r\n" +
                "ALL RECORDS HIGHER THAN THE NUMBER THAT YOU ENTER BELOW WILL BE DELETED!" +
                "",
                ref numberValue);
            var validNumber = 0;
            // Non-numeric or negative input skips the rebuild entirely. The timer and cursor are
            // still restored at the end.
            if (int.TryParse(numberValue, out validNumber) && validNumber >= 0)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // The connection is closed so the file is not held open while it is backed up
                    // and recreated.
                    AccessDatabaseManager.CloseMDBConnection();
                    Backup.PrimaryBackup();
                    // The new file at the same path is filled from the in-memory QSO list, so that
                    // list is the source of the kept records.
                    MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);

                    // The bar's maximum is the entered number and each kept record adds one. For
                    // example, entering 100 with 80 records at or below key 100 leaves the bar at
                    // 80.
                    progressBar1.Maximum = validNumber;
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;

                    foreach (var q in QSOList.QSOlist)
                    {
                        if (q.fldPrimaryKey <= validNumber)
                        {
                            MainWorker.AddRecord(q, 1);
                            progressBar1.Value++;
                        }
                    }

                    // After writing, memory and the list view are cleared and the file is opened
                    // again, so everything on screen comes from the rebuilt file.
                    AccessDatabaseManager.CloseMDBConnection();
                    QSOList.QSOlist.Clear();
                    listView1.Items.Clear();
                    progressBar1.Visible = false;
                    MainWorker.OpenLogFile(MainWorker.userPathFile);

                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();
                    MainWorker.ListCallsInMainList(this, listView1, -1);
                    // Writes the edit/delete file and then notifies TCP clients so other stations
                    // pick up the rewritten log.
                    MainWorker.WriteEditDeleteFile(MainWorker.userPathFile,false);
                    TellTCPClientsAboutFileChange();
                }
                catch (Exception ex)
                {
                    // On failure, the timer, progress bar and cursor are reset here as well as
                    // after the block.
                    MessageBox.Show(ex.Message + "\r\n\r\n" + @"Error during counter reset.");
                    fileTimer.Enabled = true;
                    progressBar1.Visible = false;
                    Cursor = Cursors.Default;
                }
            }

            Cursor = Cursors.Default;
            fileTimer.Enabled = true;
        }

        private void sortLogOnDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show(@"This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + @" can perform this function." + "\r\n\r\n" + @"Please either switch to the File Share Network method (Settings > Network) or have the server perform this function.", @"Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            fileTimer.Enabled = false;
            SystemSounds.Asterisk.Play();
            // Continues only when the dialog result's text is "OK". Cancel leaves the log
            // untouched and just resumes the timer.
            if (MessageBox.Show(@"Use this function to sort your log by date and time." + "\r\n\r\n" +
                "Note that after you execute this function, if you previously deleted QSO records, some of your QSOs may be assigned new, lower record numbers." +
                "\r\n\r\n" +
                "Before continuing, please close any other clients connected to:" +
                "\r\n\r\n" + MainWorker.userPathFile + ".\r\n\r\n" +
                "Once executed, this function can not be undone.  If you are uncertain, please first create a backup by clicking File > Export ADIF.\r\n\r\n" +
                "Please click OK to continue or Cancel to exit.",
                @"Sort Log on Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Question).ToString() == @"OK")
            {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // The backup is taken before anything is read or recreated.
                        Backup.PrimaryBackup();

                        // Sorting is done by the database on the stored text of fldDateStr and
                        // fldTimeOnStr. That order is chronological when these hold fixed-width,
                        // year-first dates and 24-hour times, like the values this form pre-fills.
                        var strSQL = "select * from tblcontacts order by fldDateStr, fldTimeOnStr";
                        MainWorker.RetrieveTempRecordsQuery(MainWorker.userPathFile, strSQL);

                        // The file is replaced only when the sorted query returned as many records
                        // as the in-memory log. Otherwise nothing is rewritten and no message is
                        // shown.
                        if (QSOListTemp.QSOlistTemp.Count == QSOList.QSOlist.Count)
                        {

                            AccessDatabaseManager.CloseMDBConnection();
                            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);

                            // The maximum is one more than the record count, so the increments
                            // cannot pass it.
                            progressBar1.Maximum = QSOListTemp.QSOlistTemp.Count+1;
                            progressBar1.Value = 0;
                            progressBar1.Visible = true;

                            foreach (var q in QSOListTemp.QSOlistTemp)
                            {
                                MainWorker.AddRecord(q, 1);
                                progressBar1.Value++;
                            }

                            AccessDatabaseManager.CloseMDBConnection();
                            QSOList.QSOlist.Clear();
                            listView1.Items.Clear();
                            progressBar1.Visible = false;
                            MainWorker.OpenLogFile(MainWorker.userPathFile);
                            UpdateMultiplierListsOnLoad();
                            ColorSectionsWorkedOnLoad();
                            UpdateScoreLabels();
                            MainWorker.ListCallsInMainList(this, listView1, -1);
                            MainWorker.WriteEditDeleteFile(MainWorker.userPathFile, false);
                            TellTCPClientsAboutFileChange();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\r\n\r\n" + @"Error sorting log file.");
                        fileTimer.Enabled = true;
                        progressBar1.Visible = false;
                        Cursor = Cursors.Default;
                    }
            }

            fileTimer.Enabled = true;
            Cursor = Cursors.Default;
        }

        private void tmrTest_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the worker thread after a QSO is entered. e.Result tells the completed handler
        /// what to reload: "None" means the file's last index matches this record, "Open" means it
        /// is lower and the whole log is reopened, "Update" means it is higher because other
        /// clients added records. If the save throws, the result stays null, the operator is told
        /// and the completed handler takes the "Update" path.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The timer is switched off through FormFunctions rather than directly, because
                // this code is not running on the UI thread.
                FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
                // Stays true until RunWorkerCompleted clears it on every one of its paths.
                accessingDatabase = true;

                    var data = e.Argument as VariablesQSORecord;
                    MainWorker.AddRecord(data, 0);
                    // Both counters advance only after AddRecord returns without throwing.
                    MainWorker.LastLoadedPrimaryKeyNumberIncrement++;
                    MainWorker.CCounter++;
                    e.Result = "None";

                    // The record was just written with its own primary key, so any other value of
                    // lastIndexNumber shows the file has changed around it.
                    var lastIndexNumber = MainWorker.DetermineLastIndexNumberEntered(MainWorker.userPathFile, data.fldCall, data.fldDateStr, data.fldTimeOnStr);
                    // For example, a record saved with key 120 gives "Open" if the file reports
                    // 118, and "Update" if it reports 125.
                    if (lastIndexNumber != data.fldPrimaryKey)
                    {
                        if (lastIndexNumber < data.fldPrimaryKey)
                        {
                            e.Result = "Open";
                        }
                        else
                        {
                            e.Result = "Update";
                        }
                    }

                // Runs only when the save and the index check succeeded. An earlier exception
                // skips it.
                MainWorker.PostEnterProcessing(this, txtEntryCall, txtEntryFrequency);
            }
            catch (Exception ex)
            {
                // The message appears only if the exception came before a result was set. A
                // failure after the save is silent.
                if (e.Result == null)
                {
                    FormFunctions.SetTextToControl(this, lblDialogue, "This contact was NOT saved to the log file!\r\n\r\n" + ex.Message, 0, true);
                }
            }
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null result, from a failed save, is neither "None" nor "Open", so it falls
                // through to UpdateLogFile.
                var reloadAction = e.Result as string;

                // The file matched this record, so the timer is restarted and the flag cleared
                // without any reload.
                if (reloadAction == "None")
                {
                    fileTimer.Enabled = true;
                    accessingDatabase = false;
                    return;
                }
                
                // "Open" reloads the whole log. Otherwise only new records are read in, then
                // multipliers, section colours, scores and the list are redrawn.
                if (reloadAction == "Open")
                {
                    MainWorker.OpenLogFile(MainWorker.userPathFile);
                }
                else
                {
                    MainWorker.UpdateLogFile(MainWorker.userPathFile);
                }

                UpdateMultiplierListsOnLoad();
                ColorSectionsWorkedOnLoad();
                UpdateScoreLabels();
                MainWorker.ListCallsInMainList(this, listView1, -1);

                fileTimer.Enabled = true;
                accessingDatabase = false;
            }
            catch
            {
                fileTimer.Enabled = true;
                accessingDatabase = false;
            }
        }



        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Reset on every press, so the flag reflects only the most recent mouse button.
            Listview1RightClickDetect = false;
            if (e.Button.ToString() == "Right")
            {
                Listview1RightClickDetect = true;
            }
        }

        private void fillFieldsWhenTabbingFromCallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the setting and keeps the menu check in step with it.
            if (Variables.FillFieldsWhenTabbingFromCall)
            {
                Variables.FillFieldsWhenTabbingFromCall = false;
            }
            else
            {
                Variables.FillFieldsWhenTabbingFromCall = true;
            }

            fillFieldsWhenTabbingFromCallToolStripMenuItem.Checked = Variables.FillFieldsWhenTabbingFromCall;
        }

        /// <summary>
        /// Band and mode come from the current values only while the rig is not being polled. CW
        /// gets 599 reports and every other mode gets 59. The date is today's UTC date, and the
        /// time is copied from the UTC clock label, so it matches what the operator sees.
        /// </summary>
        private void FillFieldsWhenTabbingFromCallField()
        {
            if (RigInterface.PollingRig == false)
            {
                txtEntryBand.Text = Variables.currentBand;
                txtEntryMode.Text = Variables.currentMode;
            }

            if (Variables.currentMode == @"CW")
            {
                txtEntryRSTR.Text = @"599";
                txtEntryRSTS.Text = @"599";
            }
            else
            {
                txtEntryRSTR.Text = @"59";
                txtEntryRSTS.Text = @"59";
            }

            var now = DateTime.UtcNow;
            txtEntryDate.Text = now.ToString("yyyy/MM/dd");
            txtEntryTimeOn.Text = lblTimeUTC.Text;
        }


        private void listView1_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // Layout changes made while the form is loading do not mark the column order for
            // saving.
            if (!LoadingForm1)
            {
                NeedToSaveColumnOrder = true;
            }
        }

        /// <summary>
        /// Stores each column's DisplayIndex under its header text in MainListColumnOrder.xml.
        /// </summary>
        private void SaveColumnOrder()
        {
            var mUserPreferences = new UserPreferencesGeneric();
            for (var i = 0; i < listView1.Columns.Count; i++)
            {
                mUserPreferences.UpdateUserPreferences(listView1.Columns[i].Text, listView1.Columns[i].DisplayIndex.ToString());
            }
            mUserPreferences.SaveSettingsFile(MainWorker.userPathSettings + "\\MainListColumnOrder.xml");
        }

        /// <summary>
        /// Applies saved display indexes by header text. A missing file changes nothing, and a
        /// column with no value or a non-integer value keeps its current position.
        /// </summary>
        private void LoadColumnOrder()
        {
            if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnOrder.xml"))
            {
                var mUserPreferences = new UserPreferencesGeneric();
                mUserPreferences.LoadSettingsFile(MainWorker.userPathSettings + "\\MainListColumnOrder.xml");
                for (var i = 0; i < listView1.Columns.Count; i++)
                {
                    var userValue = mUserPreferences.GetUserPerferences(listView1.Columns[i].Text, "");
                    if (userValue.Length > 0)
                    {
                        var tempDisplayIndex = 0;
                        if (int.TryParse(userValue, out tempDisplayIndex))
                        {
                            listView1.Columns[i].DisplayIndex = tempDisplayIndex;
                        }
                    }
                }
            }
        }

        private void listView1_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // As with column order, changes during form load do not mark widths for saving.
            if (!LoadingForm1)
            {
                NeedToSaveColumnWidth = true;
            }
        }

        private void SaveColumnWidth()
        {
            // Nothing is saved while the form is minimized. The braces after the return are only a
            // block.
            if (WindowState == FormWindowState.Minimized) return;
            {
                var mUserPreferences = new UserPreferencesGeneric();
                // The screen width cancels out: the stored value is width × 1920 / form width. For
                // example, on a 1280 px screen with a 960 px form, columnScale is 0.75 and
                // screenScale is 1.5, so a 120 px column is stored as 240. That is the width the
                // column would have if the form were 1920 px wide.
                double screenScale = 1920f / Screen.PrimaryScreen.WorkingArea.Width;
                float formWidth = Width;
                double columnScale = formWidth / Screen.PrimaryScreen.WorkingArea.Width;

                for (var i = 0; i < listView1.Columns.Count; i++)
                {
                    mUserPreferences.UpdateUserPreferences(listView1.Columns[i].Text, Math.Round((listView1.Columns[i].Width / columnScale) * (screenScale), 0).ToString());
                }
                mUserPreferences.SaveSettingsFile(MainWorker.userPathSettings + "\\MainListColumnWidth.xml");
            }
        }


    }
}

/*
 * Runs the contact entry area of a logging window. It recolours and optionally voices each entry
 * box on focus, and sends every field's keystrokes through a shared key handler plus a per-field
 * filter. It fills RST fields with mode defaults and opens dialogs from the menu. It also keeps
 * six per-band multiplier listboxes and their count labels. State is shared through the static
 * Variables, QSOList and OtherMultiplierLists. UpdateMultiplierListsOnLoad rebuilds every band
 * list from the stored contacts, UpdateMultiplierListsSingle adds one contact, and
 * CheckForNewLabelDisplay reads those listboxes, so it depends on them being filled first.
 */
namespace ZalleDor
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Net.Http;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Speech.Synthesis;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Restores listView1 column widths from MainListColumnWidth.xml in the user settings
        /// folder, looking each one up by its header text. If the file is missing nothing changes.
        /// A saved value that is empty or not an integer leaves that column at its current width.
        /// For example, an entry keyed "Call" with value "85" makes the Call column 85 pixels wide.
        /// Renaming a column header means its saved width is no longer found.
        /// </summary>
        private void LoadColumnWidth()
        {
            if (ApplicationPath.FileExists(MainWorker.userPathSettings + @"\MainListColumnWidth.xml"))
            {
                UserPreferencesGeneric myUserPreferences = new UserPreferencesGeneric();
                myUserPreferences.LoadSettingsFile(MainWorker.userPathSettings + @"\MainListColumnWidth.xml");
                // Columns.Count is read on each pass, so every column is tried whether or not the
                // file holds an entry for it.
                for (int i = 0; i < listView1.Columns.Count; i++)
                {
                    // An empty string is passed as the default, and the Length check below treats
                    // an empty result as "no saved width".
                    string myWidth = myUserPreferences.GetUserPerferences(listView1.Columns[i].Text, "");
                    if (myWidth.Length > 0)
                    {
                        int parsedWidth = 0;
                        // TryParse rejects text such as "85px" or an empty value without throwing,
                        // so a damaged settings file cannot stop the form from loading.
                        if (int.TryParse(myWidth, out parsedWidth))
                        {
                            listView1.Columns[i].Width = parsedWidth;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared Enter handler for the entry boxes. It marks the focused box with the active back
        /// colour and, when voice navigation is on, plays a spoken label. VoiceNavigationEnabled 1
        /// plays Call.wav only when txtEntryCall gets focus. Value 2 plays a file named after the
        /// control name minus its first eight characters, so txtEntryBand plays Band.wav. Any box
        /// wired here must therefore have a name at least eight characters long, or Substring
        /// throws.
        /// </summary>
        private void TextEntryGenericEnterEvent(object sender, EventArgs e)
        {
            TextBox myInputBox = (TextBox)sender;
            // The colour is written only when it differs, which avoids redundant repaints when
            // focus returns to the same box.
            if (myInputBox.BackColor != Variables.ActiveTextBoxBackColor)
            {
                myInputBox.BackColor = Variables.ActiveTextBoxBackColor;
            }

            if (Variables.VoiceNavigationEnabled > 0) //Audio labels of data entry fields are enabled.
            {
                // A new SoundPlayer is created for each focus change. Play runs asynchronously, so
                // the user can keep typing while the label is spoken.
                System.Media.SoundPlayer player = new System.Media.SoundPlayer();
                if (Variables.VoiceNavigationEnabled == 1 && myInputBox.Name == "txtEntryCall") //Only label the call field on Arrive.
                {
                    // A missing wav file is skipped silently, so voice labels can be supplied for
                    // only some of the fields.
                    if (ApplicationPath.FileExists(MainWorker.userPathShared + @"\Call.wav"))
                    {
                        player.SoundLocation = MainWorker.userPathShared + @"\Call.wav";
                        player.Play();
                    }
                }
                // Computed for either voice mode, but used only by mode 2 below.
                string currentControlName = myInputBox.Name.Substring(8);
                if (Variables.VoiceNavigationEnabled == 2)
                {
                    if (ApplicationPath.FileExists(MainWorker.userPathShared + @"\" + currentControlName + ".wav"))
                    {
                        player.SoundLocation = MainWorker.userPathShared + @"\" + currentControlName + ".wav";
                        player.Play();
                    }
                }
            }
        }

        /// <summary>
        /// Puts back the normal colour only if the box still shows the active colour, so any other
        /// colour set on the box while it had focus is left in place.
        /// </summary>
        private void TextEntryGenericLeaveEvent(object sender, EventArgs e)
        {
            TextBox myInputBox = (TextBox)sender;
            if (myInputBox.BackColor == Variables.ActiveTextBoxBackColor)
            {
                myInputBox.BackColor = Variables.TextBoxBackColor;
            }
        }

        /// <summary>
        /// Most entry fields only forward to ThisFormTxtEntryKeypressGeneric. Fields that add their
        /// own filter call the shared handler first, so the filter acts on the same
        /// KeyPressEventArgs after the shared handler has seen it.
        /// </summary>
        private void txtEntryAge_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryARCI_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryBand_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryCheck_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryComments_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryContinent_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryCountyR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryCQZone_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
            // Enter, Backspace, space and the null character skip the numeric filter so they can
            // still submit, erase or move on. Every other key goes to NumberForce.
            if ((((e.KeyChar != '\r') && (e.KeyChar != '\b')) && (e.KeyChar != ' ')) && (e.KeyChar != '\0'))
            {
                StringFunctions.NumberForce(e, true, false);
            }
        }

        private void txtEntryFists_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryIARUzone_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryIOTA_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryITUz_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
            // Every key typed into the ITU zone box is passed to CapitalForce, wherever the caret
            // is.
            StringFunctions.CapitalForce(e);
        }

        private void txtEntryLightHouse_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryNameR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
            // Only a character typed with the caret at position 0 goes to CapitalForce. Characters
            // typed later in the name are left as typed.
            if (((TextBox)sender).SelectionStart == 0)
            {
                StringFunctions.CapitalForce(e);
            }
        }

        private void txtEntryOther1_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther2_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther3_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther4_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther5_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther6_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther7_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther8_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPoints_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPower_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
            // Unlike the CQ zone box, every key here goes to NumberForce, including Enter and
            // Backspace.
            StringFunctions.NumberForce(e, false, false);
        }

        private void txtEntryPrecedence_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPropMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLConfByR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLConfByS_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLS_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQTHGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryRSTR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
            StringFunctions.CapitalForce(e);
        }

        private void txtEntryRSTS_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
            StringFunctions.CapitalForce(e);
        }

        private void txtEntrySatName_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntrySerialNoR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntrySPC_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntrySpcNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
            // The caret position chooses the filter. Positions 0 to 2 go to CapitalForce. From
            // position 3 on, keys go to InStringKeyPressLookup against the unique country names
            // and counters. For example, the third character typed (caret at 2) is capitalised,
            // and the fourth (caret at 3) goes to the lookup.
            if (((TextBox)sender).SelectionStart < 3)
            {
                StringFunctions.CapitalForce(e);
            }
            else
            {
                StringFunctions.InStringKeyPressLookup(e, this.txtEntrySpcNum, CountryList.countryNameUnique, CountryList.countryCounterUnique);
            }
        }

        private void txtEntry1010_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtEntry1010_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryState_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtEntryState_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryTimeOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// fileTimer is stopped while the modal voice navigation dialog is open and restarted when
        /// it closes, so its Tick handler does not run under the dialog's message loop.
        /// </summary>
        private void voiceNavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileTimer.Enabled = false;
            frmVoiceNavigation navigation = new frmVoiceNavigation();
            navigation.ShowDialog();
            this.fileTimer.Enabled = true;
        }

        /// <summary>
        /// Same timer pause as the voice navigation dialog, this time around the modal statistics
        /// window.
        /// </summary>
        private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileTimer.Enabled = false;
            frmStatistics statistics = new frmStatistics();
            statistics.ShowDialog();
            this.fileTimer.Enabled = true;
        }

        /// <summary>
        /// Opened modeless with Show, so fileTimer keeps running and the window can stay open
        /// beside the log.
        /// </summary>
        private void frequencyPrivilegesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmFrequencyPrivileges().Show();
        }

        /// <summary>
        /// Each edit of the country field re-evaluates the NEW indicator against the worked-country
        /// lists.
        /// </summary>
        private void txtEntryCountryWorked_TextChanged(object sender, EventArgs e)
        {
            this.CheckForNewLabelDisplay();
        }

        /// <summary>
        /// Modeless, like the frequency privileges window, with no timer pause.
        /// </summary>
        private void countryListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCountryList list = new frmCountryList();
            list.Show();
        }

        private void graphToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmGraph graph = new frmGraph();
            graph.Show();
        }

        private void mapToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Registration handler. fileTimer is paused, and SoftwareRegisterIterationCounter counts
        /// clicks. If the status string is not the registered value, the splash dialog is shown. If
        /// it is, the splash is shown only after the user confirms with Yes, and No is the default
        /// button. The title bar is refreshed after the splash closes.
        /// </summary>
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileTimer.Enabled = false;
            // The byte counter rises on every click, including a No answer. The reset below clears
            // it whenever the status is registered afterwards.
            this.SoftwareRegisterIterationCounter = (byte)(this.SoftwareRegisterIterationCounter + 1);
            if (Variables.userPasswordStatus != "7.8")
            {
                new frmSplash().ShowDialog();
                this.UpdateTitleBar();
            }
            else if (MessageBox.Show("This software is already registered.  If you would like to update the software for a new callsign, please click Yes.  Otherwise, click No.\r\n\r\nProceeding will temporarily place this program in an unregistered status until you enter your new callsign and a new, valid password for the callsign you wish to register!\r\n\r\nPlease be sure you have already received a NEW password for the callsign you wish to register from us before continuing.  Otherwise, you will revert to the 30 contact limit.\r\n\r\n" + "Only click Yes if you are sure you wish to proceed!", "Software Already Registered!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                new frmSplash().ShowDialog();
                this.UpdateTitleBar();
            }
            // Worked example: three clicks that each end unregistered take the counter to 1, 2 and
            // then 3. At 3 it exceeds 2, so the program shuts down.
            if ((this.SoftwareRegisterIterationCounter > 2) && (Variables.userPasswordStatus != "7.8"))
            {
                MessageBox.Show("There were too many invalid attempts.  Please restart this program to try again.", "Please Resart to Try Again", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Shutdown order: the form's own close routine first, then the form is disposed,
                // then the application's message loops are told to end.
                this.CloseForm1Routine();
                base.Dispose();
                Application.Exit();
            }
            // A successful registration clears the attempt count, so later re-registration starts
            // with a fresh allowance.
            if (Variables.userPasswordStatus == "7.8")
            {
                this.SoftwareRegisterIterationCounter = 0;
            }
            this.fileTimer.Enabled = true;
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// CheckClass runs only when the class field holds text, so tabbing through an empty field
        /// raises no validation.
        /// </summary>
        private void txtEntryClass_Leave(object sender, EventArgs e)
        {
            if (this.txtEntryClass.TextLength > 0)
            {
                this.CheckClass();
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles TrackOperatingTime and swaps the button caption to match. Stopping adds the date
        /// and time-on of the newest contact to lblDialogue. Starting clears lblDialogue. Focus
        /// goes back to the call field either way, so logging can carry on without the mouse.
        /// </summary>
        private void btnOpTime_Click(object sender, EventArgs e)
        {
            if (this.TrackOperatingTime)
            {
                this.TrackOperatingTime = false;
                this.btnOpTime.Text = "Start tracking op time";
                // The Count check keeps an empty log from indexing element -1.
                if (QSOList.QSOlist.Count > 0)
                {
                    // Appends with += rather than replacing, so text already in lblDialogue stays
                    // above the last-QSO lines. The record taken is the one at the end of QSOlist.
                    this.lblDialogue.Text += "Last QSO Logged:\r\n" + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldDateStr + "\r\n" + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldTimeOnStr;
                }
            }
            else
            {
                this.TrackOperatingTime = true;
                this.btnOpTime.Text = "Stop tracking op time";
                this.lblDialogue.Text = "";
            }
            this.txtEntryCall.Focus();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MiscellaneousFunctions.DisplayHelpAbout();
        }

        /// <summary>
        /// Shows a long quick-start message first. The online help page opens only on Yes.
        /// </summary>
        private void veiwOnlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("If you are just getting started with Contoso's CQ WW DX Contest Log and you need additional help, you'll find the online help resources useful, but please don’t begin there!\r\n\r\nFirst, please enter some test contacts, try some of the settings and see what happens.\r\n\r\nAfter using Contoso's CQ WW DX Contest Log for just a few minutes, I hope that you will find the basic features very easy and intuitive.\r\n\r\nThe best way to learn is by experience.  Once you get the feel of the software, you'll likely find that you won't need any additional help at all!\r\n\r\n" + 
                "To enter a contact, just type the data in the appropriate fields and press enter.\r\n\r\nYou can move from one field to the next by pressing space bar or tab.\r\n\r\nTo edit or delete a contact, just click on it and then click the appropriate command button that appears.\r\n\r\nTo clear all the fields at once, press Esc.\r\n\r\n" + 
                "After the contest, to submit your entry, just click File > Write Cabrillo (Contest Submittal) from the menu options, complete the form that appears and e-mail the file that is created.\r\n\r\n" + 
                "After experimenting, to clear your test data and start a new contest, click File > New.\r\n\r\n" + 
                "If you would like to proceed to the online help page now for lots more details, please click Yes.", "Proceed To Online Help?  Much of what you need to know is right here!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Process.Start with a web address hands it to the shell, which opens it in the
                // user's default browser.
                System.Diagnostics.Process.Start("http://www.contoso.example/help");
            }
        }

        /// <summary>
        /// Rebuilds all six band multiplier lists from the whole log. It zeroes DeductedPoints,
        /// clears the lists, and re-adds each qualifying record under its own fldBand. It then
        /// refreshes the six listboxes and writes each band label as "band = worked / sections".
        /// For example, 12 items in lstCountryWorked20 and 40 entries in OtherMultipliersSections20
        /// give "20 = 12 / 40".
        /// </summary>
        private void UpdateMultiplierListsOnLoad()
        {
            MainWorker.DeductedPoints = 0.0;
            OtherMultiplierLists.ClearMultiplierLists();
            for (int i = 0; i < QSOList.QSOlist.Count; i++)
            {
                // Records are skipped when the CQ zone is null or empty, as when a contact is logged.
                if ((QSOList.QSOlist[i].fldCQZone != null) && (QSOList.QSOlist[i].fldCQZone.Length > 0))
                {
                    // Unlike UpdateMultiplierListsSingle, this does not check fldCountryWorked, so
                    // a record with a zone but an empty country is still passed to AddToList.
                    OtherMultiplierLists.AddToList(QSOList.QSOlist[i].fldBand, QSOList.QSOlist[i].fldCountryWorked, QSOList.QSOlist[i].fldCQZone);
                }
            }
            // The listboxes are refreshed only after the whole loop, so each one is repainted once
            // rather than once per contact.
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, this.lstCountryWorked160, "160");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, this.lstCountryWorked80, "80");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, this.lstCountryWorked40, "40");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, this.lstCountryWorked20, "20");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, this.lstCountryWorked15, "15");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, this.lstCountryWorked10, "10");
            // The labels read Items.Count from the listboxes just refreshed, so they must come
            // after the RefreshListboxForCurrentBand calls.
            FormFunctions.SetTextToControl(this, this.lbl160, "160 = " + this.lstCountryWorked160.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections160.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, this.lbl80, "80 = " + this.lstCountryWorked80.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections80.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, this.lbl40, "40 = " + this.lstCountryWorked40.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections40.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, this.lbl20, "20 = " + this.lstCountryWorked20.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections20.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, this.lbl15, "15 = " + this.lstCountryWorked15.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections15.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, this.lbl10, "10 = " + this.lstCountryWorked10.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections10.Count.ToString(), 0, true);
        }

        /// <summary>
        /// Adds one contact to the multiplier list of Variables.currentBand, not of qso.fldBand. It
        /// must therefore be called while the current band still matches the contact. Both country
        /// and CQ zone must be non-empty, otherwise nothing happens. A current band outside the six
        /// listed also changes nothing. Only that band's listbox and label are updated.
        /// </summary>
        private void UpdateMultiplierListsSingle(VariablesQSORecord qso)
        {
            if (((qso.fldCountryWorked != null) && (qso.fldCountryWorked.Length > 0)) && ((qso.fldCQZone != null) && (qso.fldCQZone.Length > 0)))
            {
                // The six band strings differ, so at most one of these branches runs for a call.
                if (Variables.currentBand == "160")
                {
                    OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCountryWorked, this, this.lstCountryWorked160, qso.fldCQZone);
                    FormFunctions.SetTextToControl(this, this.lbl160, "160 = " + this.lstCountryWorked160.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections160.Count.ToString(), 0, true);
                }
                if (Variables.currentBand == "80")
                {
                    OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCountryWorked, this, this.lstCountryWorked80, qso.fldCQZone);
                    FormFunctions.SetTextToControl(this, this.lbl80, "80 = " + this.lstCountryWorked80.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections80.Count.ToString(), 0, true);
                }
                if (Variables.currentBand == "40")
                {
                    OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCountryWorked, this, this.lstCountryWorked40, qso.fldCQZone);
                    FormFunctions.SetTextToControl(this, this.lbl40, "40 = " + this.lstCountryWorked40.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections40.Count.ToString(), 0, true);
                }
                if (Variables.currentBand == "20")
                {
                    OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCountryWorked, this, this.lstCountryWorked20, qso.fldCQZone);
                    FormFunctions.SetTextToControl(this, this.lbl20, "20 = " + this.lstCountryWorked20.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections20.Count.ToString(), 0, true);
                }
                if (Variables.currentBand == "15")
                {
                    OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCountryWorked, this, this.lstCountryWorked15, qso.fldCQZone);
                    FormFunctions.SetTextToControl(this, this.lbl15, "15 = " + this.lstCountryWorked15.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections15.Count.ToString(), 0, true);
                }
                if (Variables.currentBand == "10")
                {
                    OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCountryWorked, this, this.lstCountryWorked10, qso.fldCQZone);
                    FormFunctions.SetTextToControl(this, this.lbl10, "10 = " + this.lstCountryWorked10.Items.Count.ToString() + " / " + OtherMultiplierLists.OtherMultipliersSections10.Count.ToString(), 0, true);
                }
            }
        }

        /// <summary>
        /// Asks for a new CW RST default, pre-filled with the current one, with fileTimer paused
        /// during the prompt. An empty answer keeps the old value, so clearing the box cannot blank
        /// the default.
        /// </summary>
        private void cWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileTimer.Enabled = false;
            string rstDefault = Variables.RSTDefaultCW;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("CW RST Default?", "Please enter the RST default you would like to use for CW.", ref rstDefault);
            if (rstDefault.Length > 0)
            {
                Variables.RSTDefaultCW = rstDefault;
            }
            this.fileTimer.Enabled = true;
        }

        /// <summary>
        /// Same flow as the CW default, storing the phone default.
        /// </summary>
        private void phoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileTimer.Enabled = false;
            string rstDefault = Variables.RSTDefaultPH;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("Phone RS Default?", "Please enter the RS default you would like to use for Phone.", ref rstDefault);
            if (rstDefault.Length > 0)
            {
                Variables.RSTDefaultPH = rstDefault;
            }
            this.fileTimer.Enabled = true;
        }

        /// <summary>
        /// Same flow as the CW default, storing the digital default.
        /// </summary>
        private void digitalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileTimer.Enabled = false;
            string rstDefault = Variables.RSTDefaultDIG;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("Digital RST Default?", "Please enter the RST default you would like to use for Digital.", ref rstDefault);
            if (rstDefault.Length > 0)
            {
                Variables.RSTDefaultDIG = rstDefault;
            }
            this.fileTimer.Enabled = true;
        }

        /// <summary>
        /// Runs when the received-RST box gets focus. It first calls SecondFieldEntry with the call
        /// field, on every entry, even when the box is then skipped. If RST recording is on and the
        /// box is empty, or leaping is off, empty RST boxes get the default for the current mode
        /// class. Otherwise a Tab moves focus straight on.
        /// </summary>
        private void txtEntryRSTR_Enter(object sender, EventArgs e)
        {
            MainWorker.SecondFieldEntry(this, this.txtEntryCall, this.lblDialogue, this.lblPossibleDuplicates, this.lblSmallDialogue);
            // Worked case: RecordRST on, LeapOverRSTFields on, box already filled. The condition
            // is false, so the else branch tabs past and keeps the existing report.
            if (Variables.RecordRST && ((this.txtEntryRSTR.Text.Length <= 0) || !Variables.LeapOverRSTFields))
            {
                if (this.txtEntryRSTR.Text.Length == 0)
                {
                    // PH_CWorDig is compared with "CW", "PH" and "DIG". Any other result matches
                    // no branch and leaves the box empty.
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                    {
                        this.txtEntryRSTR.Text = Variables.RSTDefaultCW;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                    {
                        this.txtEntryRSTR.Text = Variables.RSTDefaultPH;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                    {
                        this.txtEntryRSTR.Text = Variables.RSTDefaultDIG;
                    }
                    // With leaping on, the default is filled in and focus moves on by itself, so
                    // the operator never has to stop in this box.
                    if (Variables.LeapOverRSTFields)
                    {
                        SendKeys.Send("{tab}");
                    }
                }
                // The sent-report box is also filled here, so it already holds a default before
                // focus reaches it.
                if (this.txtEntryRSTS.TextLength == 0)
                {
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                    {
                        this.txtEntryRSTS.Text = Variables.RSTDefaultCW;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                    {
                        this.txtEntryRSTS.Text = Variables.RSTDefaultPH;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                    {
                        this.txtEntryRSTS.Text = Variables.RSTDefaultDIG;
                    }
                }
            }
            else
            {
                // Reached when RST recording is off, or when leaping is on and the box already has
                // a value.
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Same rules as the received-RST Enter handler, for the sent-report box only, with no
        /// SecondFieldEntry call. When the received handler has already filled this box and leaping
        /// is on, the else branch tabs straight past it.
        /// </summary>
        private void txtEntryRSTS_Enter(object sender, EventArgs e)
        {
            if (Variables.RecordRST && ((this.txtEntryRSTS.Text.Length <= 0) || !Variables.LeapOverRSTFields))
            {
                if (this.txtEntryRSTS.Text.Length == 0)
                {
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                    {
                        this.txtEntryRSTS.Text = Variables.RSTDefaultCW;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                    {
                        this.txtEntryRSTS.Text = Variables.RSTDefaultPH;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                    {
                        this.txtEntryRSTS.Text = Variables.RSTDefaultDIG;
                    }
                    if (Variables.LeapOverRSTFields)
                    {
                        SendKeys.Send("{tab}");
                    }
                }
            }
            else
            {
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Flips the leap setting and keeps the menu check mark in step with it.
        /// </summary>
        private void leapOverRSTFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Variables.LeapOverRSTFields)
            {
                this.leapOverRSTFieldToolStripMenuItem.Checked = false;
                Variables.LeapOverRSTFields = false;
            }
            else
            {
                this.leapOverRSTFieldToolStripMenuItem.Checked = true;
                Variables.LeapOverRSTFields = true;
            }
        }

        /// <summary>
        /// Turning RST recording off also clears and disables the leap option, because skipping RST
        /// boxes means nothing without recording. Turning it back on re-enables the leap item but
        /// leaves it unchecked.
        /// </summary>
        private void recordRSTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Variables.RecordRST)
            {
                Variables.RecordRST = false;
                this.recordRSTToolStripMenuItem.Checked = false;
                this.leapOverRSTFieldToolStripMenuItem.Checked = false;
                Variables.LeapOverRSTFields = false;
                this.leapOverRSTFieldToolStripMenuItem.Enabled = false;
            }
            else
            {
                Variables.RecordRST = true;
                this.recordRSTToolStripMenuItem.Checked = true;
                this.leapOverRSTFieldToolStripMenuItem.Enabled = true;
            }
        }

        private void lstCountryWorked_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtEntrySpcNum_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Decides whether the country typed is new. It first hides lblNew and gives lblEntry5
        /// lblEntry4's back colour. With more than one character typed, it searches the current
        /// band's listbox. If nothing is found, lblNew is shown. When CheckForNewAnyBand is also
        /// set and no band's list matches, lblEntry5 takes lblNew's back colour.
        /// </summary>
        private void CheckForNewLabelDisplay()
        {
            FormFunctions.SetControlVisibility(this, this.lblNew, false);
            this.lblEntry5.BackColor = this.lblEntry4.BackColor;
            FormFunctions.SetNewControlColor(this, this.lblEntry5, this.lblEntry5.ForeColor, this.lblEntry4.BackColor);
            // A single character is too short to test, so it leaves the indicator hidden.
            if (FormFunctions.ReadControlTextLength(this, this.txtEntryCountryWorked) > 1)
            {
                int countryIndex = -1;
                bool countryEntered = false;
                if (FormFunctions.ReadControlTextLength(this, this.txtEntryCountryWorked) > 1)
                {
                    countryEntered = true;
                    if (Variables.currentBand == "160")
                    {
                        // ListBox.FindString matches items that start with the text, ignoring
                        // case. For example, "jap" finds a worked "Japan", so a partly typed name
                        // that is a prefix of a worked country is treated as worked.
                        countryIndex = this.lstCountryWorked160.FindString(this.txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "80")
                    {
                        countryIndex = this.lstCountryWorked80.FindString(this.txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "40")
                    {
                        countryIndex = this.lstCountryWorked40.FindString(this.txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "20")
                    {
                        countryIndex = this.lstCountryWorked20.FindString(this.txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "15")
                    {
                        countryIndex = this.lstCountryWorked15.FindString(this.txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "10")
                    {
                        countryIndex = this.lstCountryWorked10.FindString(this.txtEntryCountryWorked.Text);
                    }
                }
                // countryIndex stays -1 when currentBand is none of the six bands. In that case an entered
                // country is also flagged as new.
                if (countryIndex <= -1)
                {
                    // countryEntered is true whenever this block runs, because the inner length
                    // test matches the outer one.
                    if (countryEntered)
                    {
                        FormFunctions.SetControlVisibility(this, this.lblNew, true);
                    }
                    // All six lists are searched, not only the current band's. lblEntry5 is
                    // highlighted only when the country appears on no band at all.
                    if ((this.lblNew.Visible && this.CheckForNewAnyBand) && ((((this.lstCountryWorked160.FindString(this.txtEntryCountryWorked.Text) <= -1) && (this.lstCountryWorked80.FindString(this.txtEntryCountryWorked.Text) <= -1)) && ((this.lstCountryWorked40.FindString(this.txtEntryCountryWorked.Text) <= -1) && (this.lstCountryWorked20.FindString(this.txtEntryCountryWorked.Text) <= -1))) && ((this.lstCountryWorked15.FindString(this.txtEntryCountryWorked.Text) <= -1) && (this.lstCountryWorked10.FindString(this.txtEntryCountryWorked.Text) <= -1))))
                    {
                        FormFunctions.SetNewControlColor(this, this.lblEntry5, this.lblEntry5.ForeColor, this.lblNew.BackColor);
                    }
                }
            }
        }
    }
}

/*
 * Drives the main logging form's entry, timer, score and zone handling: it completes and checks a
 * contact when the operator leaves the call box or presses enter, runs the one-second, one-minute
 * and one-shot startup timers, refreshes score and rate labels, wires the CQ-zone labels, and
 * flags DX spots whose zone or country is still unworked on that band. AssignLabelsAndEventsOnLoad
 * stores the zone labels in MainWorker.lblSecAbbr and lblSecCtl and their count in
 * MainWorker.SectionCounter. SetToolTips and LookupFullSectionName later loop over that count, so
 * the scan and PopulaterMasterSectionList need to run before either, or the two see no zones. The
 * TCP verification counter and fileTimer are shared across handlers here, and fileTimer is paused
 * around list rebuilds and searches.
 */
using CefSharp;
using CefSharp.WinForms;
using FlexLib;
using Microsoft.Win32;
using NAudio.Wave;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Speech.Synthesis;



namespace ZalleDor
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Runs when focus leaves the call box with something typed in it. It fills and checks the
        /// entry from earlier contacts, the history file and the master file, then hands the call
        /// to MainWorker.CallTab to update the dialogue labels. With an empty call box nothing
        /// happens.
        /// </summary>
        public void txtEntryCall_Leave(object sender, EventArgs e)
        {
            if (txtEntryCall.TextLength > 0)
            {
                // When focus has moved to one of the seven controls named here, the handler stops
                // at this point and none of the lookups below run. The single | operators evaluate
                // every comparison, but the result is the same as with ||.
                if ((this.ActiveControl.Name == "listView1") | (this.ActiveControl.Name == "btnLogContact") | (this.ActiveControl.Name == "menuStrip1") | (this.ActiveControl.Name == "lvDXSpot") | (this.ActiveControl.Name == "btnFind") | (this.ActiveControl.Name == "btnClear") | (this.ActiveControl.Name == "btnSpotLast"))
                    return; // special controls that we shouldn't update time when focused.
                                      

            // Runs first, so the name and zone from the most recent earlier contact with this
            // exact call go into empty boxes before later steps read or overwrite them.
            PreviousContactInfo(txtEntryCall.Text);

                // This flag is toggled by listPreviousContactsToolStripMenuItem_Click below.
                if (Variables.ListPreviousMatchesOnCallTab == true)
                { DupeCheck.ListPrevousContacts(txtEntryCall.Text, listView1); }

                if (Variables.FillFieldsWhenTabbingFromCall == true) { FillFieldsWhenTabbingFromCallField(); }

                DupeCheckForm1TabFromCall();

                // The scratch TextBox is never added to the form. Every output slot of LookupCall
                // except lblDialogue and txtEntryNameR points at it, so whatever the lookup writes
                // to those slots is discarded.
                TextBox t = new TextBox();
                HistoryFile.LookupCall(txtEntryCall.Text, lblDialogue, t, t, t, t, t, txtEntryNameR, t, t, t, t, t, t, t, t, t, t, t, 0);                                               
                HistoryFile.NameForDialogue(txtEntryNameR, lblDialogue, txtEntryCall.Text);
                N3FJPAPIClient.CheckMasterFileForEntity(txtEntryCountryWorked.Text, lblDialogue, "COUNTRYWORKED");

                MainWorker.CallTab(txtEntryCall, lblDialogue, lblPossibleDuplicates, lblSmallDialogue);

            if (txtEntryCall.Text == "FENVIDEX") { SystemSounds.Beep.Play(); lblDialogue.BackColor = Color.LightCyan; lblDialogue.Text = "FENVIDEX, Alex, wrote this software!  Please say hi!"; }


            } // end if (TextEntryCall.Text.Length>0)
        }

  

        private void txtDXSpotting_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Entering any of these three list options hands focus straight back to the call box, so
        /// typing keeps going to call entry.
        /// </summary>
        private void radioButtonLast20_Enter(object sender, EventArgs e)
        {
            txtEntryCall.Focus();
        }

        private void radioButtonAl_Enter(object sender, EventArgs e)
        {
            txtEntryCall.Focus();
        }

        private void chkAnyPortionOfCall_Enter(object sender, EventArgs e)
        {
            txtEntryCall.Focus();
        }

    

        /// <summary>
        /// One-second heartbeat. The empty catch swallows any exception from the steps below, so a
        /// failing step silently skips the rest of that tick while the timer keeps running.
        /// </summary>
        private void tmrSecond_Tick(object sender, EventArgs e)
        {
            try
            {
                UpdateClocks();
                DisplayFrequencyIfPolling();

                // Relists recent contacts only when TCP networking has flagged new data, the call
                // box is empty, no listing is already under way and btnDelete is hidden.
                if ((NetworkLogging.TCPNetworkLogging == true) && (MainWorker.NeedToList == true) && (txtEntryCall.TextLength == 0) && (MainWorker.ListingNow == false) && (btnDelete.Visible == false))
                {
                    // fileTimer is paused while the list is rebuilt and restarted afterwards, so
                    // it does not tick during ListCallsInMainList.
                    fileTimer.Enabled = false;
                    MainWorker.ListCallsInMainList(this, listView1, -1);
                    fileTimer.Enabled = true;
                }

                // ContestSecondsElapsed grows by one per tick, so the operating-time total counts
                // timer ticks rather than reading the clock.
                if (TrackOperatingTime == true)
                {
                    MainWorker.ContestSecondsElapsed = MainWorker.ContestSecondsElapsed + 1;
                    UpdateTotalOperatingTime();
                }

                // With keying option 3 in CW mode and WKStatus 0, the small dialogue label is
                // hidden once keyboard sending has stopped, and its text is reset to the F12 hint
                // in either case.
                if ((CW.KeyingOption == 3) && (Variables.currentMode == "CW") && (lblSmallDialogue.Visible == true) && (Winkey.WKStatus == 0))
                {
                    if (CW.keyboardSending == false) { FormFunctions.SetControlVisibility(this, lblSmallDialogue, false); }
                    FormFunctions.SetTextToControl(this, lblSmallDialogue, "Press F12 to exit keyboard CW.", 0, true);
                }

                // Runs on every tick, so the verification counter advances once per second.
                CheckTCPEntryVerification();


           
            }
            catch {; }


          

        }


        private void UpdateClocks()
        {

            MainWorker.UpdateClocks(lblTimeRegular, lblAMPM, lblTimeUTC, label5);
        }

        /// <summary>
        /// Converts the elapsed-seconds counter into a span and shows it in lblOperatingTime.
        /// </summary>
        private void UpdateTotalOperatingTime()
        {
            // TimeSpan(hours, minutes, seconds) rolls excess seconds into larger units: 3725
            // seconds becomes 1:02:05 before StringFunctions formats it.
            TimeSpan ts = new System.TimeSpan(0, 0, MainWorker.ContestSecondsElapsed);
            lblOperatingTime.Text = StringFunctions.FormatElapsedTime(ts);

        }

        /// <summary>
        /// Keeps lblUserFrequency in step with rig polling. The label is hidden when polling stops
        /// and shown while polling runs, and its text is rewritten only when
        /// RigInterface.strFrequency has changed, so an unchanged label is not set again every
        /// second.
        /// </summary>
        private void DisplayFrequencyIfPolling()
        {

            if ((lblUserFrequency.Visible == true) && (RigInterface.PollingRig == false))
            {
                lblUserFrequency.Visible = false;
            }

            if (RigInterface.PollingRig == true)
            {

                {
                    if (lblUserFrequency.Visible == false) { lblUserFrequency.Visible = true; }

                    if (RigInterface.strFrequency != lblUserFrequency.Text)
                    {
                        FormFunctions.SetTextToControl(this, lblUserFrequency, RigInterface.strFrequency, 0, true);
                     }

                }
            }


        }

        // code to give TCP network contacts a little more time to return a verification to the network for display
        private void CheckTCPEntryVerification()
        {

            // While a TCP entry is unverified, this counts one step per tmrSecond_Tick call and
            // gives up on the fifth, which gives the server about five seconds.
            if ((NetworkLogging.TCPNetworkLogging == true) && (TCPEntryVerified == false))
            {
                TCPSecondsElapsedForVerification = TCPSecondsElapsedForVerification + 1;

                // The check > 4 trips when the counter reaches 5. The counter is reset and
                // TCPEntryVerified is set to true before the warning, so the warning fires once
                // per unverified entry and not on every later second.
                if (TCPSecondsElapsedForVerification > 4)
                {
                    TCPSecondsElapsedForVerification = 0; // reset
                    TCPEntryVerified = true;
                    SystemSounds.Beep.Play();

                    // Puts the last entered call back into the call box, so the contact can be
                    // entered again after the warning.
                    txtEntryCall.Text = LastEnteredCall;
                    FormFunctions.SetTextToControl(this, lblDialogue, "The server is taking an unexpectedly long time to process your last entry.  If the contact does not appear in your Recent Contacts list above, please check the server and then try entering the contact again.", 0, true);
                    MessageBox.Show("The server is taking an unexpectedly long time to process your last entry.  If the contact does not appear in your Recent Contacts list above, please check the server and then try entering the contact again.\r\n\r\nIf you continue to have trouble with the server, try using a PC with a faster processor for your server and make sure that there aren't any programs such as virus protection software blocking the TCP ports or adding unnecessary encryption overhead.  Also, for faster performance, make sure that your server is hosting your log file on its local hard drive, not over the network.\r\n\r\nIf that doesn't correct the problem, switch to the File Share networking option by clicking Settings > Network from the menu options and following the directions on the form that appears.", "Server Failed to Respond.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }

                



            }


        }


        private void PopulateExchangeLabels()
        {
            //**************************  Populate the labels which show the sent exchange

            lblUrCall.Text = Variables.userCall;
            // The class slot holds the fixed text RS(T), and the section slot holds the user's own
            // CQ zone.
            lblUrClass.Text = "RS(T)";
            lblUrSec.Text = Variables.userCQZone;
        }

        /// <summary>
        /// Scans the form's controls to collect the zone labels and hook up handlers. Calling it a
        /// second time would restart the count and subscribe every handler again, so each would
        /// then fire twice.
        /// </summary>
        private void AssignLabelsAndEventsOnLoad()
        {
            // sectionCount ends up as the number of zone labels found, which bounds lblSecAbbr and lblSecCtl
            // for every later loop over SectionCounter.
            int sectionCount = 0;   // counter variable for assigning contents of label to array


            //**************************  Cycle through all labels and find the secition abbreviaions labels and assign events to them

            System.Collections.IEnumerator MyEnumerator;
            // Form.Controls holds only direct children. Labels or text boxes inside panels, group
            // boxes or tab pages are not visited.
            MyEnumerator = this.Controls.GetEnumerator();


            while (MyEnumerator.MoveNext())
            {
                if (MyEnumerator.Current is Label)
                {            // First, filter only controls of type "Label"
                    Label label = (Label)MyEnumerator.Current;

                    // Every label whose name starts with lblSec becomes a zone label. Its
                    // upper-cased text goes into lblSecAbbr and the control goes into lblSecCtl at
                    // the same index, which keeps the two arrays paired. The index has to stay
                    // within the size of those MainWorker arrays.
                    if (label.Name.StartsWith("lblSec"))
                    {
                        MainWorker.lblSecAbbr[sectionCount] = label.Text.ToUpper();
                        MainWorker.lblSecCtl[sectionCount] = label;

                        // Assign events...
                        label.MouseMove += new MouseEventHandler(this.SectionMouseHover);
                        // SectionMouseHover is driven by MouseMove, so the hover text is refreshed
                        // on every mouse movement over the label. A click fills the zone box and
                        // tunes the rig.
                        label.MouseClick += new MouseEventHandler(this.SectionMouseClick);

                        sectionCount++;

                    }
                }


                if (MyEnumerator.Current is TextBox)
                {            // Then, filter only controls of type "TextBox"
                    TextBox textBox = (TextBox)MyEnumerator.Current;

                    // Every txtEntry text box gets the shared Enter and Leave handlers. These run
                    // alongside any handler wired to a box individually, such as
                    // txtEntryCall_Leave.
                    if (textBox.Name.StartsWith("txtEntry"))
                    {


                        textBox.Enter += new System.EventHandler(this.TextEntryGenericEnterEvent);
                        textBox.Leave += new System.EventHandler(this.TextEntryGenericLeaveEvent);

                    }
                }



            } // ENDWHILE (MyEnumerator.MoveNext())



            // Published only after the scan finishes, so later loops cover exactly the labels that
            // were found.
            MainWorker.SectionCounter = sectionCount;


        }


        private void AssignColors(bool adjustfonts = true)
        {
            DarkMode.ColorContestConfigurable(this, listView1, lvDXSpot, adjustfonts);
        }





        private void lblRecentContacts_Click(object sender, EventArgs e)
        {
            MainWorker.CopyLastContactToClipboard();
        }


        private void ColorSectionsWorkedSingle(string section)
        {
            OtherMultiplierLists.ColorSectionsSingle(this, section);
 

        }


        private void ColorSectionsWorkedOnLoad()
        {
            OtherMultiplierLists.ColorSectionsOnLoad(this);
        }



        /// <summary>
        /// A four-character time without a colon has one inserted, so 1432 becomes 14:32. Any four
        /// characters are split the same way, so abcd becomes ab:cd and then fails the check below.
        /// An empty box is left alone.
        /// </summary>
        private void txtEntryTimeOn_Leave(object sender, EventArgs e)
        {
            if (txtEntryTimeOn.TextLength == 4 && txtEntryTimeOn.Text.IndexOf(":") == -1)
            {
                txtEntryTimeOn.Text = txtEntryTimeOn.Text.Substring(0, 2) + ":" + txtEntryTimeOn.Text.Substring(2, 2);
            }

            if ((txtEntryTimeOn.TextLength > 0) && (StringFunctions.CheckValidDateTime(txtEntryTimeOn.Text) == false))
            {

                // Focus moves back before the message box, so the bad time can be corrected as
                // soon as the dialog closes.
                txtEntryTimeOn.Focus();
                MessageBox.Show(txtEntryTimeOn.Text + " is an invalid time format.", "Invalid Time Format.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

        }







        /// <summary>
        /// Recomputes the score panel: contact count, total points, total multipliers and their
        /// product, then the rate labels, the next-serial label and the values passed to the web
        /// uploaders. For example, 250 points times 40 multipliers shows 10,000 in lblQSO4.
        /// TotalScore is parsed back from that formatted text.
        /// </summary>
        private void UpdateScoreLabels()
        {
            FormFunctions.SetTextToControl(this, lblQSO1, QSOList.QSOlist.Count.ToString("N0"), 0, true);

            int iTotalMultipliers = OtherMultiplierLists.TotalMultipliers();
            WebContestUploadOther.MultZones = OtherMultiplierLists.TotalZones();
            WebContestUploadOther.MultCountries = OtherMultiplierLists.TotalCountries();

            // The int cast truncates TotalContactPoints toward zero, so 250.9 points count as 250.
            int iTotalPoints = (int)MainWorker.TotalContactPoints;

            FormFunctions.SetTextToControl(this, lblQSO2, iTotalPoints.ToString("N0"), 0, true);
            FormFunctions.SetTextToControl(this, lblQSO3, iTotalMultipliers.ToString("N0"), 0, true);
            FormFunctions.SetTextToControl(this, lblQSO4, (iTotalPoints * iTotalMultipliers).ToString("N0"), 0, true);

            // Refreshes the 20- and 60-minute rate labels, so the uploader values copied below are
            // current.
            UpdateTimeLabels();


            //* set hidden score variable to allow pass off to website score uploader

            MainWorker.TotalScore = System.Convert.ToDouble(lblQSO4.Text);


            //* set next spc label to next spc

            FormFunctions.SetTextToControl(this, lblSerialNext, MainWorker.DetermineSerialNumberSent(true), 0, true);


            // update web uploader
            WebContestStatusUploader.ValueScore1 = lblQSO1.Text;
            WebContestStatusUploader.ValueScore2 = lblQSO2.Text;
            WebContestStatusUploader.ValueScore3 = lblQSO3.Text;
            WebContestStatusUploader.ValueScore4 = lblQSO4.Text;
            WebContestStatusUploader.Q20 = lblQSO20.Text;
            WebContestStatusUploader.Q60 = lblQSO60.Text;


        }
        /// <summary>
        /// Counts contacts from the last 20 and 60 minutes by walking QSOList back from the newest
        /// entry. Entries whose date and time don't parse are skipped. When the this-PC-only menu
        /// option is checked, contacts logged under other computer names are skipped too.
        /// </summary>
        private void UpdateTimeLabels()
        {
            int iLast20minutes = 0;
            int iLast60minutes = 0;

            DateTime contactTime = System.Convert.ToDateTime("1900/01/01");
            string thisPC = Dns.GetHostName();

            // The loop stops at the first counted contact that is 61 or more minutes old, so it
            // relies on newer contacts sitting at the end of the list.
            for (int i = QSOList.QSOlist.Count - 1; i > -1; i--)
            {
                if (DateTime.TryParse(QSOList.QSOlist[i].fldDateStr + " " + QSOList.QSOlist[i].fldTimeOnStr, out contactTime))
                {
                    if (qSOsHrRateThisPCOnlyToolStripMenuItem.Checked == false || (qSOsHrRateThisPCOnlyToolStripMenuItem.Checked == true && QSOList.QSOlist[i].fldComputerName == thisPC))
                    {
                        TimeSpan ts = GetAndSetSystemTime.GetCurrentSystemDateAndTimeFormatted() - contactTime;

                        // Only whole minutes count and seconds are dropped. A contact 20 min 59 s
                        // old counts as 20, which is still inside the 20-minute window, while one
                        // 1 h 1 min old counts as 61 and ends the loop.
                        int totalMinutes = ts.Minutes + (ts.Hours * 60) + (ts.Days * 24 * 60);
                        if (totalMinutes < 21) { iLast20minutes += 1; }
                        if (totalMinutes >= 61) { break; }
                        iLast60minutes += 1;

                    }
                }

            }


            // The 20-minute count is scaled to an hourly rate: 7 contacts in 20 minutes shows 21.
            FormFunctions.SetTextToControl(this, lblQSO20, (iLast20minutes * 3).ToString(), 0, true);
            FormFunctions.SetTextToControl(this, lblQSO60, iLast60minutes.ToString(), 0, true);
            WebContestStatusUploader.Q20 = lblQSO20.Text;
            WebContestStatusUploader.Q60 = lblQSO60.Text;


        }



        /// <summary>
        /// One-minute timer. It refreshes the rates, advances the telnet keep-alive counter and
        /// gives the web status uploader its per-minute tick. Exceptions are swallowed, as in
        /// tmrSecond_Tick.
        /// </summary>
        private void tmrMinute_Tick(object sender, EventArgs e)
        {
            try
            {
                UpdateTimeLabels();


                //****************************  Keep telnet alive code.

                if ((MainWorker.telnetWorker.TelnetEnabled() == true) && (MainWorker.telnetWorker.TelnetDXDataSource() == 0))    //DX Data source = DXSpot.com for all others, we don't need keepalive
                {
                    // The keep-alive counter advances only for DX data source 0 with keep-alive
                    // enabled. Other sources get nothing here.
                    if (MainWorker.telnetWorker.TelnetKeepAliveEnabled() == true) { MainWorker.telnetWorker.IncrementKeepAliveCounter(); }
                }



                //****************************  Send the web contest status uploader its minute update.

                WebContestStatusUploader.MinuteTick();

            }
            catch {; }



        }











        /// <summary>
        /// Final validation before a contact is logged. It returns false at the first failing
        /// check, usually after a beep and a message in lblDialogue, and returns true only when
        /// every check passes. Some checks also change fields on the way (upper-casing the call,
        /// padding the zone, reformatting the time), and those changes stay even if a later check
        /// fails.
        /// </summary>
        private bool PreLogCheck()
        {

            // Upper-cased first, so MainWorker.PreLogCheck and the duplicate check both see the
            // call in upper case.
            txtEntryCall.Text = txtEntryCall.Text.ToUpper();

            //******************************************************************
            //   CALL all earlier version of PreLogCheck into MainWorker
            //***************************************************


            if (MainWorker.PreLogCheck(txtEntryCall, lblDialogue, lblPossibleDuplicates) == false) { return false; }



            //*********************************************** modification to PreLogCheck () which will beep and return without further error checking if there aren't enough characters entered to be a contact
            if (txtEntryCall.TextLength == 0)
            {
                SystemSounds.Beep.Play();
                lblDialogue.Text = "Please type a call sign before pressing enter.\r\n\r\nYou can use the space bar or tab key to tab between fields.";
                txtEntryCall.Focus();
                return false;
            }


            if (txtEntryRSTR.TextLength == 0)
            {
                lblDialogue.Text = "Please enter the RST received before pressing enter.\r\n\r\nYou can use the space bar or tab key to tab between fields.";
                SystemSounds.Beep.Play();
                return false;
            }

            if (txtEntryCQZone.TextLength == 0)
            {
                lblDialogue.Text = "Please enter the CQ zone received before pressing enter.\r\n\r\nYou can use the space bar or tab key to tab between fields.";
                SystemSounds.Beep.Play();
                return false;
            }

            // A one-digit zone gets a leading zero, so 5 becomes 05. This matches the two-digit
            // keys in PopulaterMasterSectionList and the padding in NeededSpotCheck.
            if (txtEntryCQZone.TextLength == 1)
            {
                txtEntryCQZone.Text = "0" + txtEntryCQZone.Text;
            }


            if (txtEntryRSTS.TextLength == 0)
            {
                lblDialogue.Text = "Please enter the RST sent before pressing enter.\r\n\r\nYou can use the space bar or tab key to tab between fields.";
                SystemSounds.Beep.Play();
                return false;
            }


            if (MainWorker.CheckCorrectModeSingleModeContest(txtEntryMode) == false) { return false; }


            // Time and date are checked only in post-contest mode. The time gets the same HHMM to
            // HH:MM change as in txtEntryTimeOn_Leave.
            if (PostContestMode)
            {

                if (txtEntryTimeOn.TextLength == 4 && txtEntryTimeOn.Text.IndexOf(":") == -1)
                {
                    txtEntryTimeOn.Text = txtEntryTimeOn.Text.Substring(0, 2) + ":" + txtEntryTimeOn.Text.Substring(2, 2);
                }

                if (StringFunctions.CheckValidDateTime(txtEntryTimeOn.Text) == false)
                {

                    txtEntryTimeOn.Focus();
                    MessageBox.Show(txtEntryTimeOn.Text + " is an invalid time format.", "Invalid Time Format.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // The date uses the same CheckValidDateTime helper as the time.
                if (StringFunctions.CheckValidDateTime(txtEntryDate.Text) == false)
                {
                    txtEntryDate.Focus();
                    MessageBox.Show(txtEntryDate.Text + " is an invalid date format.", "Invalid Date Format", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

            }


            // check for duplicate

            if ((DupeCheckForm1TabFromCall() > 0) && (MainWorker.AllowDuplicates == false))
            {; return false; }

            // A dropped TCP server connection blocks logging until the connection comes back.
            if ((NetworkLogging.TCPNetworkLogging == true) && (networkBandAndChat.ClientConnectionStatus() == false))
            {
                MessageBox.Show("You are networking via TCP, however, you have lost connection to the server.  Please wait until you reestablish TCP connection to the server and try again.\r\n\r\nAlternatively, switch to file share networking.  Click File > Open, navigate to the shared log file and select it.\r\n\r\nFor best results, All PCs on your network should either all be using file share networking or TCP networking.\r\n\r\nPlease try again.", "TCP Server Connection Lost", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }


            //******** if all data passed the various tasks above, the contact is good to go
            return true;

        }








        /// <summary>
        /// Checks an entry class such as 2A. It needs at least two characters, a first character
        /// that parses as a number, and a last character that sorts at or after "A" under the
        /// culture-aware string.CompareTo. 2A passes, 2 fails on length, and A2 fails both tests
        /// and gets the number-then-letter message.
        /// </summary>
        private bool CheckClass()
        {

            if (txtEntryClass.TextLength < 2)
            {
                SystemSounds.Beep.Play();
                txtEntryClass.Focus();
                lblDialogue.Text = "Please type a valid class before pressing enter, such as 2A.\r\n\r\nYou can use the space bar or tab key to tab between fields.";
                return false;
            }

            int intResult = 0;
            bool blCheckNumber = Int32.TryParse(txtEntryClass.Text.Substring(0, 1), out intResult);  // this will return true if the fist value can convert to a number
            // CompareTo returns a negative, zero or positive value, so > -1 below means the last
            // character sorts at or after A.
            int iCheckLetter = txtEntryClass.Text.Substring(txtEntryClass.Text.Length - 1).CompareTo("A");


            if ((iCheckLetter > -1) && (blCheckNumber == true)) { return true; }
            else
            {
                SystemSounds.Beep.Play();
                // At most one of these three messages applies, because each matches a different
                // failing combination.
                if (iCheckLetter < 0 && blCheckNumber == false) { lblDialogue.Text = "Invalid class.  Please type a number followed by a letter, such as 2A."; }
                if (iCheckLetter < 0) { if (blCheckNumber == true) { lblDialogue.Text = "Invalid class.  Please type a letter after the number, such as 2A."; } }
                if ((iCheckLetter > -1) && (blCheckNumber == false)) { lblDialogue.Text = "Invalid class.  Please type a number before the letter, such as 2A."; }
                return false;

            }


        }
         

        /// <summary>
        /// Builds one ToolTip per zone label, with its text from LookupFullSectionName. While
        /// SectionCounter is still zero it creates none, so it belongs after
        /// AssignLabelsAndEventsOnLoad and PopulaterMasterSectionList.
        /// </summary>
        private void SetToolTips()
        {
            ToolTip[] ToolTipSections = new ToolTip[MainWorker.SectionCounter];
            for (int k = 0; k < MainWorker.SectionCounter; k++)
            {
                ToolTipSections[k] = new ToolTip();
                ToolTipSections[k].SetToolTip(MainWorker.lblSecCtl[k], LookupFullSectionName(MainWorker.lblSecAbbr[k]));
            }


        }

        /// <summary>
        /// Shows the zone's full name and MainWorker's contact totals for it in
        /// lblPossibleDuplicates. If the label is painted in the needed-spot color, the matching
        /// spot is shown as well. The lookups use label.Text as displayed, not the upper-cased copy
        /// in lblSecAbbr.
        /// </summary>
        private void SectionMouseHover(object sender, EventArgs e)
        {
            Label label = (Label)sender;

            lblPossibleDuplicates.Text = LookupFullSectionName(label.Text) + "   " + MainWorker.SectionContactTotals(label.Text);

            if (label.ForeColor == Variables.MultiplierColorNeededSpot)  // if this is a needed spot
            {
                DisplaySpotOnMouseHover(label.Text);
            }



        }
        /// <summary>
        /// Clicking a zone label copies its text into the zone entry box, focuses that box and
        /// tunes to the last spot for that zone.
        /// </summary>
        private void SectionMouseClick(object sender, EventArgs e)
        {
            Label label = (Label)sender;

            txtEntrySpcNum.Text = label.Text;
            txtEntrySpcNum.Focus();

            TuneToLastSpotAfterLblSectionClick(label.Text);



        }



        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {


        }




    




        /// <summary>
        /// Fills the zone table with CQ zones 01 to 40 in slots 0 to 39. The name equals the
        /// abbreviation, so LookupFullSectionName returns the zone number itself: 07 gives 07. The
        /// keys are two-digit strings, which is why entered and spotted zones get a leading zero.
        /// </summary>
        private void PopulaterMasterSectionList()
        {
            LookupSectionAbbreviation[0] = "01";
            LookupSectionName[0] = "01";
            LookupSectionAbbreviation[1] = "02";
            LookupSectionName[1] = "02";
            LookupSectionAbbreviation[2] = "03";
            LookupSectionName[2] = "03";
            LookupSectionAbbreviation[3] = "04";
            LookupSectionName[3] = "04";
            LookupSectionAbbreviation[4] = "05";
            LookupSectionName[4] = "05";
            LookupSectionAbbreviation[5] = "06";
            LookupSectionName[5] = "06";
            LookupSectionAbbreviation[6] = "07";
            LookupSectionName[6] = "07";
            LookupSectionAbbreviation[7] = "08";
            LookupSectionName[7] = "08";
            LookupSectionAbbreviation[8] = "09";
            LookupSectionName[8] = "09";
            LookupSectionAbbreviation[9] = "10";
            LookupSectionName[9] = "10";
            LookupSectionAbbreviation[10] = "11";
            LookupSectionName[10] = "11";
            LookupSectionAbbreviation[11] = "12";
            LookupSectionName[11] = "12";
            LookupSectionAbbreviation[12] = "13";
            LookupSectionName[12] = "13";
            LookupSectionAbbreviation[13] = "14";
            LookupSectionName[13] = "14";
            LookupSectionAbbreviation[14] = "15";
            LookupSectionName[14] = "15";
            LookupSectionAbbreviation[15] = "16";
            LookupSectionName[15] = "16";
            LookupSectionAbbreviation[16] = "17";
            LookupSectionName[16] = "17";
            LookupSectionAbbreviation[17] = "18";
            LookupSectionName[17] = "18";
            LookupSectionAbbreviation[18] = "19";
            LookupSectionName[18] = "19";
            LookupSectionAbbreviation[19] = "20";
            LookupSectionName[19] = "20";
            LookupSectionAbbreviation[20] = "21";
            LookupSectionName[20] = "21";
            LookupSectionAbbreviation[21] = "22";
            LookupSectionName[21] = "22";
            LookupSectionAbbreviation[22] = "23";
            LookupSectionName[22] = "23";
            LookupSectionAbbreviation[23] = "24";
            LookupSectionName[23] = "24";
            LookupSectionAbbreviation[24] = "25";
            LookupSectionName[24] = "25";
            LookupSectionAbbreviation[25] = "26";
            LookupSectionName[25] = "26";
            LookupSectionAbbreviation[26] = "27";
            LookupSectionName[26] = "27";
            LookupSectionAbbreviation[27] = "28";
            LookupSectionName[27] = "28";
            LookupSectionAbbreviation[28] = "29";
            LookupSectionName[28] = "29";
            LookupSectionAbbreviation[29] = "30";
            LookupSectionName[29] = "30";
            LookupSectionAbbreviation[30] = "31";
            LookupSectionName[30] = "31";
            LookupSectionAbbreviation[31] = "32";
            LookupSectionName[31] = "32";
            LookupSectionAbbreviation[32] = "33";
            LookupSectionName[32] = "33";
            LookupSectionAbbreviation[33] = "34";
            LookupSectionName[33] = "34";
            LookupSectionAbbreviation[34] = "35";
            LookupSectionName[34] = "35";
            LookupSectionAbbreviation[35] = "36";
            LookupSectionName[35] = "36";
            LookupSectionAbbreviation[36] = "37";
            LookupSectionName[36] = "37";
            LookupSectionAbbreviation[37] = "38";
            LookupSectionName[37] = "38";
            LookupSectionAbbreviation[38] = "39";
            LookupSectionName[38] = "39";
            LookupSectionAbbreviation[39] = "40";
            LookupSectionName[39] = "40";










        }
        /// <summary>
        /// Linear search bounded by MainWorker.SectionCounter instead of the table size, so only
        /// the first SectionCounter entries can be reached. The match is exact and case-sensitive,
        /// and an unknown abbreviation returns an empty string.
        /// </summary>
        private string LookupFullSectionName(string abbreviation)
        {
            for (int k = 0; k < MainWorker.SectionCounter; k++)
            {
                if (LookupSectionAbbreviation[k] == abbreviation)
                {
                    return LookupSectionName[k];
                }

            }

            return "";
        } // end LookupFullSectionName









        /// <summary>
        /// Scans back from the newest logged contact for an exact match of the call and uses only
        /// the most recent match. The name is copied only into an empty name box, and the zone only
        /// into an empty zone box.
        /// </summary>
        private void PreviousContactInfo(string call)
        {
            for (int i = QSOList.QSOlist.Count() - 1; i > -1; i--)
            {
                if (QSOList.QSOlist[i].fldCall == call)
                {
                    if (txtEntryNameR.TextLength == 0) { txtEntryNameR.Text = QSOList.QSOlist[i].fldNameR; }
                    // Both branches end the loop: return after filling the zone, or break when the
                    // zone box already had text.
                    if (txtEntrySpcNum.TextLength == 0) { txtEntrySpcNum.Text = QSOList.QSOlist[i].fldSPCNum; return; }
                    else { break; }

                }

            }

        } // End Previous Contact Info





        /// <summary>
        /// Loads the clicked DX spot into a fresh entry. It clears the boxes, copies the call from
        /// column 1 and shows columns 1, 3 and 2 in lblDialogue. It then sets mode, band and
        /// frequency from column 2 and tunes the rig when polling. Any exception is swallowed.
        /// </summary>
        private void lvDXSpot_Click(object sender, EventArgs e)
        {
            try
            {
                ClearLocalAllEntryTextBoxes();


                txtEntryCall.Focus();
                lblDialogue.BackColor = Color.FromArgb(0, 192, 192);

                if (lvDXSpot.SelectedItems.Count > 0)
                {


                    txtEntryCall.Text = lvDXSpot.SelectedItems[0].SubItems[1].Text;
                    // The caret moves to the end of the call, so typing continues after it.
                    txtEntryCall.SelectionLength = 0;
                    txtEntryCall.SelectionStart = txtEntryCall.TextLength;
                    lblDialogue.Text = lvDXSpot.SelectedItems[0].SubItems[1].Text + ": " + lvDXSpot.SelectedItems[0].SubItems[3].Text + " on " + lvDXSpot.SelectedItems[0].SubItems[2].Text + "!";

                    double freq = 0;
                    // An unparsable frequency leaves freq at 0. Band and mode are still derived
                    // from 0, but the rig is not tuned and the frequency box is not changed.
                    Double.TryParse(lvDXSpot.SelectedItems[0].SubItems[2].Text, out freq);
                    string strMode = "SSB";
                    strMode = RigInterface.DetermineMode(freq, strMode, false);
                    // Only CW or SSB can result: every other mode from DetermineMode becomes SSB.
                    if (strMode != "CW")

                    {
                        strMode = "SSB";
                    }

                    Variables.currentBand = BandSectionStateLookup.BandFromFrequency(freq.ToString());
                    // On 160 the current mode is kept instead of the one derived from the
                    // frequency.
                    if (Variables.currentBand == "160")
                    {
                        strMode = Variables.currentMode;
                    }


                    Variables.currentMode = strMode;
                    FormFunctions.SetTextToControl(this, txtEntryMode, strMode, 0, true);
                    FormFunctions.SetTextToControl(this, txtEntryBand, Variables.currentBand, 0, true);

                    CompletedBandMapClicking();

                    // The rig is retuned only while it is being polled and the frequency parsed.
                    // The frequency box shows five decimals, so 14.025 becomes 14.02500.
                    if ((RigInterface.PollingRig) && freq > 0)
                    {
                        RigInterface.ChangeFrequency(freq, true, false);

                    }

                    // update current frequency
                    if (freq > 0) { FormFunctions.SetTextToControl(this, txtEntryFrequency, freq.ToString("N5"), 0, true); }


                }





            }
            catch {; }



        }



        /// <summary>
        /// Switches the contact list between all bands and the current band only, relists at once
        /// and returns focus to the call box.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

            MainWorker.ListCurrentBandOnly = checkBox1.Checked;
            MainWorker.ListCallsInMainList(this, listView1, -1);
            txtEntryCall.Focus();


        }




        /// <summary>
        /// fileTimer stays paused for the whole search, including while the input box is open.
        /// Cancel or an empty search lists nothing. Otherwise the text is upper-cased and partial
        /// matches are listed in listView1.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {


            fileTimer.Enabled = false;
            string stringSearchfor = "";





            System.Media.SystemSounds.Asterisk.Play();
            if (InputBox.Display("Call Sign Search", "Please enter any part of the call sign you are searching for such as the suffix, prefix or whole call.  All partial matches will be returned.", ref stringSearchfor) != DialogResult.Cancel)
            {
                if (stringSearchfor.Length > 0)
                {

                    DupeCheck.ListPrevousContactsIncludingPartials(stringSearchfor.ToUpper(), listView1);
                }
            }


            fileTimer.Enabled = true;
            txtEntryCall.Focus();



        }




        /// <summary>
        /// Flips the menu check by hand and copies it into Variables.ListPreviousMatchesOnCallTab,
        /// which txtEntryCall_Leave reads.
        /// </summary>
        private void listPreviousContactsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (listPreviousContactsToolStripMenuItem.Checked == true) { listPreviousContactsToolStripMenuItem.Checked = false; }
            else { listPreviousContactsToolStripMenuItem.Checked = true; }

            Variables.ListPreviousMatchesOnCallTab = listPreviousContactsToolStripMenuItem.Checked;

        }

        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {


            MainWorker.telnetWorker.ShowDXSpottingForm();



        }



        /// <summary>
        /// One-shot startup sequence, run from a timer after the form loads. It shows the splash
        /// form unless userPasswordStatus holds one particular value. If the splash returns Abort,
        /// the application exits and the rest is skipped. Otherwise it opens telnet, the optional
        /// setup form, SuperCheckPartial and the optional helper forms, and finishes with
        /// MainWorker.OnStartAfterLoad.
        /// </summary>
        private void tmrOnStartAfterLoad_Tick(object sender, EventArgs e)
        {


                Application.DoEvents();     // make sure that all form objects have been refreshed first


                tmrOnStartAfterLoad.Enabled = false;                             // since this call is from a timer_tick event, I need to turn off the timer so that it doesn't trigger more than once per form activation!


                //***************   Task #1 Show splash form.
                lblDialogue.Text = "";
                Application.DoEvents();
                bool shouldAbort = false;




                if (Variables.userPasswordStatus != "7.8")
                {
                    fileTimer.Enabled = false;
                    frmSplash frmSplashForm = new frmSplash();
                    // fileTimer stays off while the modal splash is open and is restarted only
                    // after the settings are saved.
                    if (frmSplashForm.ShowDialog() != DialogResult.Abort)
                    {
                        MainWorker.SaveSettings(); fileTimer.Enabled = true;
                    }
                    else { shouldAbort = true; Application.Exit(); }




                }






                // Open TCP connection to telnet, if optioned

                if (shouldAbort == false)
                {

                    MainWorker.telnetWorker.OpenTelnet();




                    if (Variables.userShowSettingsFormOnStartup == true)
                    {
                        Application.DoEvents();
                        this.ShowSetupForm();
                    }


                    //***************   Task #2 load settings for supercheckpartial
                    SuperCheckPartial.LoadSettings();
                    // The SCP file opens only when SCP is enabled. The separate SCP form is shown
                    // only when both flags are set.
                    if (SuperCheckPartial.SCPEnabled == true) { SuperCheckPartial.OpenSCPFile(); }  // file for contest

                    if (SuperCheckPartial.SCPEnabled == true && SuperCheckPartial.showResultsOnSeperateForm == true)                                  // If settings indicate the user wants the supercheckpartial results to be displayed on a separate form
                    {
                        frmSCP frmSCPForm = new frmSCP(txtEntryCall);
                        frmSCPForm.Owner = this;
                        frmSCPForm.Show();
                        txtEntryCall.Focus();
                    }

                    // rtbSuperCP is laid exactly over lblPossibleDuplicates, taking its position
                    // and size.
                    rtbSuperCP.Location = lblPossibleDuplicates.Location;
                    rtbSuperCP.Size = lblPossibleDuplicates.Size;




                    if ((Variables.ShowBandMapOnStart == true) && (lvDXSpot.Visible == true))
                    {
                        // Each helper form gets this form as Owner, so WinForms keeps it above the
                        // main form and closes it along with the main form. The call box is
                        // refocused after each Show, so typing stays in the entry line.
                        frmBandMap frmBandMapForm = new frmBandMap(txtEntryCall, txtEntryFrequency, txtEntryDate, txtEntryTimeOn, txtEntryBand, txtEntryMode, txtEntryNameR, txtEntryComments, txtEntryState, txtEntryCountyR);
                        frmBandMapForm.Owner = this;
                        frmBandMapForm.Show();
                        txtEntryCall.Focus();
                    }

                    if (Variables.ShowFrequencyChangeFormOnStart == true)
                    {
                        frmFrequencyChange frmFrequencyChangeForm = new frmFrequencyChange(txtEntryCall);
                        frmFrequencyChangeForm.Owner = this;
                        frmFrequencyChangeForm.Show();
                        txtEntryCall.Focus();

                    }

                    if (CW.ShowMiniOnStartup == true)
                    {
                        frmCWMini frmCW = new frmCWMini(txtEntryCall, lblSmallDialogue);   // these controls are passed as reference so that when the user clicks the button to stop sending they will be maintained correctly.
                        frmCW.Owner = this;
                        frmCW.Show();
                        txtEntryCall.Focus();

                    }


                    if ((Variables.ShowSeparateDXFormOnStart == true) && (lvDXSpot.Visible == true))
                    {
                        ShowSeparateDXForm();
                    }


                    if (Variables.DisplayDXSpotsSumGraphOnStartUp == true)
                    {
                        dXSpotsSummaryGraphToolStripMenuItem_Click(sender, e);
                        txtEntryCall.Focus();
                    }




                    lblDialogue.Text = "Ready to begin!\r\n\r\nPlease select your band from the menu options!";

                    // Called last, after all the helper forms, with the labels it updates.
                    MainWorker.OnStartAfterLoad(this, lblDialogue, lblPossibleDuplicates, lblOperatingTime, lblBand, lblMode, lblRecentContacts, lblScore);



                }








        }


        /// <summary>
        /// Builds the need text for a DX spot and plays the matching sound. A spot with no CQ zone
        /// returns an empty string and plays nothing. The zone is checked against the worked-zone
        /// list, and the QTH against the worked-country list, for the band of the spot's frequency.
        /// Bands other than 160, 80, 40, 20, 15 and 10 match no case, so nothing is needed there.
        /// </summary>
        string NeededSpotCheck(VariablesDXSpotRecord dx)
        {

            string strReturn = "";  // If there is a needed spot, it will display e.g. Need spot #20!

            if (dx.dxCQZone != null && dx.dxCQZone.Length > 0) // if there's a cq zone entered
            {

                string zone = dx.dxCQZone;
                // Padded so zone 5 becomes 05, the same two-digit form PreLogCheck gives the entry
                // box.
                if (zone.Length == 1) { zone = "0" + zone; } // needed for lookup
                bool bolNeededSection = false;
                bool bolNeededCountry = false;
                string thisband = BandSectionStateLookup.BandFromFrequency(dx.dxFrequency);

                switch (thisband)
                {
                    case "160":
                        {if (OtherMultiplierLists.OtherMultipliersSections160.Contains(zone)) { } else { bolNeededSection = true; } break;}
                    case "80":
                        {if (OtherMultiplierLists.OtherMultipliersSections80.Contains(zone)) { } else { bolNeededSection = true; } break;}
                    case "40":
                        {if (OtherMultiplierLists.OtherMultipliersSections40.Contains(zone)) { } else { bolNeededSection = true; } break;}
                    case "20":
                        {if (OtherMultiplierLists.OtherMultipliersSections20.Contains(zone)) { } else { bolNeededSection = true; } break;}
                    case "15":
                        {if (OtherMultiplierLists.OtherMultipliersSections15.Contains(zone)) { } else { bolNeededSection = true; } break;}
                    case "10":
                        {if (OtherMultiplierLists.OtherMultipliersSections10.Contains(zone)) { } else { bolNeededSection = true; } break;}
                    default: break;
                }



                // now check DXCC 
                switch (thisband)
                {
                    case "160":
                        {if (OtherMultiplierLists.OtherMultipliersDX160.Contains(dx.dxQTH)) { } else { bolNeededCountry = true; } break;}
                    case "80":
                        {if (OtherMultiplierLists.OtherMultipliersDX80.Contains(dx.dxQTH)) { } else { bolNeededCountry = true; } break;}
                    case "40":
                        {if (OtherMultiplierLists.OtherMultipliersDX40.Contains(dx.dxQTH)) { } else { bolNeededCountry = true; } break;}
                    case "20":
                        {if (OtherMultiplierLists.OtherMultipliersDX20.Contains(dx.dxQTH)) { } else { bolNeededCountry = true; } break;}
                    case "15":
                        {if (OtherMultiplierLists.OtherMultipliersDX15.Contains(dx.dxQTH)) { } else { bolNeededCountry = true; } break;}
                    case "10":
                        {if (OtherMultiplierLists.OtherMultipliersDX10.Contains(dx.dxQTH)) { } else { bolNeededCountry = true; } break;}
                    default: break;
                }


                // Zone only gives "Need Zone 05!", country only gives "Need Country!", both give
                // "Need 05 & Cntry!", and neither leaves an empty string.
                if ((bolNeededSection == true) && (bolNeededCountry == false)) { strReturn = "Need Zone " + zone + "!"; }
                else if ((bolNeededCountry == true) && bolNeededSection == false) { strReturn = "Need Country!"; }
                else if ((bolNeededCountry == true) && (bolNeededSection == true)) { strReturn = "Need " + zone + " & Cntry!"; }



                if (bolNeededSection == true || bolNeededCountry == true)
                {

                    // The needed-spot message in lblDialogue and the needed sound appear only when
                    // needed-spot audio is enabled. Otherwise the spot is flagged through the
                    // returned text alone.
                    if (MainWorker.telnetWorker.PlayNeededSpotAudio())
                    {

                        FormFunctions.SetTextToControl(this, lblDialogue, "Needed Spot: " + zone + "!\r\n" + dx.dxCall + ": " + dx.dxFrequency, 0, true);

                        MainWorker.PlayNeededSpotSound();


                    }

                }
                else
                {
                    // A spot that needs nothing plays the ordinary DX sound when DX audio is
                    // enabled.
                    if (MainWorker.telnetWorker.PlayDXAudio())
                    {
                        MainWorker.PlayDXSound();

                    }

                }


            }



            return strReturn;

        }













        private void RemoveOldSpotCheck(string t)
        {

        }
    }
}

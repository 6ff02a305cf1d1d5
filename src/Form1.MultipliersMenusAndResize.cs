/*
 * Runs the main logging form's handlers for band selection, zone multiplier highlighting, contact
 * points, menu commands, network sync messages and window resizing. Clicking a band label sets the
 * shared Variables.currentBand string before the band change routine runs, and other methods read
 * that string to pick a per-band multiplier list or to highlight a header. Every resize path
 * (dragging, the maximize button, a title-bar double-click, the forced fit to the screen) calls
 * FormResize with flags chosen by Variables.userFormSize and then ends in ResizeCleanup. Network
 * helpers send tagged text records, and which one sends depends on whether this instance is a TCP
 * client or the server.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shows lblNew2 when the zone in txtEntryCQZone is missing from the current band's zone
        /// list. When CheckForNewAnyBand is set, it also tints lblEntry3 if that zone appears on
        /// none of the six bands. For example, a zone that was logged only on 20 while the current
        /// band is 40 shows lblNew2 but does not tint lblEntry3.
        /// </summary>
        private void CheckForNew2LabelDisplay()
        {
            // Hides the label and clears the tint first, so an entry that is not new leaves no
            // highlight from an earlier keystroke.
            FormFunctions.SetControlVisibility(this, lblNew2, false);

            FormFunctions.SetNewControlColor(this, lblEntry3, lblEntry3.ForeColor, lblEntry4.BackColor);
            // Nothing is checked for empty or one-character input, so the label stays hidden and
            // the tint stays reset.
            if (FormFunctions.ReadControlTextLength(this, txtEntryCQZone) > 1)
            {
                // Starts as found, so a band outside 160, 80, 40, 20, 15 and 10 never shows
                // lblNew2.
                bool OtherMultiplierFound = true;
                
                if (FormFunctions.ReadControlTextLength(this, txtEntryCQZone) > 1)
                {
                    OtherMultiplierFound = true;
                    // Each branch does an exact, case-sensitive string match against that band's
                    // list of zones already worked.
                    if (Variables.currentBand == "160")
                    {
                        OtherMultiplierFound = OtherMultiplierLists.OtherMultipliersSections160.Contains(txtEntryCQZone.Text);
                    }
                    else if (Variables.currentBand == "80")
                    {
                        OtherMultiplierFound = OtherMultiplierLists.OtherMultipliersSections80.Contains(txtEntryCQZone.Text);
                    }
                    else if (Variables.currentBand == "40")
                    {
                        OtherMultiplierFound = OtherMultiplierLists.OtherMultipliersSections40.Contains(txtEntryCQZone.Text);
                    }
                    else if (Variables.currentBand == "20")
                    {
                        OtherMultiplierFound = OtherMultiplierLists.OtherMultipliersSections20.Contains(txtEntryCQZone.Text);
                    }
                    else if (Variables.currentBand == "15")
                    {
                        OtherMultiplierFound = OtherMultiplierLists.OtherMultipliersSections15.Contains(txtEntryCQZone.Text);
                    }
                    else if (Variables.currentBand == "10")
                    {
                        OtherMultiplierFound = OtherMultiplierLists.OtherMultipliersSections10.Contains(txtEntryCQZone.Text);
                    }

                }

                if (!OtherMultiplierFound)
                {
                    FormFunctions.SetControlVisibility(this, lblNew2, true);
                }


                // The any-band check runs only after the zone is known to be new on this band. It
                // returns on the first band list that already holds the zone, which leaves the
                // tint reset.
                if  (lblNew2.Visible == true && CheckForNewAnyBand == true)
                {
                    if (OtherMultiplierLists.OtherMultipliersSections160.Contains(txtEntryCQZone.Text))
                    {
                        return;
                    }
                    else if (OtherMultiplierLists.OtherMultipliersSections80.Contains(txtEntryCQZone.Text))
                    {
                        return;
                    }
                    else if (OtherMultiplierLists.OtherMultipliersSections40.Contains(txtEntryCQZone.Text))
                    {
                        return;
                    }
                    else if (OtherMultiplierLists.OtherMultipliersSections20.Contains(txtEntryCQZone.Text))
                    {
                        return;
                    }
                    else if (OtherMultiplierLists.OtherMultipliersSections15.Contains(txtEntryCQZone.Text))
                    {
                        return;
                    }
                    else if (OtherMultiplierLists.OtherMultipliersSections10.Contains(txtEntryCQZone.Text))
                    {
                        return;
                    }

                    // This is reached only when no band list contains the zone.
                    FormFunctions.SetNewControlColor(this, lblEntry3, lblEntry3.ForeColor, lblNew.BackColor);
                }

            }


        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            EscReset();
        }

        /// <summary>
        /// Polls about every 50 ms while CW repeat is on. When the keyer reports status 0, polling
        /// stops and LooptimerDelay is armed for the repeat pause.
        /// </summary>
        private void tmrWinkeyStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                // The interval may start at some other value, so the first tick sets it to 50 ms.
                if (tmrWinkeyStatus.Interval != 50)
                {
                    tmrWinkeyStatus.Interval = 50;
                }

                // Turning repeat off stops the polling on the next tick, and the delay timer is
                // not started.
                if (!CW.RepeatOn)
                {
                    tmrWinkeyStatus.Enabled = false;
                    return;
                }

                if (Winkey.WKStatus == 0)
                {
                    tmrWinkeyStatus.Enabled = false;
                    // RepeatDelay is in seconds. For example, 1.5 becomes an interval of 1500 ms.
                    LooptimerDelay.Interval = Convert.ToInt32(CW.RepeatDelay * 1000);
                    LooptimerDelay.Enabled = true;
                }
            }
            catch
            {
            }
        }


        private void lstCountryWorked160_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtEntryNameR_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblBand_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets all six band headers to the neutral background of lblRecentContacts, then colours
        /// the current band's header crimson. At most one header is highlighted, and none is
        /// highlighted for an unknown band.
        /// </summary>
        private void ColorDXLabelHeadersForCurrentBand()
        {
            lbl160.BackColor = lblRecentContacts.BackColor;
            lbl80.BackColor = lblRecentContacts.BackColor;
            lbl40.BackColor = lblRecentContacts.BackColor;
            lbl20.BackColor = lblRecentContacts.BackColor;
            lbl15.BackColor = lblRecentContacts.BackColor;
            lbl10.BackColor = lblRecentContacts.BackColor;

            if (Variables.currentBand == "160")
            {
                lbl160.BackColor = Color.Crimson;
            }
            if (Variables.currentBand == "80")
            {
                lbl80.BackColor = Color.Crimson;
            }
            if (Variables.currentBand == "40")
            {
                lbl40.BackColor = Color.Crimson;
            }
            if (Variables.currentBand == "20")
            {
                lbl20.BackColor = Color.Crimson;
            }
            if (Variables.currentBand == "15")
            {
                lbl15.BackColor = Color.Crimson;
            }
            if (Variables.currentBand == "10")
            {
                lbl10.BackColor = Color.Crimson;
            }
        }

        /// <summary>
        /// Each band label handler follows the same order: store the band string, run
        /// mnuBandChangeActions, check the matching band menu item, and return focus to the call
        /// entry box.
        /// </summary>
        private void lbl160_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "160";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand160, true);
            txtEntryCall.Focus();
        }

        private void lbl80_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "80";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand80, true);
            txtEntryCall.Focus();
        }

        private void lbl40_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "40";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand40, true);
            txtEntryCall.Focus();
        }

        private void lbl20_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "20";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand20, true);
            txtEntryCall.Focus();
        }

        private void lbl15_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "15";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand15, true);
            txtEntryCall.Focus();
        }

        private void lbl10_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "10";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand10, true);
            txtEntryCall.Focus();
        }

        /// <summary>
        /// Shared by all six worked-country lists. It copies the clicked list's selected text into
        /// the country box, then clears the selection. On an empty list nothing is copied, but
        /// focus still returns to the call box.
        /// </summary>
        private void ProcessLstCountryClick(object sender)
        {
            ListBox lst = (ListBox)sender;
            if (lst.Items.Count > 0)
            {
                txtEntryCountryWorked.Text = lst.Text;
                lst.ClearSelected();
            }
            txtEntryCall.Focus();
        }

        private void lstCountryWorked160_Click(object sender, EventArgs e)
        {
            ProcessLstCountryClick(sender);
        }

        private void lstCountryWorked80_Click(object sender, EventArgs e)
        {
            ProcessLstCountryClick(sender);
        }

        private void lstCountryWorked40_Click(object sender, EventArgs e)
        {
            ProcessLstCountryClick(sender);
        }

        private void lstCountryWorked20_Click(object sender, EventArgs e)
        {
            ProcessLstCountryClick(sender);
        }

        private void lstCountryWorked15_Click(object sender, EventArgs e)
        {
            ProcessLstCountryClick(sender);
        }

        private void lstCountryWorked10_Click(object sender, EventArgs e)
        {
            ProcessLstCountryClick(sender);
        }

        private void lblMode_Click(object sender, EventArgs e)
        {

        }

        private void txtEntryITUz_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the points box from the continent and country already in the entry boxes. The box
        /// stays empty until both the zone and the country have text.
        /// </summary>
        private void CalculatePoints()
        {
            string userCQZone = Variables.userCQZone;
            if (userCQZone.Length == 1) { userCQZone = "0" + userCQZone; }
            txtEntryPoints.Text = "";
            // The non-short-circuit & evaluates both lengths, and both must be nonzero.
            if ((txtEntryCQZone.TextLength > 0) &
                (txtEntryCountryWorked.TextLength > 0))
            {
                {
                    // The default is 3 points for a contact on another continent. For example,
                    // with the user in NA, an EU contact scores 3, another NA country scores 2,
                    // and a same-continent contact outside NA scores 1.
                    txtEntryPoints.Text = "3";
                    if (txtEntryContinent.Text == Variables.userContinent)
                    {
                        if (txtEntryContinent.Text != "NA")
                        {
                            txtEntryPoints.Text = "1";
                        }
                        else
                        {
                            txtEntryPoints.Text = "2";
                        }
                    }
                    // Checked last, so a contact in the user's own country scores 0 whatever its
                    // continent.
                    if (txtEntryCountryWorked.Text == Variables.userCountry)
                    {
                        txtEntryPoints.Text = "0";
                    }
                }
            }

        }

        /// <summary>
        /// Every edit to the zone box re-runs the new-multiplier check, so the highlight follows
        /// each keystroke.
        /// </summary>
        private void txtEntryCQZone_TextChanged(object sender, EventArgs e)
        {
            CheckForNew2LabelDisplay();
        }

        /// <summary>
        /// Builds one balloon ToolTip for the band headers and the zone label. ShowAlways lets the
        /// tips appear even when the form is not active.
        /// </summary>
        private void SetToolTipsStatic()
        {
            ToolTip ToolTipLCP = new ToolTip();
            ToolTipLCP.ToolTipIcon = ToolTipIcon.Info;
            ToolTipLCP.IsBalloon = true;
            ToolTipLCP.ShowAlways = true; //showing tooltip even if the form is not active.
            ToolTipLCP.SetToolTip(this.lbl160, "Countries and zones worked on 160.");
            ToolTipLCP.SetToolTip(this.lbl80, "Countries and zones worked on 80.");
            ToolTipLCP.SetToolTip(this.lbl40, "Countries and zones worked on 40.");
            ToolTipLCP.SetToolTip(this.lbl20, "Countries and zones worked on 20.");
            ToolTipLCP.SetToolTip(this.lbl15, "Countries and zones worked on 15.");
            ToolTipLCP.SetToolTip(this.lbl10, "Countries and zones worked on 10.");
            ToolTipLCP.SetToolTip(this.label7, "Zones worked on your current band.");
        }

        /// <summary>
        /// Only a networked instance running as a client sends this periodic check request to the
        /// server. The text starts with the &lt;BOR&gt; and &lt;NTWK&gt; markers.
        /// </summary>
        private void tmrTCPCheckRequest_Tick(object sender, EventArgs e)
        {
            if (!NetworkLogging.TCPNetworkLogging || !NetworkLogging.TCPNetworkClient)
            {
                return;
            }

            networkBandAndChat.SendFromClientToServer("<BOR>" + "<NTWK>" + "<CHECK>");
        }

        /// <summary>
        /// Only the server side of network logging sends this. It broadcasts a CHECK record
        /// carrying this station's name, the local contact count and the last loaded primary key
        /// number, framed by &lt;BOR&gt; and &lt;EOR&gt;.
        /// </summary>
        private void TellTCPClientsAboutFileChange()
        {
            if (NetworkLogging.TCPNetworkLogging)
            {
                if (!NetworkLogging.TCPNetworkClient)
                {
                    networkBandAndChat.SendFromServerToClients(
                        "<BOR>" + "<NTWK>"
                        + "<FROM>" + NetworkBandAndChat.thisClientName + "</FROM>"
                        + "<TRANSACTION>" + "CHECK" + "</TRANSACTION>"
                        + "<XMLDATA>"
                        + "<COUNT>" + MainWorker.CCounter.ToString() + "</COUNT>"
                        + "<LAST>" + MainWorker.LastLoadedPrimaryKeyNumberIncrement.ToString() + "</LAST>"
                        + "</XMLDATA>"
                        + "<EOR>");
                }
            }
        }
        


        /// <summary>
        /// Beeps and shows a Yes/No message. Yes opens the donation web page in the default
        /// browser, and No does nothing.
        /// </summary>
        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Media.SystemSounds.Beep.Play();
            if (MessageBox.Show("In response to the often asked question, for which Pat and I are extremely grateful...\r\n\r\n'I know your upgrades are free, but I also realize how much time and effort coding enhancements and new programs takes and that your pricing policy doesn't fully reflect that. Can I send you something to show my appreciation for your continued efforts?'\r\n\r\nYes, thanks so much, your continued support in any amount is very welcome and deeply appreciated!\r\n\r\nPlease click Yes to easily donate on line, or send cash, a check or money order, payable to Example Software Inc. to:\r\n\r\nJ. Doe, N0CALL\r\n100 Main St\r\nAnytown, ST, 00000\r\n\r\nThanks so much for your continued support!", "Thanks so much for your continued support!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start("http://www.contestlogger.example/donations.html");
            }

        }

        /// <summary>
        /// Enter (character 13) acts like a click on the DX spot list. Setting Handled stops the
        /// control from also processing the key.
        /// </summary>
        private void lvDXSpot_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                lvDXSpot_Click(sender, e);
            }
        }

        /// <summary>
        /// fileTimer is disabled while the modal upload dialog is open and enabled again after
        /// ShowDialog returns.
        /// </summary>
        private void webUploadContestStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            frmWebContestUploaderOther webForm = new frmWebContestUploaderOther();
            webForm.ShowDialog();
            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Flips the checked state of the rate menu item and then refreshes the time labels so the
        /// rate display uses the new setting.
        /// </summary>
        private void qSOsHrRateThisPCOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (qSOsHrRateThisPCOnlyToolStripMenuItem.Checked == false)
            {
                qSOsHrRateThisPCOnlyToolStripMenuItem.Checked = true;
            }
            else
            {
                qSOsHrRateThisPCOnlyToolStripMenuItem.Checked = false;
            }
            UpdateTimeLabels();
        }

        /// <summary>
        /// When compass-point display is on, rewrites numeric text such as "Bearing: 245" into
        /// letters. The value starts at index 9, right after the nine-character "Bearing: " prefix.
        /// </summary>
        private void lblFormBearing_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Variables.BearingAsCompassPoint)
                {
                    // A length over 8 guarantees that Substring(9, ...) is in range. A text of
                    // exactly nine characters gives an empty string, which fails TryParse.
                    if (lblFormBearing.Text.Length > 8)
                    {
                        double bearing = 0;
                        if (Double.TryParse(lblFormBearing.Text.Substring(9, lblFormBearing.Text.Length - 9), out bearing) == true)
                        {
                            // Setting the text raises this handler again. That second pass changes
                            // nothing unless the converted text also parses as a number.
                            // Exceptions are swallowed, so an unexpected format leaves the label
                            // unchanged.
                            FormFunctions.SetTextToControl(this, lblFormBearing, "Bearing: " + MiscellaneousFunctions.ConvertBearingToLetters(bearing), 0, true);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After the settings dialog closes, opens a separate partial-check window tied to the call
        /// box. This happens only when none is already showing, the feature is enabled, and the
        /// separate-window option is set.
        /// </summary>
        private void superCheckPartialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSuperCPSettings SuperCheckPartialSettings = new frmSuperCPSettings();
            SuperCheckPartialSettings.ShowDialog();

            if ((!SuperCheckPartial.currentlyShowingForm) & (SuperCheckPartial.SCPEnabled) & (SuperCheckPartial.showResultsOnSeperateForm))
            {
                // Setting Owner to this form keeps the window above the main form and lets it
                // minimize along with it.
                frmSCP frmSCPToOpen = new frmSCP(txtEntryCall)
                {
                    Owner = this
                };
                frmSCPToOpen.Show();
                txtEntryCall.Focus();
            }

        }

        /// <summary>
        /// Asks for confirmation, with No as the default button. On Yes it clears
        /// NeedToSaveColumnWidth and deletes the saved column-width file. The restart notice
        /// appears only when the file existed.
        /// </summary>
        private void widthsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure that you want to reset your column widths to default?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                NeedToSaveColumnWidth = false;
                
                if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnWidth.xml") == true)
                {
                    ApplicationPath.DeleteFile(MainWorker.userPathSettings + "\\MainListColumnWidth.xml");
                    MessageBox.Show("Please close and restart this program to complete the default reset.", "Please Close and Restart", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }

        /// <summary>
        /// Works the same way for the saved column-order file. NeedToSaveColumnWidth is not touched
        /// here.
        /// </summary>
        private void orderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure that you want to reset your column order to default?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnOrder.xml") == true)
                {
                    ApplicationPath.DeleteFile(MainWorker.userPathSettings + "\\MainListColumnOrder.xml");
                    MessageBox.Show("Please close and restart this program to complete the default reset.", "Please Close and Restart", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void Form1_ResizeBegin(object sender, EventArgs e)
        {
            FormResize.UserManualResizeBegin(this);
        }

        /// <summary>
        /// A userFormSize of 1 passes true for the third flag, and every other size passes false.
        /// Both paths then realign controls and clear NeedToSaveColumnWidth.
        /// </summary>
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            if (Variables.userFormSize == 1)
            {
                FormResize.UserManualResizeEnd(this, true, true, true, true);
            }
            else
            {
                FormResize.UserManualResizeEnd(this, true, true, false, true);
            }
            ResizeCleanup();
            NeedToSaveColumnWidth = false;
        }

        /// <summary>
        /// Sends a spot for the last contact, with results reported through lblDialogue, then
        /// returns focus to the call box.
        /// </summary>
        private void btnSpotLast_Click(object sender, EventArgs e)
        {
            MainWorker.SpotLast(lblDialogue);
            txtEntryCall.Focus();
        }

        /// <summary>
        /// If the browser cannot be started, the exception message is shown instead of letting it
        /// escape the handler.
        /// </summary>
        private void preContestChecklistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.contestlogger.example/help/contestchecklist.html");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unable to Retrieve Web Page", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void applicationProgramInterfaceAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmN3FJPTCP APISettings = new frmN3FJPTCP();
            APISettings.ShowDialog();
        }

        private void transferViaAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the string "TRUE" to AddDirect. That is the only argument this handler uses.
            N3FJPAPIClient.AddDirect("TRUE");
        }

        private void dXSpotsSummaryGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDXSpottingGraph2 frmDXSOS = new frmDXSpottingGraph2();
            frmDXSOS.Show();
        }

        private void historyFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHistoryFile frmHF = new frmHistoryFile();
            frmHF.ShowDialog();
        }

        /// <summary>
        /// Clicking the dialogue label logs the contact, but only when a call has been typed.
        /// </summary>
        private void lblDialogue_Click(object sender, EventArgs e)
        {
            if (txtEntryCall.TextLength > 0)
            {
                LogTheContact();
            }
        }

        private void lblFormBearing_Click(object sender, EventArgs e)
        {
            MainWorker.LabelBearingLongPath(lblFormBearing);
        }

        /// <summary>
        /// Copies a one-line summary of the current entry to the clipboard, in the form "Trying:
        /// call, country, frequency, band mode!". Clipboard errors, such as the clipboard being
        /// held by another process, are ignored.
        /// </summary>
        private void lblEntryCall_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Clipboard.SetText("Trying: " + txtEntryCall.Text + ", " + txtEntryCountryWorked.Text + ", " + txtEntryFrequency.Text + ", " + txtEntryBand.Text + " " + txtEntryMode.Text + "!");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates the operating-time clock before recomputing the total, so the total shown
        /// reflects the change.
        /// </summary>
        private void lblOperatingTime_Click(object sender, EventArgs e)
        {
            MainWorker.UpdateOpTimeClockToRobotQuestion();
            UpdateTotalOperatingTime();
            txtEntryCall.Focus();
        }

        /// <summary>
        /// Reuses the web upload handler, so it has the same fileTimer pause around the dialog.
        /// </summary>
        private void n3FJPHTMLFormattedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webUploadContestStatusToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Repeats the web upload handler's steps: pause fileTimer, show the dialog modally, then
        /// resume.
        /// </summary>
        private void otherOnlineScoreSitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            frmWebContestUploaderOther webForm = new frmWebContestUploaderOther();
            webForm.ShowDialog();
            fileTimer.Enabled = true;
        }

        /// <summary>
        /// The menu item is passed in with the form and the dialogue label, so the toggle can
        /// update that item and report to the label.
        /// </summary>
        private void spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWorker.ToggleSpotStationsOnEntry(this, lblDialogue, spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem);
        }

        private void jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWorker.ToggleJumpToNextDXSpotOnEntry(this, lblDialogue, jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem);
        }

        /// <summary>
        /// Opens a non-modal band map that receives the entry text boxes it can fill, owned by this
        /// form, then returns focus to the call box.
        /// </summary>
        private void bandMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBandMap BandMap = new frmBandMap(txtEntryCall, txtEntryFrequency, txtEntryDate, txtEntryTimeOn, txtEntryBand, txtEntryMode, txtEntryNameR, txtEntryComments, txtEntryState, txtEntryCountyR)
            {
                Owner = this
            };
            BandMap.Show();
            txtEntryCall.Focus();
        }

        private void largeDXSpotsFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSeparateDXForm();
        }

        private void txtEntryRSTR_TextChanged(object sender, EventArgs e)
        {

        }

        private void shortcutListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWorker.DisplayShortcutListForm(this);
        }

        private void Form1_Move(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Skipped while LoadingForm1 is set, so resize events raised during form construction do
        /// not run the resize logic. Control.MouseButtons passes the button state at the moment of
        /// the resize.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (!LoadingForm1)
            {
                if (Variables.userFormSize == 1)
                {
                    // A userFormSize of 1 enables the last two flags, and other sizes pass them as
                    // false.
                    FormResize.FormMaximizeButtonEvent(this, Control.MouseButtons, true, true, true);
                }
                else
                {
                    FormResize.FormMaximizeButtonEvent(this, Control.MouseButtons, true, false, false);
                }
                ResizeCleanup();
            }
        }

        /// <summary>
        /// Catches a double-click on the title bar or border (the non-client area). It runs the
        /// custom resize instead of the default behaviour and returns before base.WndProc, so
        /// Windows does not also maximize or restore the form. All other messages pass through
        /// unchanged.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_NCLBUTTONDBLCLK)
            {
                if (Variables.userFormSize == 1)
                {
                    FormResize.FormDoubleClickEvent(this,true);
                }
                else
                {
                    FormResize.FormDoubleClickEvent(this, false);
                }
                ResizeCleanup();
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns true when the form already matches the primary screen's working area, or when
        /// the user agrees to a resize and then confirms the result. It returns false if the user
        /// declines at either prompt.
        /// </summary>
        private bool CheckFormWidthAndHeight()
        {
            // A single mismatch is enough: with | either the width or the height differing
            // triggers the prompt.
            if ((this.Width != Screen.PrimaryScreen.WorkingArea.Width) | (this.Height != Screen.PrimaryScreen.WorkingArea.Height))
            {
                if (MessageBox.Show("The height and width of the form must match the height and width of your primary screen's working area.\r\n\r\nForm Height = " + this.Height.ToString() + "\r\nScreen Height = " + Screen.PrimaryScreen.WorkingArea.Height.ToString() + "\r\n\r\nForm Width = " + this.Width.ToString() + "\r\nScreen Width = " + Screen.PrimaryScreen.WorkingArea.Width.ToString() + "\r\n\r\nDo you wish to set AC Log to your screen dimensions now?", "Correct Dimensions", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    object sender = new object();
                    EventArgs er = new EventArgs();
                    // The form is moved to the working area's corner and resized between the
                    // ResizeBegin and ResizeEnd handlers, which repeats the steps of a manual
                    // drag.
                    this.Left = Screen.PrimaryScreen.WorkingArea.Left;
                    this.Top = Screen.PrimaryScreen.WorkingArea.Top;
                    Form1_ResizeBegin(sender, er);
                    this.Width = Screen.PrimaryScreen.WorkingArea.Width;
                    this.Height = Screen.PrimaryScreen.WorkingArea.Height;
                    Form1_ResizeEnd(sender, er);
                    // Processes pending messages so the resized form is repainted before the
                    // confirmation prompt appears.
                    Application.DoEvents();
                    
                    if (MessageBox.Show("Form size updated.  Do you wish to proceed?\r\n\r\nIf the form is accurately filling your monitor, please click Yes to continue.  Otherwise, your customizations may not display properly after you close and restart AC Log.", "Proceed?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Settings are saved only after the user confirms that the new size looks
                        // right.
                        MainWorker.SaveSettings();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                    
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs after every resize path. It pins the menu to the top and lines up the
        /// recent-contact options and the find button with lblRecentContacts, and
        /// chkAnyPortionOfCall with label4, using a 2-pixel offset for btnFind.
        /// </summary>
        private void ResizeCleanup()
        {
            menuStrip1.Top = 0;
            FormResize.PositionControlOnControlVerticalOffset(radioButtonLast20, lblRecentContacts, 0, true);
            FormResize.PositionControlOnControlVerticalOffset(radioButtonAl, lblRecentContacts, 0, true);
            FormResize.PositionControlOnControlVerticalOffset(checkBox1, lblRecentContacts, 0, true);
            FormResize.PositionControlOnControlVerticalOffset(btnFind, lblRecentContacts, 2, false);
            FormResize.PositionControlOnControlVerticalOffset(chkAnyPortionOfCall, label4, 0, true);
            // Menu fonts are scaled to fit only for form size 1.
            if (Variables.userFormSize == 1)
            {
                FormResize.ScaleDownFontToContrlSize(menuStrip1);
            }
        }

        private void lblDialogue_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the user confirms, resets the light palette, reapplies colours to the form and
        /// re-colours the worked sections. The palette is reset before AssignColors so the new
        /// values are the ones applied.
        /// </summary>
        private void resetColorsToLightThemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DarkMode.VerifyResetMessage(lblDialogue))
            {
                DarkMode.ResetLightThemeColors();
                AssignColors(false);
                ColorSectionsWorkedOnLoad();
            }
        }

        /// <summary>
        /// Follows the same confirm, reset, reapply and re-colour sequence with the dark palette.
        /// </summary>
        private void resetColorsToDarkThemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DarkMode.VerifyResetMessage(lblDialogue))
            {
                DarkMode.ResetDarkThemeColors();
                AssignColors(false);
                ColorSectionsWorkedOnLoad();
            }
        }

        /// <summary>
        /// The form instance is passed in and no reference to the new object is kept here.
        /// </summary>
        private void grayLineMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SolarTerminatorForm(this);
        }

        private void askJulietChatbotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Juliet(this);
        }

        private void thirdPartyAcknowledgementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ThirdPartyAcknowledgementsForm(this);
        }

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

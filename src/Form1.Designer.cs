using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    partial class Form1
    {
        private void Form1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (PhoneEscCheck)
            {
                PhoneEscCheck = false; // Something weird with ESCs and NAudio
                e.KeyChar = (char)0;
                e.Handled = true;
                return;
            }

            if ((ModifierKeys & Keys.Control) != 0 && (ModifierKeys & Keys.Shift) != 0) // Control and Shift combos
            {
                // BEARING AS COMPASS POINT TOGGLE
                if (e.KeyChar == (char)3)
                {
                    if (!Variables.BearingAsCompassPoint)
                    {
                        Variables.BearingAsCompassPoint = true;
                    }
                    else
                    {
                        Variables.BearingAsCompassPoint = false;
                    }
                    lblDialogue.Text = "Bearing as compass point = " + Variables.BearingAsCompassPoint.ToString();
                    lblFormBearing_TextChanged(sender, e);
                }

                // SEPARATE DX FORM
                if (e.KeyChar == (char)4)
                {
                    ShowSeparateDXForm();
                }

                //JUMP TO NEXT SPOTS ON
                if (e.KeyChar == (char)5)
                {
                    MainWorker.ToggleJumpToNextDXSpotOnEntry(this, lblDialogue, jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem);
                }

                //FREQUENCY COLUMN DISPLAY

                if (e.KeyChar == (char)6)
                {
                    MainWorker.ShowFrequencyColumn(listView1);
                }

                // GOCW Auto CW Toggle

                if (e.KeyChar == (char)7)
                {
                    MainWorker.GoAutoCWToggle(lblDialogue);
                }

                // MODE OVERRIDE
                if (e.KeyChar == (char)13)
                {
                    frmModeOverride frm = new frmModeOverride(lblDialogue, lblRecentContacts);
                    frm.ShowDialog();
                }

                // Check for new any band toggle
                if (e.KeyChar == (char)14)
                {
                    if (!CheckForNewAnyBand)
                    {
                        CheckForNewAnyBand = true;
                    }
                    else
                    {
                        CheckForNewAnyBand = false;
                    }
                    lblDialogue.Text = "Check for new any band = " + CheckForNewAnyBand.ToString();
                }

                if (e.KeyChar == (char)18) // Band and Mode Tracking by Rig Toggle
                {
                    if (RigInterface.RigName != "None")
                    {
                        if (RigInterface.TemporarilyDisableRigInterface)
                        {
                            RigInterface.TemporarilyDisableRigInterface = false;
                            lblDialogue.Text = "Rig Interface Band and Mode Tracking Enabled.";
                        }
                        else
                        {
                            RigInterface.TemporarilyDisableRigInterface = true;
                            txtEntryFrequency.Text = "";
                            txtEntryBand.Text = "";
                            txtEntryMode.Text = "";
                            lblDialogue.Text = "Rig Interface Band and Mode Tracking Disabled.";
                        }
                    }
                }

                // Speak the next serial number
                if (e.KeyChar == (char)19)
                {
                    SpeakText speak = new SpeakText();
                    speak.SpeakASynchronously(lblSerialNext.Text);
                }

                // SPOT STATIONS ON ENTRY TOGGLE
                if (e.KeyChar == (char)20)
                {
                    MainWorker.ToggleSpotStationsOnEntry(this, lblDialogue, spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem);
                }

                //call validator window - Control  W
                if (e.KeyChar == (char)23)
                {
                    frmCWMini frm = new frmCWMini(txtEntryCall, lblSmallDialogue);
                    frm.Owner = this;
                    frm.Show();
                    txtEntryCall.Focus();
                }

                //Remove spot from spot list - Control X
                if (e.KeyChar == (char)24)
                {
                    double currentFreq = 0;
                    double.TryParse(txtEntryFrequency.Text, out currentFreq);
                    DXFiltering.RemoveSpotFromList(txtEntryCall.Text, currentFreq);
                    MainWorker.OnCompletedEnter();
                }

                // Jump to next spot - Control Z
                if (e.KeyChar == (char)26)
                {
                    txtEntryCall.Focus();
                    ClearLocalAllEntryTextBoxes();
                    DXFiltering.JumpToNextSpot(this, txtEntryCall, txtEntryFrequency);
                }

                e.KeyChar = (char)0;
                e.Handled = true;
                return;
            }

            if ((ModifierKeys & Keys.Control) != 0) // If control to the else below
            {
                if (e.KeyChar == (char)1)       // Control A
                {
                    writeCabrilloFileToolStripMenuItem_Click(sender, e);
                }

                if (e.KeyChar == (char)4)       // Control D
                {
                    dXSpottingToolStripMenuItem_Click(sender, e);
                }

                if (e.KeyChar == (char)5)       // Control E
                {
                    frmBandMap frm = new frmBandMap(txtEntryCall, txtEntryFrequency, txtEntryDate, txtEntryTimeOn, txtEntryBand, txtEntryMode, txtEntryNameR, txtEntryComments, txtEntryState, txtEntryCountyR);
                    frm.Owner = this;
                    frm.Show();
                    txtEntryCall.Focus();
                }

                if (e.KeyChar == (char)(7))     // Control G
                {
                    graphToolStripMenuItem1_Click(sender, e);
                }

                if (e.KeyChar == (char)(11))    // Control K Keyboard CW
                {
                    frmCWKeyboardBuffer frm = new frmCWKeyboardBuffer(lblSmallDialogue);
                    frm.Show();
                }

                if (e.KeyChar == (char)12)      // Control L
                {
                    countryListToolStripMenuItem_Click(sender, e);
                }

                if (e.KeyChar == (char)13)      // Control M
                {
                    mapToolStripMenuItem1_Click(sender, e);
                }

                if (e.KeyChar == (char)2)       // Control B
                {
                    mnuBackupOptionsToolStripMenuItem_Click(sender, e);
                }

                if (e.KeyChar == (char)6)       // Control F
                {
                    MainWorker.DisplayFreqChangeForm(this, txtEntryCall);
                }

                if (e.KeyChar == (char)9)       // Control I
                {
                    frequencyPrivilegesToolStripMenuItem_Click(sender, e);
                }

                if (e.KeyChar == (char)14)      // Control N
                {
                    mnuShowFormNetwork_Click(sender, e);
                }

                if (e.KeyChar == (char)16)      // Control P - Phone setup
                {
                    phoneSetupToolStripMenuItem_Click(sender, e);
                }

                if (e.KeyChar == (char)17)      // Control Q
                {
                    listView1.Focus();
                    if (listView1.Items.Count > 0)
                    {
                        listView1.Items[0].Selected = true;
                    }
                    listView1_Click(sender, e);
                    e.Handled = true;
                }

                if (e.KeyChar == (char)18)      // Control R
                {
                    mnuShowRigInterface_Click(sender, e);
                }

                if (e.KeyChar == (char)19)      // Control S
                {
                    setupToolStripMenuItem_Click(sender, e);
                }

                if (e.KeyChar == (char)20)      // Control T - Statistics
                {
                    statisticsToolStripMenuItem_Click(sender, e);
                }

                if (e.KeyChar == (char)23)      // Control W
                {
                    cWSetupToolStripMenuItem_Click(sender, e);
                }

                if (e.KeyChar == (char)24)       // Control X - Swap Rigs
                {
                    RigInterface.SwapRigs(rigInterface, txtEntryBand, txtEntryMode, txtEntryFrequency, lblBand, lblMode, lblUserFrequency, lblDialogue);
                }

                if (e.KeyChar == (char)26)      // Control Z
                {
                    if (lvDXSpot.Visible)
                    {
                        lvDXSpot.Focus();
                        if (lvDXSpot.Items.Count > 0)
                        {
                            lvDXSpot.SelectedItems.Clear();
                            lvDXSpot.Items[0].Selected = true;
                        }
                        e.Handled = true;
                    }
                }

                if (e.KeyChar != (char)3 && e.KeyChar != (char)22 && e.KeyChar != (char)17)
                {
                    e.KeyChar = (char)0;
                    e.Handled = true;
                    return;
                }
            }

            FormFunctions.formGlobalKeypressGeneric(sender, e); //System global keypress function

            //PRIMARY ESC KEY ROUTINE
            if (e.KeyChar == (char)(27)) // ESC Key
            {
                e.Handled = true;
                CW.keyboardSending = false;
                if (lblSmallDialogue.Visible == true)
                {
                    lblSmallDialogue.Visible = false;
                }
                if (CW.KeyingOption == 3 && Variables.currentMode == "CW" && Winkey.WinkeyOpen && Winkey.WKStatus > 0)
                {
                    CW.processingCWBuffer = true;
                }
                if (CW.processingCWBuffer)
                {
                    CW.StopSendingNow();
                }
                else
                {
                    if (Variables.ListPreviousMatchesOnCallTab || txtEntryCall.TextLength == 0)
                    {
                        MainWorker.ListCallsInMainList(this, listView1, -1);
                    }
                    EscReset();
                }
                
            }

            if (CW.keyboardSending)
            {
                CW.SendBuffer(System.Convert.ToString(e.KeyChar), lblSmallDialogue);
                e.Handled = true;
                e.KeyChar = (char)0;
            }
        }

        private void ShowSeparateDXForm()
        {
            if (DXFiltering.SeparateDXForm == null)
            {
                frmDXSpotsLarge frm = new frmDXSpotsLarge(lvDXSpot, txtEntryCall, txtEntryFrequency, txtEntryDate, txtEntryTimeOn, txtEntryBand, txtEntryMode, txtEntryNameR, txtEntryComments, txtEntryState, txtEntryCountyR, txtEntryRSTR, txtEntryRSTS);
                frm.Owner = this;
                frm.Show();
                DXFiltering.SeparateDXForm = frm;
            }
            else
            {
                DXFiltering.SeparateDXForm.WindowState = FormWindowState.Normal;
            }
            txtEntryCall.Focus();
        }

        private void EscReset() //Only called when called the main form has focus and send dialog isn't running
        {
            FormFunctions.ClearAllEntryTextBoxes(this);
           
            accessingDatabase = false;
            txtEntryCall.Focus();
            fileTimer.Enabled = true;
            lblDialogue.Text = "";
            lblDialogue.BackColor = Color.FromArgb(0, 192, 192);
        }

        private void txtEntryCall_TextChanged(object sender, System.EventArgs e)
        {
            //Update the dialogue text just in case we're showing a band limitation message (red) or another type message already.  If we're in red, leave it alone.  Otherwise clear the text to start over
            CW.CallField = txtEntryCall.Text;

            txtEntryCall.Text = txtEntryCall.Text.Trim();

            if (lblDialogue.BackColor != System.Drawing.Color.Red)
            {
                lblDialogue.Text = "";
                lblDialogue.BackColor = System.Drawing.Color.FromArgb(0, 192, 192);
            }

            if (txtEntryCall.Text.Length == 0)
            {
                txtEntryContinent.Text = "";
                txtEntryCountryWorked.Text = "";
                txtEntryCQZone.Text = "";
                txtEntryITUz.Text = "";
                txtEntryPrefix.Text = "";
                lblPossibleDuplicates.Text = "";
                lblPossibleDuplicates.BackColor = this.BackColor;
                lblFormBearing.Text = "Bearing: ";
                lblFormMiles.Text = "Miles: ";
                lblFormContinent.Text = "Cont: ";
            }

            else
            {
                GetInfoFromCall.GetInfoMainForm(txtEntryCall.Text, txtEntryContinent, txtEntryCountryWorked, txtEntryCQZone, txtEntryITUz, txtEntryPrefix, lblFormBearing, lblFormMiles, false, true);
                lblFormContinent.Text = "Cont: " + txtEntryContinent.Text;

                lblPossibleDuplicates.Text = DupeCheck.PossibleDupesFromList(txtEntryCall.Text, chkAnyPortionOfCall.Checked);

                if (lblPossibleDuplicates.Text.Length > 0)
                {
                    lblPossibleDuplicates.BackColor = Color.FromArgb(0, 192, 192);
                    if (txtEntryCall.Text.Length > 3)
                    {
                        lblDialogue.Text = "Possible Duplicate!";
                    }
                    string tempstr = txtEntryCall.Text + " ";
                    if (lblPossibleDuplicates.Text.IndexOf(tempstr) > -1 && txtEntryCall.Text.Length > 1)
                    {
                        lblDialogue.Text = "Possible Duplicate!";
                    }
                }
                else
                {
                    lblPossibleDuplicates.BackColor = this.BackColor;
                }
                if (txtEntryCall.TextLength == 3)
                {
                    int z = 0;
                    bool isnum = int.TryParse(txtEntryCall.Text.Substring(1, 1), out z);
                    bool isnum2 = int.TryParse(txtEntryCall.Text.Substring(2, 1), out z);
                    if (isnum == false && isnum2 == false)
                    {
                        System.Media.SystemSounds.Beep.Play();
                        lblDialogue.Text = "The second or third character isn't numeric!";
                    }
                }
            }
            SuperCheckPartial.ListPartials(txtEntryCall.Text, rtbSuperCP, lblPossibleDuplicates, chkAnyPortionOfCall.Checked, label4, this.BackColor);
        }


        private void ProcessPHFKeys(string FKey)
        {
            LastFKeyPressedWasF1ForLoopTracking = false;
            PhoneWaves.ProcessPHFKeys(FKey, this, lblSmallDialogue);
            if (FKey == "F1")
            {
                LastFKeyPressedWasF1ForLoopTracking = true;
            }
        }

        private void ProcessCWFKeys(string FKey) //won't allow sending if not CW
        {
            if (CW.KeyingOption > 0)
            {
                LastFKeyPressedWasF1ForLoopTracking = false;

                if (!CW.comPort.IsOpen && CW.comPortName != null && CW.KeyingOption < 3)
                {
                    CW.OpenPort();//try to open port once
                }
                if (CW.comPort.IsOpen || CW.KeyingOption == 3 || CW.KeyingOption == 4)
                {
                    if (FKey == "F1")
                    {
                        CW.RepeatOn = true;
                        CW.SendBuffer(CW.F1String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F1String);

                            Winkey.StartTimerForCompleteNotification();
                            tmrWinkeyStatus.Interval = 1000;
                            tmrWinkeyStatus.Enabled = true;

                            LastFKeyPressedWasF1ForLoopTracking = true;
                        }
                    }
                    if (FKey == "F2")
                    {
                        CW.SendBuffer(CW.F2String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F2String);
                        }
                    }
                    if (FKey == "F3")
                    {
                        CW.SendBuffer(CW.F3String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F3String);
                        }
                    }
                    if (FKey == "F4")
                    {
                        CW.SendBuffer(CW.F4String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F4String);
                        }
                    }
                    if (FKey == "F5")
                    {
                        CW.SendBuffer(CW.F5String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F5String);
                        }
                    }
                    if (FKey == "F6")
                    {
                        CW.SendBuffer(CW.F6String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F6String);
                        }
                    }
                    if (FKey == "F7")
                    {
                        CW.SendBuffer(CW.F7String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F7String);
                        }
                    }
                    if (FKey == "F8")
                    {
                        CW.SendBuffer(CW.F8String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F8String);
                        }
                    }
                    if (FKey == "F9")
                    {
                        CW.SendBuffer(CW.F9String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F9String);
                        }
                    }
                    if (FKey == "F10")
                    {
                        CW.SendBuffer(CW.F10String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F10String);
                        }
                    }
                    if (FKey == "F11")
                    {
                        CW.SendBuffer(CW.F11String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F11String);
                        }
                    }
                    if (FKey == "F12")
                    {
                        if (CW.keyboardSending)
                        {
                            CW.keyboardSending = false;
                            lblSmallDialogue.Visible = false;
                        }
                        else
                        {
                            CW.keyboardSending = true;
                            lblSmallDialogue.Text = "Press F12 to exit keyboard CW.";
                            lblSmallDialogue.Visible = true;
                        }
                    }
                    if (FKey == "Down")
                    {
                        CW.CWSpeedSlower(1);   //1, display/change winkey speed, 2 don't display speed and don't change winkey speed unless slider is not visible
                        lblSmallDialogue.Text = "WPM = " + CW.WordsPerMinute;
                        lblSmallDialogue.Visible = true;
                        LastFKeyPressedWasF1ForLoopTracking = true;
                    }
                    if (FKey == "Up")
                    {
                        CW.CWSpeedFaster(1);   //1, display/change winkey speed, 2 don't display speed and don't change winkey speed unless slider is not visible
                        lblSmallDialogue.Text = "WPM = " + CW.WordsPerMinute;
                        lblSmallDialogue.Visible = true;
                        LastFKeyPressedWasF1ForLoopTracking = true;
                    }
                }
            }
        }

        private void CheckForWinkeyEntryCharacter(string s)
        {
            if (CW.KeyingOption == 3 && (s.IndexOf("!") > -1))
            {
                LogTheContact();
            }
        }

        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //Forward keypress over TCP when enabled - must be at the front of the key down routine
            if (N3FJPTCP.SendKeypressValues > 0)
            {
                N3FJPTCP.SendKeypress(e.KeyCode.ToString(), ModifierKeys.ToString());
            }

            //More F-key handling
            if (MainWorker.KeyDownMainFormAdditionalCommands(this, sender, e)) // <== More key down actions
            {
                e.Handled = true;
                return;
            }

            // Suppress the Windows control menu
            if (e.KeyData == System.Windows.Forms.Keys.F10)
            {
                e.SuppressKeyPress = true;
            }

            if (CW.CWFKeyRigMessages(e, lblSmallDialogue, LooptimerDelay, this))
            {
                return;
            }

            // Clear AudioWave buffer if user pressing some key to interrupt
            if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
            {
                if (PhoneWaves.PlayingAudioNow || PhoneWaves.RepeatOn)
                {
                    if (e.KeyData != Keys.F1 && e.KeyData != Keys.F2 && e.KeyData != Keys.F3 && e.KeyData != Keys.F4 && e.KeyData != Keys.F5
                        && e.KeyData != Keys.F6 && e.KeyData != Keys.F7 && e.KeyData != Keys.F8 && e.KeyData != Keys.F9 && e.KeyData != Keys.F10
                        && e.KeyData != Keys.F11 && e.KeyData != Keys.F12)
                    {
                        PhoneWaves.NAudioStop();
                    }
                    if (e.KeyValue == 27)
                    {
                        PhoneEscCheck = true;
                    }
                }
            }

            // Winkey repeated some F key
            if ((Variables.currentMode == "CW" && CW.processingCWBuffer && CW.RepeatOn) || LastFKeyPressedWasF1ForLoopTracking)
            {
                if (e.KeyCode.ToString() != ("Up"))
                {
                    if (e.KeyCode.ToString() != ("Down"))
                    {
                        CW.StopSendingNow();
                        LastFKeyPressedWasF1ForLoopTracking = false;
                    }
                }
            }
            if (e.KeyCode.ToString() != ("Up"))
            {
                if (e.KeyCode.ToString() != ("Down"))
                {
                    CW.RepeatOn = false;
                }
            }
            PhoneWaves.RepeatOn = false;
            LooptimerDelay.Enabled = false;

            if (Variables.currentMode == "CW")
            {
                if (this.ActiveControl.Name != "lvDXSpot" && this.ActiveControl.Name != "listView1")
                {
                    ProcessCWFKeys(e.KeyCode.ToString());
                    if (e.KeyCode.ToString() == "Up" || e.KeyCode.ToString() == "Down")
                    {
                        e.Handled = true;
                    }
                }
            }
            //Allow sending FKeys when phone mode
            if (Variables.currentMode == "PH" || RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
            {
                ProcessPHFKeys(e.KeyCode.ToString());
            }
        }

        private void txtEntrySection_TextChanged(object sender, System.EventArgs e)
        {
        }


        private void mnuShowRigInterface_Click(object sender, System.EventArgs e)
        {
            if (formRigInterface == null || formRigInterface.IsDisposed)
            {
                formRigInterface = new frmRigInterface(rigInterface);
                formRigInterface.Show();
            }
            else
            {
                //bring to front
                formRigInterface.BringToFront();
            }
        }

        //--------------------------------------------------------------------------------
        // File menu and startup methods

        private void endToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CloseForm1Routine();
            Dispose();
            Application.Exit();
        }


        private void mnuShowFormNetwork_Click(object sender, System.EventArgs e)
        {
            formNetworkDisplay.Show();
            formNetworkDisplay.BringToFront();
        }


        private void mnuBand160_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "160";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand160, true);
        }

        private void mnuBand80_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "80";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand80, true);
        }

        private void mnuBand60_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "60";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand60, true);
        }

        private void mnuBand40_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "40";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand40, true);
        }

        private void mnuBand30_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "30";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand30, true);
        }

        private void mnuBand20_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "20";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand20, true);
        }

        private void mnuBand17_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "17";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand17, true);
        }

        private void mnuBand15_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "15";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand15, true);
        }

        private void mnuBand12_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "12";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand12, true);
        }

        private void mnuBand10_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "10";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand10, true);
        }

        private void mnuBand6_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "6";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand6, true);
        }

        private void mnuBand2_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "2";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand2, true);
        }

        private void mnuBand125_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "1.25";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand125, true);
        }

        private void mnuBand70_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "70";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand70, true);
        }

        private void mnuBand33_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "33";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand33, true);
        }

        private void mnuBand23_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "23";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand23, true);
        }

        private void mnuBand13_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "13";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand13, true);
        }

        private void mnuBand9_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "9";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand9, true);
        }

        private void mnuBand6cm_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "6cm";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand6cm, true);
        }
        private void mnuBand3_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "3";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand3, true);
        }
        private void mnuBandSat_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "SAT";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBandSat, true);
        }
        private void mnuBandOther_Click(object sender, System.EventArgs e)
        { 
            Variables.currentBand = "OTH";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBandOther, true);
        }
        //---------------------- END OF BAND CHANGE MENUS ---------------------------------------

        private void UpdateBandAndModeStatus() //included in several band change procedures
        {
            if (NetworkBandAndChat.NetworkFunctionsEnabled)
            {
                networkBandAndChat.UpdateNetworkforBandAndMode();
                foreach (VariablesNetworkList nw in NetworkList.Networklist)
                {
                    if (nw.fldBand == Variables.currentBand && nw.fldStationName != NetworkBandAndChat.thisClientName)
                    {
                        BandOverlapAlert(nw.fldStationName);
                        System.Media.SystemSounds.Beep.Play();
                    }
                }
            }
        }
        



        //--------------------------------------------
        //Beginning of Band Change Actions
        //--------------------------------------------
        public void mnuBandChangeActions()
        {
            LastBandOverlapAlert = ""; //no alert on next band change even if it were legit
            MnuBandChecksClear();
            UpdateBandAndModeStatus();
            FormFunctions.SetTextToControl(this, lblBand, Variables.currentBand, 0, true);
            FormFunctions.SetTextToControl(this, lblSerialNext, MainWorker.DetermineSerialNumberSent(true), 0, true);
            FormFunctions.SetTextToControl(this, lblDXList, "NA DX " + Variables.currentBand + " - " + (lstCountryWorked160.Items.Count).ToString(), 0, true);
            ColorSectionsWorkedOnLoad();
            UpdateScoreLabels();
            ColorDXLabelHeadersForCurrentBand();

            if (RigInterface.PollingRig && RigInterface.ChangeRigWhenChangingBandFromSoftware)
            {
                double newfreqifchange = 1.9;
                switch(Variables.currentMode)
                {
                    default:
                        switch (Variables.currentBand)
                        {
                            case "160":
                                newfreqifchange = 1.9;
                                break;
                            case "80":
                                newfreqifchange = 3.8;
                                break;
                            case "60":
                                newfreqifchange = 5.3585;
                                break;
                            case "40":
                                newfreqifchange = 7.15;
                                break;
                            case "30":
                                newfreqifchange = 10.135;
                                break;
                            case "20":
                                newfreqifchange = 14.175;
                                break;
                            case "17":
                                newfreqifchange = 18.118;
                                break;
                            case "15":
                                newfreqifchange = 21.225;
                                break;
                            case "12":
                                newfreqifchange = 24.94;
                                break;
                            case "10":
                                newfreqifchange = 28.5;
                                break;
                            case "6":
                                newfreqifchange = 50.125;
                                break;
                            case "2":
                                newfreqifchange = 146.52;
                                break;
                            case "1.25":
                                newfreqifchange = 223;
                                break;
                            case "70":
                                newfreqifchange = 430;
                                break;
                            case "33":
                                newfreqifchange = 904;
                                break;
                            case "23":
                                newfreqifchange = 1250;
                                break;
                            case "13":
                                newfreqifchange = 3525;
                                break;
                            case "9":
                                newfreqifchange = 5050;
                                break;
                            case "6cm":
                                newfreqifchange = 8612;
                                break;
                            case "3":
                                newfreqifchange = 15250;
                                break;
                        }
                        break;
                }
                RigInterface.ChangeFrequency(newfreqifchange, true, false);
            }

            CheckForNew2LabelDisplay();
            CheckForNewLabelDisplay();
        }

        private void MnuBandChecksClear() //Clear Check Marks for contest setup
        {
            FormFunctions.SetMenuItemSafe(this, mnuBand160, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand80, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand60, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand40, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand30, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand20, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand17, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand15, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand12, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand10, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand6, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand2, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand125, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand70, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand33, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand23, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand13, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand9, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand6cm, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand3, false);
            FormFunctions.SetMenuItemSafe(this, mnuBandSat, false);
            FormFunctions.SetMenuItemSafe(this, mnuBandOther, false);
        }
        public void mnuBandCheckOnStartup() // For when contest program open and starts up
        {
            FormFunctions.SetTextToControl(this, lblBand, Variables.currentBand, 0, true);
            if (Variables.currentBand == "160")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand160, true);
            }
            if (Variables.currentBand == "80")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand80, true);
            }
            if (Variables.currentBand == "60")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand60, true);
            }
            if (Variables.currentBand == "40")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand40, true);
            }
            if (Variables.currentBand == "30")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand30, true);
            }
            if (Variables.currentBand == "20")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand20, true);
            }
            if (Variables.currentBand == "17")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand17, true);
            }
            if (Variables.currentBand == "15")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand15, true);
            }
            if (Variables.currentBand == "12")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand12, true);
            }
            if (Variables.currentBand == "10")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand10, true);
            }
            if (Variables.currentBand == "6")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand6, true);
            }
            if (Variables.currentBand == "2")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand2, true);
            }
            if (Variables.currentBand == "1.25")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand125, true);
            }
            if (Variables.currentBand == "70")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand70, true);
            }
            if (Variables.currentBand == "33")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand33, true);
            }
            if (Variables.currentBand == "23")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand23, true);
            }
            if (Variables.currentBand == "13")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand13, true);
            }
            if (Variables.currentBand == "9")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand9, true);
            }
            if (Variables.currentBand == "6cm")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand6cm, true);
            }
            if (Variables.currentBand == "3")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBand3, true);
            }
            if (Variables.currentBand == "SAT")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBandSat, true);
            }
            if (Variables.currentBand == "OTH")
            {
                FormFunctions.SetMenuItemSafe(this, mnuBandOther, true);
            }
        }
        //------------------------------------
        //--------END OF BAND CHANGE METHODS----------
        //------------------------------------
    }
}

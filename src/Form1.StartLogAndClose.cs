/*
 * Sets up the main logging window, logs one contact at a time from its entry boxes, and shuts the
 * window down. Form1_Load builds the QSO and DX spot list columns, records the starting fonts and
 * colours, sizes and places the window, then calls OnStart, which connects the rig, network,
 * spotting and TCP hooks, loads the log unless running as a TCP network client, and starts the
 * timers. Pressing Enter in an entry box goes through ThisFormTxtEntryKeypressGeneric to
 * LogTheContact, which builds a VariablesQSORecord from the boxes and either adds it locally and
 * hands it to backgroundWorker1 or sends it over the TCP network. The accessingDatabase flag and a
 * disabled fileTimer bracket that logging work. CloseForm1Routine, run from FormClosed, saves
 * layout and settings and closes the rig port, network, telnet, CW keyer, database and backups.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs in a fixed order: column headers and default layout first, then saved widths and
        /// order, then fonts and colours, window size and position, band list heights, and finally
        /// OnStart, with LoadingForm1 cleared only after OnStart returns.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Text = Constants.FullTitle;

            // Sart setting the QSO List Headers
            List<string> qsoListHeaders = new List<string>();
            // qsoListHeaders and qsoListHeadersWidths are parallel lists: entry n of each
            // describes column n. Adding or removing a header here shifts every fixed column index
            // used below, such as Columns[52] for "Rcvd". Of the 65 columns, only the 10 with a
            // nonzero width show by default; a ListView column of width 0 stays collapsed.
            List<int> qsoListHeadersWidths = new List<int>();

            qsoListHeaders.Add("Rec"); qsoListHeadersWidths.Add(90); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Age"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("ARCI"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Bnd"); qsoListHeadersWidths.Add(90); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Call"); qsoListHeadersWidths.Add(150); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Category"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Check"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Class"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Comments"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("PC Name"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Contest ID"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Cont"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("DXCC"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Country"); qsoListHeadersWidths.Add(290); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("County R"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("County S"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("CQz"); qsoListHeadersWidths.Add(90); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Date   /   Time"); qsoListHeadersWidths.Add(200); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Fists"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Frequency"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Future1"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Future2"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Grid R"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Grid S"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("IARUz"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Init"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("IOTA"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("ITUz"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Lighthouse"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Mode"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            // The trailing space makes this header text differ from the hidden "Mode" column at
            // index 29; index 30 is the one given a width of 80 and placed at display position 8
            // below.
            qsoListHeaders.Add("Mode "); qsoListHeadersWidths.Add(80); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Name R"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Name S"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Op"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Other 1"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Other 2"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Other 3"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Other 4"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Other 5"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Other 6"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Other 7"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Other 8"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Pnts"); qsoListHeadersWidths.Add(90); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Pwr Snt"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Prec"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Pfx"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Prop Mode"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("R Conf By"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("S Conf By"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("R"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("S"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("QTH Grp"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Rcvd"); qsoListHeadersWidths.Add(100); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Snt"); qsoListHeadersWidths.Add(100); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Sat Name"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Sec"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("# R"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("# S"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("SPC"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("SPC#"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("ST"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Station"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("10-10"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("Off"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY
            qsoListHeaders.Add("TrnID"); qsoListHeadersWidths.Add(0); // NO LOCALIZATION NECESSARY

            // Apply the Qso List Headers to the listbox, then set the QSO list columns		
            ListviewManager.SetHeaders(listView1, qsoListHeaders.ToArray(), true);
            // SetHeaderWidths gets an array in the same order as the headers array, so each width
            // lands on the column added alongside it.
            ListviewManager.SetHeaderWidths(listView1, qsoListHeadersWidths.ToArray());

            //set default order of columns.   This is our "hard" positions that Restore can go back to
            listView1.Columns[4].DisplayIndex = 1; //call
            // Indexes count from 0 at "Rec": 4 is "Call", 52 "Rcvd", 16 "CQz", 53 "Snt", 13
            // "Country", 17 the date and time column, 3 "Bnd" and 30 the visible "Mode ". Columns
            // not placed here, such as "Rec" and "Pnts", keep their other display positions.
            listView1.Columns[52].DisplayIndex = 2; //rcvd
            listView1.Columns[16].DisplayIndex = 3; // cqz
            listView1.Columns[53].DisplayIndex = 4; //snt
            listView1.Columns[13].DisplayIndex = 5; //country
            listView1.Columns[17].DisplayIndex = 6; //date / time
            listView1.Columns[3].DisplayIndex = 7; //band
            listView1.Columns[30].DisplayIndex = 8; // mode

            // The numeric columns are right aligned. By the same counting, 19 is "Frequency", 43
            // "Pwr Snt", 56 "# R", 57 "# S", 59 "SPC#" and 64 "TrnID".
            listView1.Columns[3].TextAlign = HorizontalAlignment.Right; //band
            listView1.Columns[19].TextAlign = HorizontalAlignment.Right; //frequency
            listView1.Columns[43].TextAlign = HorizontalAlignment.Right; //pwr snt
            listView1.Columns[56].TextAlign = HorizontalAlignment.Right; //# r
            listView1.Columns[57].TextAlign = HorizontalAlignment.Right; //# s
            listView1.Columns[59].TextAlign = HorizontalAlignment.Right; //spc#
            listView1.Columns[64].TextAlign = HorizontalAlignment.Right; //trnid

            // These run after the default widths and display order have been set, so whatever they
            // load is applied on top of those defaults rather than being overwritten by them.
            LoadColumnWidth();
            LoadColumnOrder();
            // End of setting QSO List Headers

            // Start of setting DX Spot List Headers
            List<string> qsoListHeadersDXSpot = new List<string>();
            // The spot list has 11 columns, counted from 0: Rec (hidden by width 0), Call,
            // Frequency, QTH, Status, Comments, Prefix, Time, Continent, Bearing, Distance.
            List<int> qsoListHeadersWidthsDXSpot = new List<int>();

            qsoListHeadersDXSpot.Add("Rec"); qsoListHeadersWidthsDXSpot.Add(0);
            qsoListHeadersDXSpot.Add("Call"); qsoListHeadersWidthsDXSpot.Add(180);
            qsoListHeadersDXSpot.Add("Frequency"); qsoListHeadersWidthsDXSpot.Add(150);
            qsoListHeadersDXSpot.Add("QTH"); qsoListHeadersWidthsDXSpot.Add(180);
            qsoListHeadersDXSpot.Add("Status"); qsoListHeadersWidthsDXSpot.Add(210);
            qsoListHeadersDXSpot.Add("Comments"); qsoListHeadersWidthsDXSpot.Add(450);
            qsoListHeadersDXSpot.Add("Prefix"); qsoListHeadersWidthsDXSpot.Add(90);
            qsoListHeadersDXSpot.Add("Time"); qsoListHeadersWidthsDXSpot.Add(90);
            qsoListHeadersDXSpot.Add("Continent"); qsoListHeadersWidthsDXSpot.Add(70);
            qsoListHeadersDXSpot.Add("Bearing"); qsoListHeadersWidthsDXSpot.Add(90);
            qsoListHeadersDXSpot.Add("Distance"); qsoListHeadersWidthsDXSpot.Add(90);

            ListviewManager.SetHeaders(lvDXSpot, qsoListHeadersDXSpot.ToArray(), true);
            ListviewManager.SetHeaderWidths(lvDXSpot, qsoListHeadersWidthsDXSpot.ToArray());

            // Frequency (2), Bearing (9) and Distance (10) are right aligned; Status (4) and
            // Continent (8) are centred.
            lvDXSpot.Columns[2].TextAlign = HorizontalAlignment.Right;
            lvDXSpot.Columns[4].TextAlign = HorizontalAlignment.Center;
            lvDXSpot.Columns[8].TextAlign = HorizontalAlignment.Center;
            lvDXSpot.Columns[9].TextAlign = HorizontalAlignment.Right;
            lvDXSpot.Columns[10].TextAlign = HorizontalAlignment.Right;
            // End of setting DX Spot List Headers

            FormFunctions.ClearAllEntryTextBoxes(this);

            FormResize.Resize(this, 1, 0, 1904, 1014, false);

            // This code originally saved LISTVIEW Control QSO List and DXSpot Font. Because each listview must be forced to scale to the same unit as the
            // the form resizer, we have to save the original font size here to be able to restore it after we run our resize routine.
            Variables.RestoreTextBoxFont = txtEntryCall.Font;
            // These Restore fonts are captured after FormResize.Resize, so they hold the fonts as
            // they stand after that first resize.
            Variables.RestoreFormFont = this.Font;
            Variables.RestoreMainListFont = listView1.Font;
            Variables.RestoreDXListFont = lvDXSpot.Font;
            Variables.RestoreLabelFont = lblEntryCall.Font;

            // A MainListFont that already has a value means colours and fonts were set before this
            // load, so they are applied to the controls. When it is null, the else branch instead
            // copies the controls' current look into Variables, so later customisation starts from
            // the form's own defaults.
            if (Variables.MainListFont != null)
            {
                AssignColors(true);
                UpdateCustomizedColorsAndFonts();
                txtEntryCall.BackColor = Variables.ActiveTextBoxBackColor;
            }
            else
            {
                // Several settings share one source here: FormForeColor and LabelForeColor both
                // come from lblScorePoints, and ActiveTextBoxBackColor and TextBoxBackColor both
                // come from txtEntryCall.
                Variables.FormColor = this.BackColor;
                Variables.FormForeColor = lblScorePoints.ForeColor;

                Variables.LabelBackColor = lblScore.BackColor;
                Variables.LabelForeColor = lblScorePoints.ForeColor;

                Variables.ActiveTextBoxBackColor = txtEntryCall.BackColor;

                Variables.MainListFont = listView1.Font;
                Variables.DXListFont = lvDXSpot.Font;
                Variables.FormFont = lblScorePoints.Font;
                Variables.LabelFont = lblScore.Font;

                Variables.TextBoxBackColor = txtEntryCall.BackColor;
                Variables.TextBoxForeColor = txtEntryCall.ForeColor;
                Variables.TextBoxFont = txtEntryCall.Font;

            }

            // Start of apply user defined form size reduction prior to loading.
            if (Variables.userFormSize < 1.0 && Variables.userFormSize > 0.2)
            {
                // The reduction applies only for a factor strictly between 0.2 and 1.0. For
                // example, 0.75 shrinks the form, while 1.0, 0.2 and 0 all leave it at its full
                // size.
                FormResize.MakeFormPercentageSmaller(this, Variables.userFormSize, true);
            }
            // End of apply user defined form size reduction prior to loading.

            //Load form size last
            if (Variables.FormHeight > 100 && Variables.FormWidth > 100 &&
              FormResize.OpenFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + Name + ".xml", false, true, false, true, Variables.userFormSize) == false)
            {
                // Load the form and check its not offscreen		
                FormResize.CheckForValidManualLocationAndSizeAndShow(this, Variables.FormLocationX, Variables.FormLocationY, Variables.FormHeight, Variables.FormWidth, false, true, true, "", false);
            }

            // ResizeDXSpotting is given static references to this form and its spot list before
            // ResizeForDXSpotting can use them. That resize runs only when telnet spotting is
            // enabled.
            ResizeDXSpotting.mainForm = this;
            ResizeDXSpotting.spotList = lvDXSpot;

            if (MainWorker.telnetWorker.TelnetEnabled())
            {
                ResizeDXSpotting.ResizeForDXSpotting();
            }

            ResizeCleanup();

            // On large monitors the aggregate list boxes only fill the top part of their container after resizing,
            // so their height is forced based on the position of the label underneath them.
            lstCountryWorked160.Height = labelSectionBottom.Top - (lbl160.Top + lbl160.Height);
            // All six band lists copy the 160 list's height so they line up. For example, with
            // labelSectionBottom.Top at 800, lbl160.Top at 300 and lbl160.Height at 20, every list
            // becomes 480 high.
            lstCountryWorked80.Height = lstCountryWorked160.Height;
            lstCountryWorked40.Height = lstCountryWorked160.Height;
            lstCountryWorked20.Height = lstCountryWorked160.Height;
            lstCountryWorked15.Height = lstCountryWorked160.Height;
            lstCountryWorked10.Height = lstCountryWorked160.Height;


            // DoEvents lets pending window messages, such as paints, run before the form is shown
            // and before the long work in OnStart.
            Application.DoEvents();

            Visible = true;

            Application.DoEvents();

            OnStart();

            // LoadingForm1 stays true for the whole of OnStart, including the log load, and is
            // cleared only once it has returned.
            LoadingForm1 = false;

            Application.DoEvents();

            // Visible is set again after OnStart, which loaded the log and showed and hid
            // formNetworkDisplay in between.
            Visible = true;
            // The score labels are only complete once the program is fully loaded, so they are passed to the
            // live score uploader here, after OnStart(), so that other programs reading them get the final lines.

            if (label10.Visible)
            {
                // Each score label is copied only if it is visible, and a hidden label leaves its
                // uploader field unchanged. The mapping is label10 to LabelScore1, lblScorePoints
                // to LabelScore2, label11 to LabelScore3 and label12 to LabelScore4.
                WebContestStatusUploader.LabelScore1 = label10.Text;
            }
            if (label11.Visible)
            {
                WebContestStatusUploader.LabelScore3 = label11.Text;
            }
            if (label12.Visible)
            {
                WebContestStatusUploader.LabelScore4 = label12.Text;
            }
            if (lblScorePoints.Visible)
            {
                WebContestStatusUploader.LabelScore2 = lblScorePoints.Text;
            }
        }

        /// <summary>
        /// Called once from Form1_Load. It sets the menus and labels, connects the rig, network, CW
        /// and spotting events, loads the log, starts the timers, and finally hooks entry box
        /// changes to N3FJPTCP.
        /// </summary>
        private void OnStart()
        {
            mnuBandCheckOnStartup();
            mnuModeCheckOnStartup();

            // The menu check mark mirrors MainWorker.AllowDuplicates at startup; this line does
            // not change the setting itself.
            allowDuplicatesToolStripMenuItem.Checked = MainWorker.AllowDuplicates;

            //Initialize.  Order is important.
            aboutToolStripMenuItem.Text = "About FENVIDEX's CQ WW DX Contest Log " + Constants.ProgramVersion;

            AssignLabelsAndEventsOnLoad();
            PopulaterMasterSectionList();

            SetToolTips(); // Sets the tool tips for the confusing fields in the data entry area
            SetToolTipsStatic();

            SubscribeRigInterface(rigInterface);

            // The rig port is opened only when a rig is configured, meaning RigName is not "None".
            // If OpenPort reports false, ClosePort is called straight away, so the interface is
            // left closed.
            if (RigInterface.RigName != "None")
            {
                if (rigInterface.OpenPort() == false)
                {
                    rigInterface.ClosePort();
                }
            }


            //This tweak is desigend to prevent a brief flash of the Network windows when the system starts.
            //This might cause unpredictable resutls if you are not connected to a network router when you start the program up.
            formNetworkDisplay.ShowInTaskbar = false;
            // With opacity 0 and no taskbar entry, Show creates and briefly shows the network
            // window without a visible flash. It is then hidden and both settings are put back.
            formNetworkDisplay.Opacity = 0;
            formNetworkDisplay.Show();
            formNetworkDisplay.Hide();
            formNetworkDisplay.Opacity = 100;
            formNetworkDisplay.ShowInTaskbar = true;

            SubscribeNetworkBandAndChat(networkBandAndChat);
            if (NetworkBandAndChat.NetworkFunctionsEnabled)
            {
                // A host name that differs from ServerName means this machine is a client, so the
                // user is told the connection may take a moment. On the server itself, no message
                // is shown.
                if (System.Net.Dns.GetHostName() != NetworkBandAndChat.ServerName)
                {
                    lblDialogue.Text = "Attempting to connect to " + NetworkBandAndChat.ServerName + " for band status and messaging options.  If " + NetworkBandAndChat.ServerName + " is inaccessible or you are not currently running this program on the server, please wait and this client will unlock momentarily.";
                }
                Application.DoEvents();
            }

            SubscribeCWSendingComplete();


            // The DX spotting form is started invisibly here, after the main window has been placed,
            // so it does not displace the load of the main window.
            MainWorker.telnetWorker.StartDXSpottingFormInvisibly();

            // The menu text embeds the current database path, so it shows which file a new contest
            // would reuse.
            mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File: (" + MainWorker.userPathFile + ")";
            listPreviousContactsToolStripMenuItem.Checked = Variables.ListPreviousMatchesOnCallTab;
            leapOverRSTFieldToolStripMenuItem.Checked = Variables.LeapOverRSTFields;

            recordRSTToolStripMenuItem.Checked = Variables.RecordRST;
            // Leap over RST can only be toggled while RST recording is on; if RecordRST is false,
            // the menu item is greyed out.
            leapOverRSTFieldToolStripMenuItem.Enabled = Variables.RecordRST;
            jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Checked = DXFiltering.JumpToNextDXSpotOnEntry;
            spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Checked = Variables.SpotStationsOnEntry;
            fillFieldsWhenTabbingFromCallToolStripMenuItem.Checked = Variables.FillFieldsWhenTabbingFromCall;

            UpdateClocks();
            UpdateTotalOperatingTime();

            PopulateExchangeLabels();

            // CHECK THE WEB CONFIG
            WebContestStatusUploader.LoadPreferences();

            // color the current band DX Spotting table headers			
            ColorDXLabelHeadersForCurrentBand();

            // The log is read locally unless this instance is both TCP logging and a TCP client,
            // so standalone and server setups load here. The opposite case enables
            // tmrTCPCheckRequest further down instead.
            if (NetworkLogging.TCPNetworkLogging == false || NetworkLogging.TCPNetworkClient == false)
            {
                // CHECK THE LOG FOR DATA TO PULL IN				 
                lblDialogue.Text = "Loading Log Data!";
                Application.DoEvents();

                // The database connection is closed right after the log has been read into memory.
                // The multiplier, section colour, score and list updates that follow work from
                // what was loaded.
                MainWorker.OpenLogFile(MainWorker.userPathFile);
                AccessDatabaseManager.CloseMDBConnection();

                UpdateMultiplierListsOnLoad();

                ColorSectionsWorkedOnLoad();


                UpdateScoreLabels();

                MainWorker.ListCallsInMainList(this, listView1);  // Lists the previous calls that've been worked
            }

            //load history file
            HistoryFile.OpenHistoryFile();

            if (NetworkLogging.TCPNetworkLogging == true && NetworkLogging.TCPNetworkClient == true) { tmrTCPCheckRequest.Enabled = true; }

            // fileTimer polls at MainWorker.RefreshRate milliseconds and is started only after the
            // log, history file and TCP timer setup are done.
            fileTimer.Interval = MainWorker.RefreshRate;
            GC.KeepAlive(fileTimer);
            fileTimer.Enabled = true; // Starts the fileTimer
            // tmrOnStartAfterLoad is enabled last among the timers, after the log has loaded and
            // fileTimer has started.
            tmrOnStartAfterLoad.Enabled = true;

            //List of items to subscribe via for TCPAL
            List<Control> lstControlsToWatch = new List<Control>();
            // Only the form's top-level Controls collection is scanned, so controls nested inside
            // containers are not hooked. Text and combo boxes named "txtEntry…" and lblDialogue
            // are added to the watch list and get the change handler. lblBand and lblMode get the
            // handler too but are not added to the list.
            foreach (Control c in Controls)
            {
                if (c is TextBox || c is ComboBox || c.Name == "lblDialogue")
                {
                    if (c.Name.Substring(0, 8) == "txtEntry" || c.Name == "lblDialogue")
                    {
                        Control fenvidexControl = c;
                        lstControlsToWatch.Add(fenvidexControl);
                        fenvidexControl.TextChanged += N3FJPTCPControlChange;
                    }
                }

                if (c.Name == "lblBand" || c.Name == "lblMode")
                {
                    c.TextChanged += N3FJPTCPControlChange;
                }
            }

            // Initialize always runs, but Open only runs when N3FJPTCPEnabled is set.
            N3FJPTCP.Initialize(this, lstControlsToWatch, lblDialogue, rigInterface);
            if (Variables.N3FJPTCPEnabled)
            {
                N3FJPTCP.Open();
            }
        }

        private void N3FJPTCPControlChange(object sender, EventArgs e)
        {
            // The enabled flag is checked on every change, so text changes made while the link is
            // disabled are dropped rather than queued.
            if (Variables.N3FJPTCPEnabled)
            {
                N3FJPTCP.UpdateAllTextboxChanges(sender, e);
            }
        }
        /// <summary>
        /// A public wrapper that relists calls in listView1. The count, which defaults to -1, is
        /// passed straight through to MainWorker.ListCallsInMainList.
        /// </summary>
        public void ListCallsAPI(int count = -1)
        {
            MainWorker.ListCallsInMainList(this, listView1, count);
        }
        /// <summary>
        /// A public wrapper that routes enabling or disabling fileTimer through
        /// FormFunctions.SetTimerEnableSafe instead of setting Enabled directly. Calling it with no
        /// argument disables the timer.
        /// </summary>
        public void SetFileTimerAPI(bool enabled = false)
        {
            FormFunctions.SetTimerEnableSafe(this, fileTimer, enabled);
        }

        /// <summary>
        /// Shows the logo form modally, so the caller waits until it closes. Any exception is
        /// written in full to lblDialogue instead of being thrown. DoEvents runs either way.
        /// </summary>
        private void DisplayLogo()
        {
            try
            {
                //Show the Splash Screen

                frmFENVIDEXLogo logoForm = new frmFENVIDEXLogo();
                logoForm.ShowDialog();
            }
            catch (Exception ex)
            {
                lblDialogue.Text = "" + ex.ToString();
            }
            Application.DoEvents();
        }
        /// <summary>
        /// The title text depends on whether Variables.userPasswordStatus equals the literal "7.8";
        /// the registered form of the title includes RegistrationCall.
        /// </summary>
        private void UpdateTitleBar()
        {
            // UPDATE THE TITLE BAR
            if (Variables.userPasswordStatus != "7.8")
            {
                this.Text = "FENVIDEX's CQ WW DX Contest Log " + Constants.ProgramVersion + "                                                 Unregistered" + "                                                          www.fenvidex.example";

            }
            else
            {
                this.Text = "FENVIDEX's CQ WW DX Contest Log " + Constants.ProgramVersion + "                                                 Registered to: " + Variables.RegistrationCall + "                                          www.fenvidex.example";

            }
        }

        /// <summary>
        /// Two guards come first. If a previous save is still under way (accessingDatabase) or
        /// backgroundWorker1 is busy, it beeps, explains in lblDialogue and returns without
        /// touching the entry boxes. Past those guards, accessingDatabase and the disabled
        /// fileTimer are restored at the end whether or not PreLogCheck passes.
        /// </summary>
        public void LogTheContact()
        {
            if (accessingDatabase == true)
            {
                SystemSounds.Beep.Play();
                lblDialogue.Text = "I wasn't ready to log this contact yet because I was still attempting to save the previous entry.  The delay is most likely due to a slow network connection.  Please try again.";
                return;
            }

            if (backgroundWorker1.IsBusy)
            {
                SystemSounds.Beep.Play();
                lblDialogue.Text = "I'm unable to log the contact.  There is a lock on the database.  Please wait a moment and try again.  If the problem persists, please close and restart this program.";
                return;
            }

            accessingDatabase = true;

            // Stop the file timer while logging to prevent a deadlock; it is re-enabled at the end.
            fileTimer.Enabled = false;

            if (PreLogCheck())
            {
                VariablesQSORecord thisRecord = new VariablesQSORecord();
                lock (QSOList.QSOlist)
                {
                    lock (thisRecord)
                    {
                        // PH_CWorDig classifies the current mode as PH, CW or DIG, and each of the
                        // three checks presets the points box to "3" before CalculatePoints runs.
                        // A mode in none of those classes leaves the box as it was.
                        if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                        {
                            txtEntryPoints.Text = 3.0.ToString();
                        }
                    }
                }

                if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                {
                    txtEntryPoints.Text = 3.0.ToString();
                }

                if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                {
                    txtEntryPoints.Text = 3.0.ToString();
                }
                thisRecord.fldAge = txtEntryAge.Text;
                thisRecord.fldARCI = txtEntryARCI.Text;
                thisRecord.fldBand = Variables.currentBand;
                thisRecord.fldCall = txtEntryCall.Text;
                thisRecord.fldCategory = txtEntryCategory.Text;
                thisRecord.fldCheck = txtEntryCheck.Text;
                thisRecord.fldComments = txtEntryComments.Text;
                thisRecord.fldComputerName = System.Net.Dns.GetHostName();
                // The contest ID is a fixed prefix plus the contest mode; for example, a
                // ModeForThisContest of "CW" gives "CQ-WW-CW".
                thisRecord.fldContestID = "CQ-WW-" + Variables.ModeForThisContest;

                thisRecord.fldContinent = txtEntryContinent.Text;
                thisRecord.fldCountryWorked = txtEntryCountryWorked.Text;
                // Country DXCC, County S, Future1/2, Grid S, Name S and the other fields set to ""
                // here are always stored empty, whatever is in the form.
                thisRecord.fldCountryDXCC = "";
                thisRecord.fldCountyR = txtEntryCountyR.Text;
                thisRecord.fldCountyS = "";
                thisRecord.fldCQZone = txtEntryCQZone.Text;
                thisRecord.fldClass = txtEntryClass.Text;
                thisRecord.fldFists = txtEntryFists.Text;
                thisRecord.fldFrequency = txtEntryFrequency.Text;
                thisRecord.fldFuture1 = "";
                thisRecord.fldFuture2 = "";
                thisRecord.fldGridR = txtEntryGrid.Text;
                thisRecord.fldGridS = "";
                thisRecord.fldIARUZone = txtEntryIARUzone.Text;
                thisRecord.fldInitials = Variables.userInitials;
                thisRecord.fldIOTA = txtEntryIOTA.Text;
                thisRecord.fldITUZone = txtEntryITUz.Text;
                thisRecord.fldLightHouse = txtEntryLightHouse.Text;

                // OverrideMode runs on the mode box first. A non-empty box then wins, and an empty
                // one falls back to Variables.currentMode.
                MainWorker.OverrideMode(txtEntryMode);
                if (txtEntryMode.TextLength > 0)
                {
                    thisRecord.fldMode = txtEntryMode.Text;
                }
                else
                {
                    thisRecord.fldMode = Variables.currentMode;
                }

                // fldModeContest holds the PH, CW or DIG class of the contest's mode, not of this
                // contact's mode.
                thisRecord.fldModeContest = RigInterface.PH_CWorDig(Variables.ModeForThisContest);
                thisRecord.fldNameR = txtEntryNameR.Text;
                thisRecord.fldNameS = "";
                thisRecord.fldOperator = Variables.userOperator;
                thisRecord.fldOther1 = txtEntryOther1.Text;
                thisRecord.fldOther2 = txtEntryOther2.Text;
                thisRecord.fldOther3 = txtEntryOther3.Text;
                thisRecord.fldOther4 = txtEntryOther4.Text;
                thisRecord.fldOther5 = txtEntryOther5.Text;
                thisRecord.fldOther6 = txtEntryOther6.Text;
                thisRecord.fldOther7 = txtEntryOther7.Text;
                thisRecord.fldOther8 = txtEntryOther8.Text;

                // The key is one above LastLoadedPrimaryKeyNumberIncrement; that value is read but
                // not advanced here.
                thisRecord.fldPrimaryKey = MainWorker.LastLoadedPrimaryKeyNumberIncrement + 1;

                CalculatePoints();
                // The points come from the box after CalculatePoints, parsed with the current
                // culture straight into the record. Empty or non-numeric text stores 0.
                if (!Double.TryParse(txtEntryPoints.Text, out thisRecord.fldPoints))
                {
                    thisRecord.fldPoints = 0;
                }
                thisRecord.fldPower = txtEntryPower.Text;
                thisRecord.fldPrecedence = txtEntryPrecedence.Text;
                thisRecord.fldPrefix = txtEntryPrefix.Text;
                thisRecord.fldPropMode = txtEntryPropMode.Text;
                thisRecord.fldQSLConfByR = txtEntryQSLConfByR.Text;
                thisRecord.fldQSLConfByS = txtEntryQSLConfByS.Text;
                thisRecord.fldQSLR = txtEntryQSLR.Text;
                thisRecord.fldQSLS = txtEntryQSLS.Text;
                thisRecord.fldQTHGroup = txtEntryQTHGroup.Text;
                thisRecord.fldRstR = txtEntryRSTR.Text;
                thisRecord.fldRstS = txtEntryRSTS.Text;
                thisRecord.fldSatName = txtEntrySatName.Text;
                thisRecord.fldSection = txtEntrySection.Text;
                thisRecord.fldSerialNoR = txtEntrySerialNoR.Text;
                // The sent serial number comes from the lblSerialNext label, not from a text box.
                thisRecord.fldSerialNoS = lblSerialNext.Text;
                thisRecord.fldSPC = txtEntrySPC.Text;
                thisRecord.fldSPCNum = txtEntrySpcNum.Text;
                thisRecord.fldState = txtEntryState.Text;

                thisRecord.fldStation = NetworkBandAndChat.thisClientName;
                thisRecord.fldTenTen = txtEntry1010.Text;
                thisRecord.fldTransmitterID = Variables.userTransmitterID;

                DateTime logDateTime = DateTime.UtcNow;
                // In live logging, the date comes from DateTime.UtcNow and the time from the
                // lblTimeUTC label. In post-contest mode, both come from the typed boxes.
                // Convert.ToDateTime reads the date with the current culture and throws
                // FormatException if the text is not a date.
                if (PostContestMode == false)
                {
                    thisRecord.fldDateStr = logDateTime.ToString("yyyy/MM/dd"); //LOG_DATE
                    thisRecord.fldTimeOnStr = lblTimeUTC.Text;  //TIME_ON
                }
                else
                {
                    DateTime postContestDate = Convert.ToDateTime(txtEntryDate.Text);
                    thisRecord.fldDateStr = postContestDate.ToString("yyyy/MM/dd"); //LOG_DATE
                    thisRecord.fldTimeOnStr = txtEntryTimeOn.Text;  //TIME_ON                                   
                }

                thisRecord.fldTimeOffStr = txtEntryTimeOff.Text;


                // The record is passed by ref, so FinalCheckBeforeAdding can alter or replace it
                // before it is stored or sent.
                ADIF.FinalCheckBeforeAdding(ref thisRecord);

                //Do these 2 ops in this order to remove possibility of double prelog check

                LastEnteredCall = txtEntryCall.Text;
                // The record has already copied every field it needs, so the boxes can be cleared.
                // Focus returns to the call box for the next contact.
                ClearLocalAllEntryTextBoxes();
                txtEntryCall.Focus();

                // Without TCP logging, the contact is added locally: to QSOList, to listView1
                // (inserted singly, or the whole list rebuilt when previous matches are listed),
                // then to the zone colouring, multipliers, totals and score labels. With TCP
                // logging, none of this runs here.
                if (NetworkLogging.TCPNetworkLogging == false)
                {
                    QSOList.QSOlist.Add(thisRecord);
                    if (Variables.ListPreviousMatchesOnCallTab == false)
                    {
                        MainWorker.InsertCallInMainList(this, listView1, -1, thisRecord);
                    }
                    else
                    {
                        MainWorker.ListCallsInMainList(this, listView1);
                    }
                    Application.DoEvents();

                    ColorSectionsWorkedSingle(thisRecord.fldCQZone);
                    UpdateMultiplierListsSingle(thisRecord);
                    MainWorker.UpdateScoreTotals(thisRecord);

                    UpdateScoreLabels();

                    Application.DoEvents();
                }

                if (NetworkLogging.TCPNetworkLogging == true)
                {
                    // TCPEntryVerified is reset for each sent record. The same framed message goes
                    // from the server to all clients, or from a client to the server, carrying the
                    // host name, an ADD transaction and the record string between XMLDATA tags.
                    TCPEntryVerified = false;
                    if (NetworkLogging.TCPNetworkClient == false)
                    {
                        networkBandAndChat.SendFromServerToClients("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName()
                                                     + "</FROM><TRANSACTION>ADD</TRANSACTION><XMLDATA>"
                                                     + NetworkLogging.CreateStringRecord(thisRecord) + "</XMLDATA><EOR>");
                    }
                    else
                    {
                        networkBandAndChat.SendFromClientToServer("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName()
                                                      + "</FROM><TRANSACTION>ADD</TRANSACTION><XMLDATA>"
                                                      + NetworkLogging.CreateStringRecord(thisRecord) + "</XMLDATA><EOR>");
                    }
                }
                // The record is handed to backgroundWorker1 as its argument only when TCP logging
                // is off and the worker is idle.
                MainWorker.CheckStatusOfSavingThread(backgroundWorker1, lblDialogue);
                if ((NetworkLogging.TCPNetworkLogging == false) && !backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync(thisRecord);
                }
            }

            // Re-enable the file timer.

            fileTimer.Enabled = true;
            accessingDatabase = false;
            // Logging a contact turns on operating time tracking if it was off, even when
            // PreLogCheck rejected the entry.
            if (!TrackOperatingTime)
            {
                TrackOperatingTime = true;
                btnOpTime.Text = "Stop tracking op time";
            }


            // When the status is not "7.8" and more than 30 contacts are held, for example at the
            // 31st, fileTimer is paused and frmSplash is shown modally. Both conditions are
            // checked again after the dialog closes; if they still hold, the end menu handler is
            // called with null sender and args. Otherwise the timer resumes.
            if (Variables.userPasswordStatus != "7.8" && QSOList.QSOlist.Count > 30)
            {
                fileTimer.Enabled = false;

                frmSplash obj = new frmSplash();
                obj.ShowDialog();

                if (Variables.userPasswordStatus != "7.8" && QSOList.QSOlist.Count > 30)
                {
                    object sender = null;
                    EventArgs e = null;
                    endToolStripMenuItem_Click(sender, e);
                }
                fileTimer.Enabled = true;
            }


        }

        /// <summary>
        /// Clears these 14 boxes only. Boxes such as class, section and comments keep their text
        /// between contacts.
        /// </summary>
        public void ClearLocalAllEntryTextBoxes()
        {
            txtEntryCall.Text = "";
            txtEntryNameR.Text = "";
            txtEntrySpcNum.Text = "";
            txtEntryMode.Text = "";
            txtEntryBand.Text = "";
            txtEntryFrequency.Text = "";
            txtEntryContinent.Text = "";
            txtEntryCountryWorked.Text = "";
            txtEntryState.Text = "";
            txtEntryRSTR.Text = "";
            txtEntryRSTS.Text = "";
            txtEntryPower.Text = "";
            txtEntryPoints.Text = "";
            txtEntryCQZone.Text = "";
        }

        private void OpenTelnet()
        {
            MainWorker.telnetWorker.OpenTelnet();
        }

        private void CloseTelnet()
        {
            MainWorker.telnetWorker.CloseTelnet();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // All shutdown work lives in CloseForm1Routine; this handler only calls it.
            CloseForm1Routine();
        }

        /// <summary>
        /// Shutdown order: stop fileTimer and op time tracking, save column layout only if it
        /// changed, close the TCP link, save the window geometry, then close the rig port, network,
        /// telnet, CW, Winkey, database and backup timer, and finally save settings, run the
        /// closing backup and write the history file.
        /// </summary>
        private void CloseForm1Routine()
        {
            // Turn off frmMain timer
            fileTimer.Enabled = false;
            TrackOperatingTime = false;

            lblDialogue.Text = "73 de Alex, FENVIDEX!";
            Application.DoEvents();

            // Each flag is cleared before its save runs, so a later call does not save the same
            // layout twice.
            if (NeedToSaveColumnOrder == true) { NeedToSaveColumnOrder = false; SaveColumnOrder(); }
            if (NeedToSaveColumnWidth == true) { NeedToSaveColumnWidth = false; SaveColumnWidth(); }

            N3FJPTCP.Close();
            //Save form location and size
            FormResize.SaveFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml", Variables.ResetFormWidthandHeight);
            // A minimized window or a reset request stores zeros. At the next load, the FormHeight
            // and FormWidth > 100 test in Form1_Load then fails, so the stored position is
            // skipped.
            if (WindowState == FormWindowState.Minimized || Variables.ResetFormWidthandHeight == true)
            {
                Variables.FormLocationX = 0;
                Variables.FormLocationY = 0;
                Variables.FormWidth = 0;
                Variables.FormHeight = 0;
            }
            else
            {
                Variables.FormLocationX = this.Left;
                Variables.FormLocationY = this.Top;
                Variables.FormWidth = this.Width;
                Variables.FormHeight = this.Height;
            }

            //Cleanly close the com port specific to the rig interface
            rigInterface.ClosePort();

            //Force stop the networking - need to disable in this order

            networkBandAndChat.StopService();

            //Force stop the Telnet Worker
            MainWorker.telnetWorker.CloseTelnet();

            //Stop any CW still being sent
            if (CW.processingCWBuffer)
            {
                // CW still being sent is stopped only if the buffer is being processed; DoEvents
                // then lets that stop take effect before the keyer is closed.
                CW.StopSendingNow();
                Application.DoEvents();
            }


            if (Winkey.WinkeyOpen)
            {
                Winkey.CloseWinkey();
            }

            //Close database if open
            AccessDatabaseManager.CloseMDBConnection();

            // ClosePort is called a second time here, after the database connection has been
            // closed.
            rigInterface.ClosePort();

            Backup.StopBackupTimer();

            // Settings are saved after the form location and size values above have been set, so
            // those values are in place when the save runs.
            MainWorker.SaveSettings();

            Backup.BackupOnClose();
            HistoryFile.CreateHistoryFile();

            N3FJPAPIClient.CloseClient();

            Application.DoEvents();
        }

        /// <summary>
        /// If the call box is empty, the dialogue text and colour are reset before the key is
        /// handled. After capitalising and the generic space/Enter handling, a digit key can move
        /// to the RST field. For example, with "K1AB" in the box, typing '5' finds the '1', sees
        /// 'B' last, puts "5" in RSTR and moves focus there.
        /// </summary>
        private void txtEntryCall_KeyPress(Object sender, KeyPressEventArgs e)
        {
            //These lines break the prior callsign lookup in log if you enter call1 call2
            if (txtEntryCall.Text.Length == 0)
            {
                lblDialogue.Text = "";
                lblDialogue.BackColor = System.Drawing.Color.FromArgb(0, 192, 192);
            }

            StringFunctions.CapitalForce(e);
            ThisFormTxtEntryKeypressGeneric(sender, e);

            // When a digit is typed after a callsign that contains a number and ends in a letter, move to the
            // RST field and start it with that digit.  Skipped when the callsign contains a "/".

            if (e.KeyChar > 47 && e.KeyChar < 58 && txtEntryCall.TextLength > 2 && txtEntryCall.Text.IndexOf("/") == -1)
            {
                // The search runs from the second-to-last character down to index 1, so a digit
                // only at index 0 does not count. For example, "1AB" gives hit = -1 and no leap.
                int digit = 0;
                int hit = -1;
                int tempAscii;
                for (int i = txtEntryCall.TextLength - 2; i > 0; i--)
                {
                    if (int.TryParse(txtEntryCall.Text.Substring(i, 1), out digit))
                    {
                        hit = i;
                        break;
                    }
                }

                tempAscii = StringFunctions.AsciiValueSingleCharacterString(txtEntryCall.Text.Substring(txtEntryCall.TextLength - 1, 1));
                // The leap needs an empty RST box, a digit found, an uppercase A–Z last character
                // (codes 65–90), the caret at the end of the call and LeapOverRSTFields off.
                // Setting KeyChar to 0 and Handled keeps the digit out of the call box.
                if (txtEntryRSTR.TextLength == 0 && hit > -1 && tempAscii > 64 && tempAscii < 91 && txtEntryCall.SelectionStart == txtEntryCall.TextLength && Variables.LeapOverRSTFields == false)
                {
                    txtEntryRSTR.Text = e.KeyChar.ToString();
                    txtEntryRSTR.SelectionLength = 0;
                    txtEntryRSTR.SelectionStart = txtEntryRSTR.TextLength;
                    e.KeyChar = (char)0;
                    e.Handled = true;
                    txtEntryRSTR.Focus();
                }
            }
        }

        /// <summary>
        /// Backspace (8) returns at once, skipping capitalisation and the generic handling.
        /// Otherwise, a key pressed when the class already has at least 2 characters, the section
        /// is empty and the class ends in a character with code above 64 is moved into the section.
        /// For example, with class "2A", typing 'E' puts "E" in the section and focuses it.
        /// </summary>
        private void txtEntryClass_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) { return; }
            StringFunctions.CapitalForce(e);
            ThisFormTxtEntryKeypressGeneric(sender, e);

            if (txtEntryClass.TextLength > 1 && txtEntrySection.TextLength == 0 && e.Handled == false && StringFunctions.AsciiValueSingleCharacterString(txtEntryClass.Text.Substring(txtEntryClass.TextLength - 1, 1)) > 64)
            {
                txtEntrySection.Text = e.KeyChar.ToString();
                txtEntrySection.SelectionLength = 0;
                txtEntrySection.SelectionStart = txtEntrySection.TextLength;
                e.KeyChar = (char)0;
                e.Handled = true;
                txtEntrySection.Focus();
            }

        }

        private void txtEntrySection_KeyPress(Object sender, KeyPressEventArgs e)
        {
            StringFunctions.CapitalForce(e);
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// Shared by the entry boxes: space becomes a move to the next field, and Enter (13) logs
        /// the contact. Both set KeyChar to 0, so the caller's later key checks see no key.
        /// lblSmallDialogue is hidden whenever no keyboard CW sending is active and no CW buffer is
        /// being processed.
        /// </summary>
        private void ThisFormTxtEntryKeypressGeneric(Object sender, KeyPressEventArgs e)
        {
            // Space moves to the next field, Enter logs the contact
            if (e.KeyChar == ' ')
            {
                e.KeyChar = (char)0;
                e.Handled = true;
                FormFunctions.TabToNextField(sender, e);
            }

            if (e.KeyChar == 13) { e.KeyChar = (char)0; e.Handled = true; LogTheContact(); }

            if (CW.keyboardSending == false && CW.processingCWBuffer == false) { lblSmallDialogue.Visible = false; }
        }
    }
}

/*
 * Wires the main contest form to the CW keyer, the Winkey device, band map clicks, rig frequency
 * updates and the networked band-and-chat service, and declares the form's menu, entry, label,
 * list and timer controls. The Subscribe methods attach handlers to events on the CW, Winkey and
 * DXFiltering types and on a RigInterface or NetworkBandAndChat instance passed in, so each method
 * should run once per source to avoid duplicate handler calls. Handlers write status text into
 * lblDialogue or lblSmallDialogue through FormFunctions.SetTextToControl with this form as owner.
 * When either keyer reports a finished message, they log the pending contact if
 * CW.NeedToEnterContact is set, and the plain CW path may also re-arm LooptimerDelay to repeat the
 * message. A band map click keeps the entered call, band, mode and frequency across a full clear
 * of the entry boxes.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using CefSharp;
using CefSharp.WinForms;
using NAudio.CoreAudioApi;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        #region Initialize Data
        #region Global Scope Variables

        public frmRigInterface formRigInterface;
        NetworkBandAndChat networkBandAndChat;
        frmNetworkDisplay formNetworkDisplay;


        public bool accessingDatabase = false;

        int LastSortOrder = 0;
        public bool PostContestMode = false;

        #endregion
        #region Event Handlers/Hooks

        /// <summary>
        /// Attaches handlers to events reached through the CW, Winkey and DXFiltering type names
        /// rather than an instance, so one call serves the whole form; calling it again would add a
        /// second copy of each handler and every event would then run its handler twice. It covers
        /// CW message completion, Winkey completion, echoed Winkey characters, Winkey speed pot
        /// changes and the end of a band map click.
        /// </summary>
        private void SubscribeCWSendingComplete()
        {
            CW.CompletedSending += new CW.SendingComplete(CompletedSendingCW);
            Winkey.CompletedWKSending += new Winkey.SendingWKComplete(CompletedSendingCWWK);
            Winkey.WKEcho += new Winkey.WKCharSent(CharacterSentWK);
            Winkey.WKNewSpeedPot += new Winkey.SendSpeedPot(SpeedWK);
            DXFiltering.CompletedClicking += new DXFiltering.ClickComplete(CompletedBandMapClicking);
        }

        /// <summary>
        /// Hooks SetTextRig to the frequency event of the given rig only; a different RigInterface
        /// object needs its own call, and repeated calls for the same rig stack duplicate handlers.
        /// </summary>
        private void SubscribeRigInterface(RigInterface rig)
        {
            rig.FrequencyData += new RigInterface.FrequencyUpdate(SetTextRig);
        }

        /// <summary>
        /// Hooks four events of the given NetworkBandAndChat object: chat messages, band overlap
        /// warnings, DX spots relayed by the server and network transactions. Each goes to its own
        /// handler in this form.
        /// </summary>
        private void SubscribeNetworkBandAndChat(NetworkBandAndChat bandAndChat)
        {
            bandAndChat.NewMessage += new NetworkBandAndChat.MessageUpdate(DisplayNewMessage);
            bandAndChat.NewBandOverlap += new NetworkBandAndChat.BandOverlapUpdate(BandOverlapAlert);
            bandAndChat.NewDXSpot += new NetworkBandAndChat.DXSpotUpdate(DXDataFromServer);
            bandAndChat.NewNetworkTransaction += new NetworkBandAndChat.NetworkTransaction(NetworkTransactionFromServer);
        }

        #region CW Hooks

        /// <summary>
        /// Runs when the CW sender finishes a message. It first logs the contact if the sender
        /// flagged one as pending, then decides whether to schedule a repeat of the message through
        /// LooptimerDelay.
        /// </summary>
        private void CompletedSendingCW()
        {
            if (CW.NeedToEnterContact)
            {
                // The flag is cleared before LogTheContact runs, so a later completion event does
                // not log the same contact a second time.
                CW.NeedToEnterContact = false;
                LogTheContact();
            }

            // A repeat is scheduled only when repeat mode is on, the delay is positive and
            // KeyingOption lies strictly between 0 and 3; any other keying option, or a zero
            // delay, leaves the timer untouched.
            if (CW.RepeatOn && CW.RepeatDelay > 0 && CW.KeyingOption > 0 && CW.KeyingOption < 3)
            {
                // RepeatDelay is in seconds and the timer interval is in milliseconds, so a delay
                // of 1.5 gives 1.5 * 1000 = 1500 ms before the timer fires.
                LooptimerDelay.Interval = Convert.ToInt32(CW.RepeatDelay * 1000);
                LooptimerDelay.Enabled = true;
            }
        }

        /// <summary>
        /// Runs after a band map click has finished. It brings a minimized form back to normal
        /// size, then clears every entry box while keeping the call, band, mode and frequency that
        /// the click left in place.
        /// </summary>
        private void CompletedBandMapClicking()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }

            // These four values are read before the clear because ClearLocalAllEntryTextBoxes
            // wipes them along with the other entry fields.
            string lastCall = txtEntryCall.Text;
            string lastBand = txtEntryBand.Text;
            string lastMode = txtEntryMode.Text;
            string lastFrequency = txtEntryFrequency.Text;

            ClearLocalAllEntryTextBoxes();

            // With an empty call nothing is restored, so band, mode and frequency stay blank as
            // well after the clear.
            if (lastCall.Length > 0)
            {
                txtEntryCall.Text = lastCall;
                // Puts the caret after the last character so typing continues at the end of the
                // restored call.
                txtEntryCall.SelectionStart = txtEntryCall.TextLength;
                txtEntryFrequency.Text = lastFrequency;
                txtEntryBand.Text = lastBand;
                txtEntryMode.Text = lastMode;
                // The band and mode menu routines run only after the restored values are back in
                // their boxes, band first and then mode.
                mnuBandChangeActions();
                mnuBandCheckOnStartup();
                mnuModeChangeActions();
                mnuModeCheckOnStartup();
            }
        }
        /// <summary>
        /// Receives each character byte that the Winkey device echoes back and passes it, with this
        /// form and lblSmallDialogue, to CW.DisplayWinkeyText for display.
        /// </summary>
        private void CharacterSentWK(byte letter)
        {
            CW.DisplayWinkeyText(letter, this, lblSmallDialogue);
        }
        /// <summary>
        /// Shows the Winkey speed pot value in lblSmallDialogue. The label is rewritten only when
        /// its text differs; for wpm 25 the text is "WPM = 25", so repeated reports of 25 leave it
        /// unchanged.
        /// </summary>
        private void SpeedWK(byte wpm)
        {
            if (lblSmallDialogue.Text != "WPM = " + wpm.ToString())
            {
                // Visibility is set before the text so the new speed shows even if the label had
                // been hidden.
                FormFunctions.SetControlVisibility(this, lblSmallDialogue, true);
                FormFunctions.SetTextToControl(this, lblSmallDialogue, "WPM = " + wpm.ToString(), 0, true);
            }
        }

        /// <summary>
        /// Winkey counterpart of CompletedSendingCW: it logs a pending contact and clears the flag
        /// first in the same way, but it never re-arms LooptimerDelay, so automatic repeat happens
        /// only on the plain CW path.
        /// </summary>
        private void CompletedSendingCWWK()
        {
            if (CW.NeedToEnterContact)
            {
                CW.NeedToEnterContact = false;
                LogTheContact();
            }
        }

        #endregion
        #region Network BandAndChat Hooks

        /// <summary>
        /// Writes the received chat text into lblDialogue, replacing whatever status text the label
        /// held before; the sender and recipient values are not shown.
        /// </summary>
        private void DisplayNewMessage(string message, string messageTo, string messagefrom)
        {
            FormFunctions.SetTextToControl(this, lblDialogue, message, 0, true);
        }
        /// <summary>
        /// Warns that another station reports the same band. For a sender "X" on current band "B"
        /// the text is "Careful, X is also on B!". It is written only when it differs from
        /// LastBandOverlapAlert, so repeated reports from the same station on the same band do not
        /// redraw the label, while a new station or a band change does.
        /// </summary>
        private void BandOverlapAlert(string messagefrom)
        {
            string message = "Careful, " + messagefrom + " is also on " + Variables.currentBand + "!";
            if (message != LastBandOverlapAlert)
            {
                FormFunctions.SetTextToControl(this, lblDialogue, message, 0, true);
                // Stored after display so the next identical alert is suppressed.
                LastBandOverlapAlert = message;
            }
        }

        /// <summary>
        /// Takes one DX spot line relayed by the network server and passes it to TCPDataHasArrived,
        /// the same handler used for arriving TCP data. The line goes through only when the telnet
        /// worker is enabled and its DX data source setting equals 1; in every other case it is
        /// dropped.
        /// </summary>
        public void DXDataFromServer(string line)
        {
            if (MainWorker.telnetWorker.TelnetEnabled())
            {
                if (MainWorker.telnetWorker.TelnetDXDataSource() == 1)
                {
                    TCPDataHasArrived(line);
                }
            }
        }
        #endregion


        #endregion
        #region Window Message Hooks

        /// <summary>
        /// Win32 message number for a left-button double click in the non-client area of a window,
        /// such as its title bar.
        /// </summary>
        private const int WM_NCLBUTTONDBLCLK = 0xA3;

        #endregion
        #region ToolStrip Event Handler Data

        /// <summary>
        /// Form-level flags kept between the list view and tool strip event handlers; all start
        /// false.
        /// </summary>
        bool Listview1RightClickDetect = false;
        bool NeedToSaveColumnOrder = false;
        bool NeedToSaveColumnWidth = false;
        bool LastFKeyPressedWasF1ForLoopTracking = false;


        #endregion
        #region Countries and Categories

        byte SoftwareRegisterIterationCounter = 0;
        bool PhoneEscCheck = false;


        #endregion

        #endregion

        #region Timer Zone

        /// <summary>
        /// Seconds an unverified TCP entry has waited; reset to 0 after 5.
        /// </summary>
        private int TCPSecondsElapsedForVerification = 0;
        bool TrackOperatingTime;
        bool CheckForNewAnyBand;


        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem archiveLogToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuImportAdif;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem writeCabrilloFileToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem mnuExportADIF;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem copyListedItemsToClipboardToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem endToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem transmitToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem appearanceToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem dXSpottingToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem voiceNavigationToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem listPreviousContactsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem postContestModeToolStripMenuItem;
        private ToolStripMenuItem mnuShowRigInterface;
        private ToolStripMenuItem cWSetupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem phoneSetupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem digitalSetupToolStripMenuItem;
        private ToolStripMenuItem formSizeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem colorsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem configureToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem16;
        private ToolStripMenuItem viewSpectrumMapToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem mnuShowFormNetwork;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem setupToolStripMenuItem;
        private ToolStripMenuItem bandToolStripMenuItem;
        private ToolStripMenuItem mnuBand160;
        private ToolStripMenuItem mnuBand80;
        private ToolStripMenuItem mnuBand60;
        private ToolStripMenuItem mnuBand40;
        private ToolStripMenuItem mnuBand30;
        private ToolStripMenuItem mnuBand20;
        private ToolStripMenuItem mnuBand17;
        private ToolStripMenuItem mnuBand15;
        private ToolStripMenuItem mnuBand12;
        private ToolStripMenuItem mnuBand10;
        private ToolStripMenuItem modeToolStripMenuItem;
        private ToolStripMenuItem mnuModeCW;
        private ToolStripMenuItem mnuModePH;
        private ToolStripMenuItem mnuModeDIG;
        private ToolStripMenuItem recallToolStripMenuItem;
        private ToolStripMenuItem OperatortoolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem mnuBand6;
        private ToolStripMenuItem mnuBand2;
        private ToolStripMenuItem mnuBand125;
        private ToolStripMenuItem mnuBand70;
        private ToolStripMenuItem mnuBand33;
        private ToolStripMenuItem mnuBand23;
        private ToolStripMenuItem mnuBand13;
        private ToolStripMenuItem mnuBand9;
        private ToolStripMenuItem mnuBand6cm;
        private ToolStripMenuItem mnuBand3;
        private ToolStripMenuItem mnuBandSat;
        private ToolStripMenuItem mnuBandOther;
        private ToolStripMenuItem changeQTHToolStripMenuItem;
        private ListView listView1;
        /// <summary>
        /// Shared status label: chat messages and band overlap warnings both write here, so the
        /// newest one overwrites the previous text.
        /// </summary>
        private Label lblDialogue;
        /// <summary>
        /// Holds the call being entered; a band map click keeps its value across the clear of all
        /// entry boxes and leaves the caret at its end.
        /// </summary>
        private TextBox txtEntryCall;
        private TextBox txtEntryClass;
        private TextBox txtEntrySection;
        private Label lblEntryCall;
        private Label lblEntry3;
        private Label lblEntry2;
        private Label lblPossibleDuplicates;
        /// <summary>
        /// Shared by the Winkey character echo and the Winkey speed display, so one can replace the
        /// other's text.
        /// </summary>
        private Label lblSmallDialogue;
        private ToolStripMenuItem mnuBackupOptionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem allowDuplicatesToolStripMenuItem;
        private TextBox txtEntryAge;
        private TextBox txtEntryARCI;
        /// <summary>
        /// Band, mode and frequency entry boxes are snapshotted and restored by
        /// CompletedBandMapClicking when a call is present.
        /// </summary>
        private TextBox txtEntryBand;
        private TextBox txtEntryCategory;
        private TextBox txtEntryCheck;
        private TextBox txtEntryComments;
        private TextBox txtEntryContinent;
        private TextBox txtEntryCountryWorked;
        private TextBox txtEntryCountyR;
        private TextBox txtEntryCQZone;
        private TextBox txtEntryOther1;
        private TextBox txtEntryNameR;
        /// <summary>
        /// Restored after a band map click before the mode menu routines run.
        /// </summary>
        private TextBox txtEntryMode;
        private TextBox txtEntryLightHouse;
        private TextBox txtEntryITUz;
        private TextBox txtEntryIOTA;
        private TextBox txtEntryIARUzone;
        private TextBox txtEntryGrid;
        /// <summary>
        /// Restored together with the call after a band map click; left blank when the call was
        /// empty.
        /// </summary>
        private TextBox txtEntryFrequency;
        private TextBox txtEntryFists;
        private TextBox txtEntryPrecedence;
        private TextBox txtEntryPower;
        private TextBox txtEntryPoints;
        private TextBox txtEntryOther8;
        private TextBox txtEntryOther7;
        private TextBox txtEntryOther6;
        private TextBox txtEntryOther5;
        private TextBox txtEntryOther4;
        private TextBox txtEntryOther3;
        private TextBox txtEntryOther2;
        private TextBox txtEntrySatName;
        private TextBox txtEntryRSTS;
        private TextBox txtEntryRSTR;
        private TextBox txtEntryQTHGroup;
        private TextBox txtEntryQSLS;
        private TextBox txtEntryQSLR;
        private TextBox txtEntryQSLConfByS;
        private TextBox txtEntryQSLConfByR;
        private TextBox txtEntryPropMode;
        private TextBox txtEntryPrefix;
        private TextBox txtEntryTimeOff;
        private TextBox txtEntryTimeOn;
        private TextBox txtEntryState;
        private TextBox txtEntry1010;
        private TextBox txtEntrySpcNum;
        private TextBox txtEntrySPC;
        private TextBox txtEntrySerialNoR;
        private ToolStripMenuItem mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuStartANewContestWithANewDatabaseFileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Timer fileTimer;
        private ToolStripMenuItem mnuRemoveDuplicates;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mnuDownloadCountryFiles;
        private ToolStripMenuItem showFileLocationsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private Button btnEdit;
        private Button btnDelete;
        private Label lblRecentContacts;
        private Label lblScore;
        private RadioButton radioButtonAl;
        private RadioButton radioButtonLast20;
        private Label lblBand;
        private Label lblMode;
        private Label label1;
        private Label label2;
        private Label label4;
        private CheckBox chkAnyPortionOfCall;
        private Label lblTimeRegular;
        private Label lblTimeUTC;
        private Label label5;
        private Label lblAMPM;
        private System.Windows.Forms.Timer tmrSecond;
        private Label lblUrCall;
        private Label lblUrClass;
        private Label lblUrSec;
        private Label labelSectionBottom;
        private Label labelSectionTop;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label lblQSO2;
        private Label lblQSO1;
        private Label lblQSO3;
        private Label lblQSO4;
        private Label lblQSO20;
        private Label lblQSO60;
        private Label lblScorePoints;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label lbl160;
        private Label lbl80;
        private Label lbl40;
        private Label lbl20;
        private Label lbl15;
        private Label lblSecNM;
        private Label lblSecNU;
        private Label lblSecHI;
        private Label lblSecCA;
        private Label lblSecAK;
        private Label lblSecWY;
        private Label lblSecOR;
        private Label lblSecNV;
        private Label lblSecMT;
        private Label lblSecWA;
        private Label lblSecUT;
        private Label lblSecID;
        private Label lblSecAZ;
        private Label lblSecWV;
        private Label lblSecOH;
        private Label lblSecMI;
        private Label lblSecWI;
        private Label lblSecIN;
        private Label lblSecIL;
        private Label lblSecSD;
        private Label lblSecMO;
        private Label lblSecMN;
        private Label lblSecND;
        private Label lblSecNE;
        private Label lblSecKS;
        private Label lblSecIA;
        private Label lblSecCO;
        private Label lblSecNS;
        private Label lblSecYT;
        private Label lblSecNB;
        private Label lblSecQC;
        private Label lblSecBC;
        private Label lblSecNWT;
        private Label lblSecPE;
        private Label lblSecAB;
        private Label lblSecMB;
        private Label lblSecNL;
        private Label lblSecON;
        private Label lblSecSK;
        private System.Windows.Forms.Timer tmrMinute;
        private CheckBox checkBox1;
        private Button btnFind;
        private ProgressBar progressBar1;
        private System.Windows.Forms.Timer tmrOnStartAfterLoad;
        /// <summary>
        /// Public, unlike the other controls, so code outside this class can reach the DX spot list
        /// directly.
        /// </summary>
        public ListView lvDXSpot;
        /// <summary>
        /// Started by CompletedSendingCW with an interval of RepeatDelay seconds converted to
        /// milliseconds whenever repeat mode qualifies.
        /// </summary>
        private System.Windows.Forms.Timer LooptimerDelay;
        private TextBox txtEntryDate;
        private Label lblEntryDate;
        private Label lblEntryTimeOn;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem refreshRateToolStripMenuItem;
        private ToolStripMenuItem resetCounterToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem18;
        private ToolStripMenuItem sortLogOnDateToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.Timer tmrTest;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ToolStripMenuItem fillFieldsWhenTabbingFromCallToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem20;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem statisticsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem22;
        private ToolStripMenuItem graphToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem23;
        private ToolStripMenuItem mapToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem24;
        private ToolStripMenuItem frequencyPrivilegesToolStripMenuItem;
        private Label lblFormBearing;
        private Label lblFormMiles;
        private Label lblFormContinent;
        private ToolStripSeparator toolStripMenuItem25;
        private ToolStripMenuItem countryListToolStripMenuItem;
        private Label lblUserFrequency;
        private ToolStripSeparator toolStripMenuItem21;
        private ToolStripMenuItem registerToolStripMenuItem;
        private Label lblOperatingTime;
        private Button btnOpTime;
        private ToolStripMenuItem veiwOnlineHelpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem26;
        private ToolStripMenuItem rSTDefaultsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem27;
        private ToolStripMenuItem cWToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem28;
        private ToolStripMenuItem phoneToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem29;
        private ToolStripMenuItem digitalToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem30;
        private ToolStripMenuItem leapOverRSTFieldToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem31;
        private ToolStripMenuItem recordRSTToolStripMenuItem;
        private Label lblSerialNext;
        private Label lblEntry5;
        private Label lblEntry4;
        private Label lblDXList;
        private Label lblNew;
        private Label lblSecCT;
        private Label label3;
        private Button btnClear;
        /// <summary>
        /// Separate timer from the one-second and one-minute timers declared above.
        /// </summary>
        private System.Windows.Forms.Timer tmrWinkeyStatus;
        private ListBox lstCountryWorked160;
        private Label label6;
        private Label lbl10;
        private ListBox lstCountryWorked80;
        private ListBox lstCountryWorked40;
        private ListBox lstCountryWorked20;
        private ListBox lstCountryWorked15;
        private ListBox lstCountryWorked10;
        private Label label7;
        private Label label19;
        private Label lblNew2;
        /// <summary>
        /// Timer field separate from the TCP verification counter declared above.
        /// </summary>
        private System.Windows.Forms.Timer tmrTCPCheckRequest;
        private ToolStripSeparator toolStripMenuItem32;
        private ToolStripMenuItem donateToolStripMenuItem;
        private ToolStripMenuItem webUploadContestStatusToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem33;
        private ToolStripMenuItem qSOsHrRateThisPCOnlyToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem34;
        /// <summary>
        /// Rich text box rather than a plain text box, so its contents can carry formatting.
        /// </summary>
        private RichTextBox rtbSuperCP;
        private ToolStripMenuItem superCheckPartialToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem36;
        private ToolStripSeparator toolStripMenuItem35;
        private ToolStripMenuItem resetColumnsToDefaultToolStripMenuItem;
        private ToolStripMenuItem widthsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem37;
        private ToolStripMenuItem orderToolStripMenuItem;
        private Button btnSpotLast;
        private ToolStripSeparator toolStripMenuItem38;
        private ToolStripMenuItem preContestChecklistToolStripMenuItem;
        private ToolStripMenuItem applicationProgramInterfaceAPIToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem39;
        private ToolStripMenuItem transferViaAPIToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem40;
        private ToolStripSeparator toolStripMenuItem41;
        private ToolStripMenuItem dXSpotsSummaryGraphToolStripMenuItem;
        private ToolStripMenuItem historyFileToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem42;
        private ToolStripMenuItem n3FJPHTMLFormattedToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem43;
        private ToolStripMenuItem otherOnlineScoreSitesToolStripMenuItem;
        private ToolStripMenuItem spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem44;
        private ToolStripMenuItem jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem45;
        private ToolStripMenuItem bandMapToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem46;
        private ToolStripMenuItem largeDXSpotsFormToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem47;
        private ToolStripMenuItem shortcutListToolStripMenuItem;
        private ToolStripMenuItem resetColorsToLightThemeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem49;
        private ToolStripMenuItem resetColorsToDarkThemeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem48;
        private ToolStripMenuItem grayLineMapToolStripMenuItem;
        private ToolStripMenuItem askJulietChatbotToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem51;
        private ToolStripSeparator toolStripMenuItem50;
        private ToolStripMenuItem thirdPartyAcknowledgementsToolStripMenuItem;

        #endregion
    }
}

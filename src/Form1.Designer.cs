using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            newToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            archiveLogToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            mnuImportAdif = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripSeparator();
            writeCabrilloFileToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripSeparator();
            mnuExportADIF = new ToolStripMenuItem();
            toolStripMenuItem5 = new ToolStripSeparator();
            copyListedItemsToClipboardToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem6 = new ToolStripSeparator();
            endToolStripMenuItem = new ToolStripMenuItem();
            settingsToolStripMenuItem = new ToolStripMenuItem();
            transmitToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem7 = new ToolStripSeparator();
            appearanceToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem8 = new ToolStripSeparator();
            toolStripMenuItem9 = new ToolStripSeparator();
            dXSpottingToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem10 = new ToolStripSeparator();
            voiceNavigationToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem11 = new ToolStripSeparator();
            listPreviousContactsToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem12 = new ToolStripSeparator();
            postContestModeToolStripMenuItem = new ToolStripMenuItem();
            mnuShowRigInterface = new ToolStripMenuItem();
            cWSetupToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            phoneSetupToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            digitalSetupToolStripMenuItem = new ToolStripMenuItem();
            formSizeToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem14 = new ToolStripSeparator();
            colorsToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem15 = new ToolStripSeparator();
            configureToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem16 = new ToolStripSeparator();
            viewSpectrumMapToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem13 = new ToolStripSeparator();
            mnuShowFormNetwork = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            setupToolStripMenuItem = new ToolStripMenuItem();
            bandToolStripMenuItem = new ToolStripMenuItem();
            mnuBand160 = new ToolStripMenuItem();
            mnuBand80 = new ToolStripMenuItem();
            mnuBand60 = new ToolStripMenuItem();
            mnuBand40 = new ToolStripMenuItem();
            mnuBand30 = new ToolStripMenuItem();
            mnuBand20 = new ToolStripMenuItem();
            mnuBand17 = new ToolStripMenuItem();
            mnuBand15 = new ToolStripMenuItem();
            mnuBand12 = new ToolStripMenuItem();
            mnuBand10 = new ToolStripMenuItem();
            modeToolStripMenuItem = new ToolStripMenuItem();
            mnuModeCW = new ToolStripMenuItem();
            mnuModePH = new ToolStripMenuItem();
            mnuModeDIG = new ToolStripMenuItem();
            recallToolStripMenuItem = new ToolStripMenuItem();
            OperatortoolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            mnuBand6 = new ToolStripMenuItem();
            mnuBand2 = new ToolStripMenuItem();
            mnuBand125 = new ToolStripMenuItem();
            mnuBand70 = new ToolStripMenuItem();
            mnuBand33 = new ToolStripMenuItem();
            mnuBand23 = new ToolStripMenuItem();
            mnuBand13 = new ToolStripMenuItem();
            mnuBand9 = new ToolStripMenuItem();
            mnuBand6cm = new ToolStripMenuItem();
            mnuBand3 = new ToolStripMenuItem();
            mnuBandSat = new ToolStripMenuItem();
            mnuBandOther = new ToolStripMenuItem();
            changeQTHToolStripMenuItem = new ToolStripMenuItem();
            listView1 = new ListView();
            lblDialogue = new Label();
            txtEntryCall = new TextBox();
            txtEntryClass = new TextBox();
            txtEntrySection = new TextBox();
            lblEntryCall = new Label();
            lblEntry3 = new Label();
            lblEntry2 = new Label();
            lblPossibleDuplicates = new Label();
            lblSmallDialogue = new Label();
            mnuBackupOptionsToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            toolStripSeparator6 = new ToolStripSeparator();
            allowDuplicatesToolStripMenuItem = new ToolStripMenuItem();
            txtEntryAge = new TextBox();
            txtEntryARCI = new TextBox();
            txtEntryBand = new TextBox();
            txtEntryCategory = new TextBox();
            txtEntryCheck = new TextBox();
            txtEntryComments = new TextBox();
            txtEntryContinent = new TextBox();
            txtEntryCountryWorked = new TextBox();
            txtEntryCountyR = new TextBox();
            txtEntryCQZone = new TextBox();
            txtEntryOther1 = new TextBox();
            txtEntryNameR = new TextBox();
            txtEntryMode = new TextBox();
            txtEntryLightHouse = new TextBox();
            txtEntryITUz = new TextBox();
            txtEntryIOTA = new TextBox();
            txtEntryIARUzone = new TextBox();
            txtEntryGrid = new TextBox();
            txtEntryFrequency = new TextBox();
            txtEntryFists = new TextBox();
            txtEntryPrecedence = new TextBox();
            txtEntryPower = new TextBox();
            txtEntryPoints = new TextBox();
            txtEntryOther8 = new TextBox();
            txtEntryOther7 = new TextBox();
            txtEntryOther6 = new TextBox();
            txtEntryOther5 = new TextBox();
            txtEntryOther4 = new TextBox();
            txtEntryOther3 = new TextBox();
            txtEntryOther2 = new TextBox();
            txtEntrySatName = new TextBox();
            txtEntryRSTS = new TextBox();
            txtEntryRSTR = new TextBox();
            txtEntryQTHGroup = new TextBox();
            txtEntryQSLS = new TextBox();
            txtEntryQSLR = new TextBox();
            txtEntryQSLConfByS = new TextBox();
            txtEntryQSLConfByR = new TextBox();
            txtEntryPropMode = new TextBox();
            txtEntryPrefix = new TextBox();
            txtEntryTimeOff = new TextBox();
            txtEntryTimeOn = new TextBox();
            txtEntryState = new TextBox();
            txtEntry1010 = new TextBox();
            txtEntrySpcNum = new TextBox();
            txtEntrySPC = new TextBox();
            txtEntrySerialNoR = new TextBox();
            mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            mnuStartANewContestWithANewDatabaseFileToolStripMenuItem = new ToolStripMenuItem();
            openToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            fileTimer = new System.Windows.Forms.Timer(components);
            mnuRemoveDuplicates = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            mnuDownloadCountryFiles = new ToolStripMenuItem();
            showFileLocationsToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            toolStripSeparator11 = new ToolStripSeparator();
            btnEdit = new Button();
            btnDelete = new Button();
            lblRecentContacts = new Label();
            lblScore = new Label();
            radioButtonAl = new RadioButton();
            radioButtonLast20 = new RadioButton();
            lblBand = new Label();
            lblMode = new Label();
            label1 = new Label();
            label2 = new Label();
            label4 = new Label();
            chkAnyPortionOfCall = new CheckBox();
            lblTimeRegular = new Label();
            lblTimeUTC = new Label();
            label5 = new Label();
            lblAMPM = new Label();
            tmrSecond = new System.Windows.Forms.Timer(components);
            lblUrCall = new Label();
            lblUrClass = new Label();
            lblUrSec = new Label();
            labelSectionBottom = new Label();
            labelSectionTop = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            lblQSO2 = new Label();
            lblQSO1 = new Label();
            lblQSO3 = new Label();
            lblQSO4 = new Label();
            lblQSO20 = new Label();
            lblQSO60 = new Label();
            lblScorePoints = new Label();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            lbl160 = new Label();
            lbl80 = new Label();
            lbl40 = new Label();
            lbl20 = new Label();
            lbl15 = new Label();
            lblSecNM = new Label();
            lblSecNU = new Label();
            lblSecHI = new Label();
            lblSecCA = new Label();
            lblSecAK = new Label();
            lblSecWY = new Label();
            lblSecOR = new Label();
            lblSecNV = new Label();
            lblSecMT = new Label();
            lblSecWA = new Label();
            lblSecUT = new Label();
            lblSecID = new Label();
            lblSecAZ = new Label();
            lblSecWV = new Label();
            lblSecOH = new Label();
            lblSecMI = new Label();
            lblSecWI = new Label();
            lblSecIN = new Label();
            lblSecIL = new Label();
            lblSecSD = new Label();
            lblSecMO = new Label();
            lblSecMN = new Label();
            lblSecND = new Label();
            lblSecNE = new Label();
            lblSecKS = new Label();
            lblSecIA = new Label();
            lblSecCO = new Label();
            lblSecNS = new Label();
            lblSecYT = new Label();
            lblSecNB = new Label();
            lblSecQC = new Label();
            lblSecBC = new Label();
            lblSecNWT = new Label();
            lblSecPE = new Label();
            lblSecAB = new Label();
            lblSecMB = new Label();
            lblSecNL = new Label();
            lblSecON = new Label();
            lblSecSK = new Label();
            tmrMinute = new System.Windows.Forms.Timer(components);
            checkBox1 = new CheckBox();
            btnFind = new Button();
            progressBar1 = new ProgressBar();
            tmrOnStartAfterLoad = new System.Windows.Forms.Timer(components);
            lvDXSpot = new ListView();
            LooptimerDelay = new System.Windows.Forms.Timer(components);
            txtEntryDate = new TextBox();
            lblEntryDate = new Label();
            lblEntryTimeOn = new Label();
            toolStripMenuItem17 = new ToolStripSeparator();
            refreshRateToolStripMenuItem = new ToolStripMenuItem();
            resetCounterToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem18 = new ToolStripSeparator();
            sortLogOnDateToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem19 = new ToolStripSeparator();
            tmrTest = new System.Windows.Forms.Timer(components);
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            fillFieldsWhenTabbingFromCallToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem20 = new ToolStripSeparator();
            viewToolStripMenuItem = new ToolStripMenuItem();
            statisticsToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem22 = new ToolStripSeparator();
            graphToolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem23 = new ToolStripSeparator();
            mapToolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem24 = new ToolStripSeparator();
            frequencyPrivilegesToolStripMenuItem = new ToolStripMenuItem();
            lblFormBearing = new Label();
            lblFormMiles = new Label();
            lblFormContinent = new Label();
            toolStripMenuItem25 = new ToolStripSeparator();
            countryListToolStripMenuItem = new ToolStripMenuItem();
            lblUserFrequency = new Label();
            toolStripMenuItem21 = new ToolStripSeparator();
            registerToolStripMenuItem = new ToolStripMenuItem();
            lblOperatingTime = new Label();
            btnOpTime = new Button();
            veiwOnlineHelpToolStripMenuItem = new ToolStripMenuItem();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem26 = new ToolStripSeparator();
            rSTDefaultsToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem27 = new ToolStripSeparator();
            cWToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem28 = new ToolStripSeparator();
            phoneToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem29 = new ToolStripSeparator();
            digitalToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem30 = new ToolStripSeparator();
            leapOverRSTFieldToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem31 = new ToolStripSeparator();
            recordRSTToolStripMenuItem = new ToolStripMenuItem();
            lblSerialNext = new Label();
            lblEntry5 = new Label();
            lblEntry4 = new Label();
            lblDXList = new Label();
            lblNew = new Label();
            lblSecCT = new Label();
            label3 = new Label();
            btnClear = new Button();
            tmrWinkeyStatus = new System.Windows.Forms.Timer(components);
            lstCountryWorked160 = new ListBox();
            label6 = new Label();
            lbl10 = new Label();
            lstCountryWorked80 = new ListBox();
            lstCountryWorked40 = new ListBox();
            lstCountryWorked20 = new ListBox();
            lstCountryWorked15 = new ListBox();
            lstCountryWorked10 = new ListBox();
            label7 = new Label();
            label19 = new Label();
            lblNew2 = new Label();
            tmrTCPCheckRequest = new System.Windows.Forms.Timer(components);
            toolStripMenuItem32 = new ToolStripSeparator();
            donateToolStripMenuItem = new ToolStripMenuItem();
            webUploadContestStatusToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem33 = new ToolStripSeparator();
            qSOsHrRateThisPCOnlyToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem34 = new ToolStripSeparator();
            rtbSuperCP = new RichTextBox();
            superCheckPartialToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem36 = new ToolStripSeparator();
            toolStripMenuItem35 = new ToolStripSeparator();
            resetColumnsToDefaultToolStripMenuItem = new ToolStripMenuItem();
            widthsToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem37 = new ToolStripSeparator();
            orderToolStripMenuItem = new ToolStripMenuItem();
            btnSpotLast = new Button();
            toolStripMenuItem38 = new ToolStripSeparator();
            preContestChecklistToolStripMenuItem = new ToolStripMenuItem();
            applicationProgramInterfaceAPIToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem39 = new ToolStripSeparator();
            transferViaAPIToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem40 = new ToolStripSeparator();
            toolStripMenuItem41 = new ToolStripSeparator();
            dXSpotsSummaryGraphToolStripMenuItem = new ToolStripMenuItem();
            historyFileToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem42 = new ToolStripSeparator();
            n3FJPHTMLFormattedToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem43 = new ToolStripSeparator();
            otherOnlineScoreSitesToolStripMenuItem = new ToolStripMenuItem();
            spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem44 = new ToolStripSeparator();
            jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem45 = new ToolStripSeparator();
            bandMapToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem46 = new ToolStripSeparator();
            largeDXSpotsFormToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem47 = new ToolStripSeparator();
            shortcutListToolStripMenuItem = new ToolStripMenuItem();
            resetColorsToLightThemeToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem49 = new ToolStripSeparator();
            resetColorsToDarkThemeToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem48 = new ToolStripSeparator();
            grayLineMapToolStripMenuItem = new ToolStripMenuItem();
            askJulietChatbotToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem51 = new ToolStripSeparator();
            toolStripMenuItem50 = new ToolStripSeparator();
            thirdPartyAcknowledgementsToolStripMenuItem = new ToolStripMenuItem();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            menuStrip1.Items.AddRange(new ToolStripItem[] {
            fileToolStripMenuItem,
            settingsToolStripMenuItem,
            bandToolStripMenuItem,
            modeToolStripMenuItem,
            viewToolStripMenuItem,
            recallToolStripMenuItem,
            OperatortoolStripMenuItem,
            helpToolStripMenuItem});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1904, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            menuStrip1.ItemClicked += menuStrip1_ItemClicked;
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            newToolStripMenuItem,
            toolStripSeparator8,
            openToolStripMenuItem,
            toolStripMenuItem1,
            archiveLogToolStripMenuItem,
            toolStripMenuItem2,
            mnuImportAdif,
            toolStripMenuItem3,
            writeCabrilloFileToolStripMenuItem,
            toolStripMenuItem4,
            mnuExportADIF,
            toolStripMenuItem5,
            copyListedItemsToClipboardToolStripMenuItem,
            toolStripMenuItem6,
            mnuDownloadCountryFiles,
            toolStripSeparator10,
            endToolStripMenuItem});
            fileToolStripMenuItem.Text = "&File";
            settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            setupToolStripMenuItem,
            changeQTHToolStripMenuItem,
            toolStripSeparator2,
            mnuShowRigInterface,
            toolStripMenuItem7,
            transmitToolStripMenuItem,
            toolStripMenuItem9,
            dXSpottingToolStripMenuItem,
            toolStripMenuItem13,
            mnuShowFormNetwork,
            toolStripMenuItem10,
            appearanceToolStripMenuItem,
            toolStripMenuItem8,
            rSTDefaultsToolStripMenuItem,
            toolStripMenuItem29,
            leapOverRSTFieldToolStripMenuItem,
            toolStripMenuItem30,
            recordRSTToolStripMenuItem,
            toolStripMenuItem31,
            listPreviousContactsToolStripMenuItem,
            toolStripMenuItem11,
            fillFieldsWhenTabbingFromCallToolStripMenuItem,
            toolStripMenuItem20,
            voiceNavigationToolStripMenuItem,
            toolStripMenuItem12,
            postContestModeToolStripMenuItem,
            toolStripSeparator5,
            allowDuplicatesToolStripMenuItem,
            toolStripSeparator6,
            mnuRemoveDuplicates,
            toolStripSeparator9,
            sortLogOnDateToolStripMenuItem,
            toolStripMenuItem19,
            refreshRateToolStripMenuItem,
            toolStripMenuItem17,
            resetCounterToolStripMenuItem,
            toolStripMenuItem18,
            mnuBackupOptionsToolStripMenuItem,
            toolStripMenuItem26,
            showFileLocationsToolStripMenuItem,
            toolStripSeparator11,
            superCheckPartialToolStripMenuItem,
            toolStripMenuItem35,
            applicationProgramInterfaceAPIToolStripMenuItem,
            toolStripMenuItem39,
            transferViaAPIToolStripMenuItem,
            toolStripMenuItem40,
            webUploadContestStatusToolStripMenuItem,
            toolStripMenuItem33,
            qSOsHrRateThisPCOnlyToolStripMenuItem});
            settingsToolStripMenuItem.Text = "&Settings";
            bandToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            mnuBand160,
            mnuBand80,
            mnuBand60,
            mnuBand40,
            mnuBand30,
            mnuBand20,
            mnuBand17,
            mnuBand15,
            mnuBand12,
            mnuBand10,
            mnuBand6,
            mnuBand2,
            mnuBand125,
            mnuBand70,
            mnuBand33,
            mnuBand23,
            mnuBand13,
            mnuBand9,
            mnuBand6cm,
            mnuBand3,
            mnuBandSat,
            mnuBandOther});
            bandToolStripMenuItem.Text = "&Band";
            modeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            mnuModeCW,
            mnuModePH,
            mnuModeDIG});
            modeToolStripMenuItem.Text = "&Mode";
            viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            statisticsToolStripMenuItem,
            toolStripMenuItem22,
            graphToolStripMenuItem1,
            toolStripMenuItem23,
            mapToolStripMenuItem1,
            toolStripMenuItem24,
            frequencyPrivilegesToolStripMenuItem,
            toolStripMenuItem25,
            countryListToolStripMenuItem,
            toolStripMenuItem36,
            historyFileToolStripMenuItem,
            toolStripMenuItem45,
            bandMapToolStripMenuItem,
            viewSpectrumMapToolStripMenuItem,
            toolStripMenuItem46,
            largeDXSpotsFormToolStripMenuItem,
            toolStripMenuItem41,
            dXSpotsSummaryGraphToolStripMenuItem,
            toolStripMenuItem42,
            grayLineMapToolStripMenuItem,
            toolStripMenuItem47,
            shortcutListToolStripMenuItem,
            toolStripMenuItem51,
            askJulietChatbotToolStripMenuItem,
            toolStripMenuItem50,
            thirdPartyAcknowledgementsToolStripMenuItem});
            viewToolStripMenuItem.Text = "&View";
            recallToolStripMenuItem.Text = "&Recall";
            recallToolStripMenuItem.Visible = false;
            OperatortoolStripMenuItem.Text = "&Operator";
            OperatortoolStripMenuItem.Visible = false;
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            veiwOnlineHelpToolStripMenuItem,
            toolStripMenuItem38,
            preContestChecklistToolStripMenuItem,
            toolStripMenuItem21,
            registerToolStripMenuItem,
            toolStripMenuItem32,
            donateToolStripMenuItem,
            toolStripMenuItem34,
            aboutToolStripMenuItem});
            helpToolStripMenuItem.Text = "&Help";
            newToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem,
            toolStripSeparator7,
            mnuStartANewContestWithANewDatabaseFileToolStripMenuItem});
            newToolStripMenuItem.Text = "&New";
            newToolStripMenuItem.Click += newToolStripMenuItem_Click;
            openToolStripMenuItem.Text = "&Open a Different Log File";
            openToolStripMenuItem.Click += openToolStripMenuItem_Click;
            archiveLogToolStripMenuItem.Text = "&Archive Log File";
            archiveLogToolStripMenuItem.Click += archiveLogToolStripMenuItem_Click;
            mnuImportAdif.Text = "&Import ADIF";
            mnuImportAdif.Click += mnuImportAdif_Click;
            writeCabrilloFileToolStripMenuItem.Text = "&Write Cabrillo File (Contest Submittal)";
            writeCabrilloFileToolStripMenuItem.Click += writeCabrilloFileToolStripMenuItem_Click;
            mnuExportADIF.Text = "E&xport ADIF";
            mnuExportADIF.Click += mnuExportADIF_Click;
            copyListedItemsToClipboardToolStripMenuItem.Text = "&Copy Listed Items to Clipboard";
            copyListedItemsToClipboardToolStripMenuItem.Click += copyListedItemsToClipboardToolStripMenuItem_Click;
            mnuDownloadCountryFiles.Text = "&Download Country Files";
            mnuDownloadCountryFiles.Click += mnuDownloadCountryFiles_Click;
            endToolStripMenuItem.Text = "&End";
            endToolStripMenuItem.Click += endToolStripMenuItem_Click;
            mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File";
            mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Click += mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem_Click;
            mnuStartANewContestWithANewDatabaseFileToolStripMenuItem.Text = "Start a New Contest with a &New Database File";
            mnuStartANewContestWithANewDatabaseFileToolStripMenuItem.Click += mnuStartANewContestWithANewDatabaseFileToolStripMenuItem_Click;
            setupToolStripMenuItem.Text = "Setup (Call, &Zone, Category)";
            setupToolStripMenuItem.Click += setupToolStripMenuItem_Click;
            changeQTHToolStripMenuItem.Text = "Change QTH";
            changeQTHToolStripMenuItem.Visible = false;
            mnuShowRigInterface.Text = "&Rig Interface";
            mnuShowRigInterface.Click += mnuShowRigInterface_Click;
            transmitToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            cWSetupToolStripMenuItem,
            toolStripSeparator3,
            phoneSetupToolStripMenuItem,
            toolStripSeparator4,
            digitalSetupToolStripMenuItem});
            transmitToolStripMenuItem.Text = "&Transmit";
            dXSpottingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            configureToolStripMenuItem,
            toolStripMenuItem16,
            spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem,
            toolStripMenuItem44,
            jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem});
            dXSpottingToolStripMenuItem.Text = "D&X Spotting";
            dXSpottingToolStripMenuItem.Click += dXSpottingToolStripMenuItem_Click;
            mnuShowFormNetwork.Text = "Net&work";
            mnuShowFormNetwork.Click += mnuShowFormNetwork_Click;
            appearanceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            formSizeToolStripMenuItem,
            toolStripMenuItem14,
            colorsToolStripMenuItem,
            toolStripMenuItem15,
            resetColorsToLightThemeToolStripMenuItem,
            toolStripMenuItem49,
            resetColorsToDarkThemeToolStripMenuItem,
            toolStripMenuItem48,
            resetColumnsToDefaultToolStripMenuItem});
            appearanceToolStripMenuItem.Text = "&Appearance";
            rSTDefaultsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            cWToolStripMenuItem,
            toolStripMenuItem27,
            phoneToolStripMenuItem,
            toolStripMenuItem28,
            digitalToolStripMenuItem});
            rSTDefaultsToolStripMenuItem.Text = "RST De&faults";
            leapOverRSTFieldToolStripMenuItem.Text = "&Leap Over RST Fields";
            leapOverRSTFieldToolStripMenuItem.Click += leapOverRSTFieldToolStripMenuItem_Click;
            recordRSTToolStripMenuItem.Text = "Recor&d RST";
            recordRSTToolStripMenuItem.Click += recordRSTToolStripMenuItem_Click;
            listPreviousContactsToolStripMenuItem.Text = "List &Previous Contacts on Tab from Call";
            listPreviousContactsToolStripMenuItem.Click += listPreviousContactsToolStripMenuItem_Click;
            fillFieldsWhenTabbingFromCallToolStripMenuItem.Text = "Fill Fields When Tabbing from Call";
            fillFieldsWhenTabbingFromCallToolStripMenuItem.Click += fillFieldsWhenTabbingFromCallToolStripMenuItem_Click;
            voiceNavigationToolStripMenuItem.Text = "&Voice Navigation";
            voiceNavigationToolStripMenuItem.Click += voiceNavigationToolStripMenuItem_Click;
            postContestModeToolStripMenuItem.Text = "Post Contest &Mode (Enter Date and Time)";
            postContestModeToolStripMenuItem.Click += postContestModeToolStripMenuItem_Click;
            allowDuplicatesToolStripMenuItem.Text = "Allow D&uplicates";
            allowDuplicatesToolStripMenuItem.Click += allowDuplicatesToolStripMenuItem_Click;
            mnuRemoveDuplicates.Text = "R&emove Duplicates";
            mnuRemoveDuplicates.Click += mnuRemoveDuplicates_Click;
            sortLogOnDateToolStripMenuItem.Text = "Sort Lo&g on Date and Time";
            sortLogOnDateToolStripMenuItem.Click += sortLogOnDateToolStripMenuItem_Click;
            refreshRateToolStripMenuItem.Text = "Refres&h Rate";
            refreshRateToolStripMenuItem.Click += refreshRateToolStripMenuItem_Click;
            resetCounterToolStripMenuItem.Text = "Reset Cou&nter";
            resetCounterToolStripMenuItem.Click += resetCounterToolStripMenuItem_Click;
            mnuBackupOptionsToolStripMenuItem.Text = "&Backup Options";
            mnuBackupOptionsToolStripMenuItem.Click += mnuBackupOptionsToolStripMenuItem_Click;
            showFileLocationsToolStripMenuItem.Text = "&Show File Locations";
            showFileLocationsToolStripMenuItem.Click += showFileLocationsToolStripMenuItem_Click;
            superCheckPartialToolStripMenuItem.Text = "Super Chec&k Partial";
            superCheckPartialToolStripMenuItem.Click += superCheckPartialToolStripMenuItem_Click;
            historyFileToolStripMenuItem.Text = "Histor&y File";
            historyFileToolStripMenuItem.Click += historyFileToolStripMenuItem_Click;
            applicationProgramInterfaceAPIToolStripMenuItem.Text = "Application Program &Interface (API)";
            applicationProgramInterfaceAPIToolStripMenuItem.Click += applicationProgramInterfaceAPIToolStripMenuItem_Click;
            transferViaAPIToolStripMenuItem.Text = "Transfer C&ontacts via API";
            transferViaAPIToolStripMenuItem.Click += transferViaAPIToolStripMenuItem_Click;
            webUploadContestStatusToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            n3FJPHTMLFormattedToolStripMenuItem,
            toolStripMenuItem43,
            otherOnlineScoreSitesToolStripMenuItem});
            webUploadContestStatusToolStripMenuItem.Text = "Web Upload &Contest Status";
            webUploadContestStatusToolStripMenuItem.Click += webUploadContestStatusToolStripMenuItem_Click;
            qSOsHrRateThisPCOnlyToolStripMenuItem.Text = "&QSOs/Hr Rate This PC Only";
            qSOsHrRateThisPCOnlyToolStripMenuItem.Click += qSOsHrRateThisPCOnlyToolStripMenuItem_Click;
            cWSetupToolStripMenuItem.Text = "&CW Setup";
            cWSetupToolStripMenuItem.Click += cWSetupToolStripMenuItem_Click;
            phoneSetupToolStripMenuItem.Text = "&Phone Setup";
            phoneSetupToolStripMenuItem.Click += phoneSetupToolStripMenuItem_Click;
            digitalSetupToolStripMenuItem.Text = "&Digital Setup";
            configureToolStripMenuItem.Text = "&Configure";
            configureToolStripMenuItem.Click += configureToolStripMenuItem_Click;
            spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Text = "&Spot Stations on Entry (Disable When Running a Frequency)";
            spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Click += spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click;
            jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Text = "&Jump to Next Spot on Entry (Disable When Running a Frequency)";
            jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Click += jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click;
            formSizeToolStripMenuItem.Text = "Form &Size";
            formSizeToolStripMenuItem.Click += formSizeToolStripMenuItem_Click;
            colorsToolStripMenuItem.Text = "C&olors and Fonts";
            colorsToolStripMenuItem.Click += colorsToolStripMenuItem_Click;
            resetColorsToLightThemeToolStripMenuItem.Text = "Reset Colors to &Light Theme";
            resetColorsToLightThemeToolStripMenuItem.Click += resetColorsToLightThemeToolStripMenuItem_Click;
            resetColorsToDarkThemeToolStripMenuItem.Text = "Reset Colors to &Dark Theme";
            resetColorsToDarkThemeToolStripMenuItem.Click += resetColorsToDarkThemeToolStripMenuItem_Click;
            resetColumnsToDefaultToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            widthsToolStripMenuItem,
            toolStripMenuItem37,
            orderToolStripMenuItem});
            resetColumnsToDefaultToolStripMenuItem.Text = "Reset &Columns to Default";
            widthsToolStripMenuItem.Text = "&Widths";
            widthsToolStripMenuItem.Click += widthsToolStripMenuItem_Click;
            orderToolStripMenuItem.Text = "&Order";
            orderToolStripMenuItem.Click += orderToolStripMenuItem_Click;
            cWToolStripMenuItem.Text = "&CW";
            cWToolStripMenuItem.Click += cWToolStripMenuItem_Click;
            phoneToolStripMenuItem.Text = "&Phone";
            phoneToolStripMenuItem.Click += phoneToolStripMenuItem_Click;
            digitalToolStripMenuItem.Text = "&Digital";
            digitalToolStripMenuItem.Click += digitalToolStripMenuItem_Click;
            n3FJPHTMLFormattedToolStripMenuItem.Text = "&HTML Formatted";
            n3FJPHTMLFormattedToolStripMenuItem.Click += n3FJPHTMLFormattedToolStripMenuItem_Click;
            otherOnlineScoreSitesToolStripMenuItem.Text = "&Other Online Score Sites";
            otherOnlineScoreSitesToolStripMenuItem.Click += otherOnlineScoreSitesToolStripMenuItem_Click;
            mnuBand160.Text = "&160";
            mnuBand160.Click += mnuBand160_Click;
            mnuBand80.Text = "&80";
            mnuBand80.Click += mnuBand80_Click;
            mnuBand60.Text = "60";
            mnuBand60.Click += mnuBand60_Click;
            mnuBand40.Text = "&40";
            mnuBand40.Click += mnuBand40_Click;
            mnuBand30.Text = "30";
            mnuBand30.Click += mnuBand30_Click;
            mnuBand20.Text = "&20";
            mnuBand20.Click += mnuBand20_Click;
            mnuBand17.Text = "17";
            mnuBand17.Click += mnuBand17_Click;
            mnuBand15.Text = "1&5";
            mnuBand15.Click += mnuBand15_Click;
            mnuBand12.Text = "12";
            mnuBand12.Click += mnuBand12_Click;
            mnuBand10.Text = "1&0";
            mnuBand10.Click += mnuBand10_Click;
            mnuBand6.Text = "&6";
            mnuBand6.Click += mnuBand6_Click;
            mnuBand2.Text = "2";
            mnuBand2.Click += mnuBand2_Click;
            mnuBand125.Text = "1.25";
            mnuBand125.Click += mnuBand125_Click;
            mnuBand70.Text = "70 cm";
            mnuBand70.Click += mnuBand70_Click;
            mnuBand33.Text = "33 cm";
            mnuBand33.Click += mnuBand33_Click;
            mnuBand23.Text = "23 cm";
            mnuBand23.Click += mnuBand23_Click;
            mnuBand13.Text = "13 cm";
            mnuBand13.Click += mnuBand13_Click;
            mnuBand9.Text = "9 cm";
            mnuBand9.Click += mnuBand9_Click;
            mnuBand6cm.Text = "6 cm";
            mnuBand6cm.Click += mnuBand6cm_Click;
            mnuBand3.Text = "3 cm";
            mnuBand3.Click += mnuBand3_Click;
            mnuBandSat.Text = "&Satellite";
            mnuBandSat.Click += mnuBandSat_Click;
            mnuBandOther.Text = "&Other";
            mnuBandOther.Click += mnuBandOther_Click;
            mnuModeCW.Text = "&CW";
            mnuModeCW.Click += mnuModeCW_Click;
            mnuModePH.Text = "&Phone";
            mnuModePH.Click += mnuModePH_Click;
            mnuModeDIG.Text = "&Digital";
            mnuModeDIG.Click += mnuModeDIG_Click;
            statisticsToolStripMenuItem.Text = "&Statistics";
            statisticsToolStripMenuItem.Click += statisticsToolStripMenuItem_Click;
            graphToolStripMenuItem1.Text = "&Graph";
            graphToolStripMenuItem1.Click += graphToolStripMenuItem1_Click;
            mapToolStripMenuItem1.Text = "&Map";
            mapToolStripMenuItem1.Click += mapToolStripMenuItem1_Click;
            frequencyPrivilegesToolStripMenuItem.Text = "&Frequency Privileges";
            frequencyPrivilegesToolStripMenuItem.Click += frequencyPrivilegesToolStripMenuItem_Click;
            countryListToolStripMenuItem.Text = "&Country List";
            countryListToolStripMenuItem.Click += countryListToolStripMenuItem_Click;
            bandMapToolStripMenuItem.Text = "&Band Map";
            bandMapToolStripMenuItem.Click += bandMapToolStripMenuItem_Click;
            viewSpectrumMapToolStripMenuItem.Text = "S&pectrum Map";
            viewSpectrumMapToolStripMenuItem.Visible = false;
            largeDXSpotsFormToolStripMenuItem.Text = "&Large DX Spots Form";
            largeDXSpotsFormToolStripMenuItem.Click += largeDXSpotsFormToolStripMenuItem_Click;
            dXSpotsSummaryGraphToolStripMenuItem.Text = "&DX Spots Summary Graph";
            dXSpotsSummaryGraphToolStripMenuItem.Click += dXSpotsSummaryGraphToolStripMenuItem_Click;
            grayLineMapToolStripMenuItem.Name = "grayLineMapToolStripMenuItem";
            grayLineMapToolStripMenuItem.Text = "Gray L&ine Map";
            grayLineMapToolStripMenuItem.Click += grayLineMapToolStripMenuItem_Click;
            shortcutListToolStripMenuItem.Text = "Shortcut &Keys List";
            shortcutListToolStripMenuItem.Click += shortcutListToolStripMenuItem_Click;
            askJulietChatbotToolStripMenuItem.Name = "askJulietChatbotToolStripMenuItem";
            askJulietChatbotToolStripMenuItem.Text = "Ask &Juliet (Chatbot)";
            askJulietChatbotToolStripMenuItem.Click += askJulietChatbotToolStripMenuItem_Click;
            thirdPartyAcknowledgementsToolStripMenuItem.Name = "thirdPartyAcknowledgementsToolStripMenuItem";
            thirdPartyAcknowledgementsToolStripMenuItem.Text = "&Third-Party Acknowledgements";
            thirdPartyAcknowledgementsToolStripMenuItem.Click += thirdPartyAcknowledgementsToolStripMenuItem_Click;
            veiwOnlineHelpToolStripMenuItem.Text = "View Online &Help";
            veiwOnlineHelpToolStripMenuItem.Click += veiwOnlineHelpToolStripMenuItem_Click;
            preContestChecklistToolStripMenuItem.Text = "&Pre-Contest Checklist";
            preContestChecklistToolStripMenuItem.Click += preContestChecklistToolStripMenuItem_Click;
            registerToolStripMenuItem.Text = "&Register";
            registerToolStripMenuItem.Click += registerToolStripMenuItem_Click;
            donateToolStripMenuItem.Text = "&Donate";
            donateToolStripMenuItem.Click += donateToolStripMenuItem_Click;
            aboutToolStripMenuItem.Text = "&About";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            lblSmallDialogue.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblSmallDialogue.Location = new Point(870, 168);
            lblSmallDialogue.Name = "lblSmallDialogue";
            lblSmallDialogue.Size = new Size(360, 22);
            lblSmallDialogue.Visible = false;
            rtbSuperCP.BorderStyle = BorderStyle.None;
            rtbSuperCP.Font = new Font("Microsoft Sans Serif", 11.25F);
            rtbSuperCP.Location = new Point(10, 220);
            rtbSuperCP.Name = "rtbSuperCP";
            rtbSuperCP.ReadOnly = true;
            rtbSuperCP.Size = new Size(1220, 46);
            rtbSuperCP.TabIndex = 10;
            rtbSuperCP.Visible = false;
            progressBar1.Location = new Point(870, 196);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(360, 20);
            progressBar1.Visible = false;
            lblNew.BackColor = Color.Yellow;
            lblNew.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblNew.ForeColor = Color.Red;
            lblNew.Location = new Point(812, 104);
            lblNew.Name = "lblNew";
            lblNew.Size = new Size(50, 22);
            lblNew.Text = "New!";
            lblNew.TextAlign = ContentAlignment.MiddleCenter;
            lblNew.Visible = false;
            lblNew2.BackColor = Color.Yellow;
            lblNew2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblNew2.ForeColor = Color.Red;
            lblNew2.Location = new Point(422, 104);
            lblNew2.Name = "lblNew2";
            lblNew2.Size = new Size(44, 22);
            lblNew2.Text = "New!";
            lblNew2.TextAlign = ContentAlignment.MiddleCenter;
            lblNew2.Visible = false;
            lvDXSpot.Font = new Font("Microsoft Sans Serif", 11.25F);
            lvDXSpot.FullRowSelect = true;
            lvDXSpot.HideSelection = false;
            lvDXSpot.Location = new Point(10, 660);
            lvDXSpot.Name = "lvDXSpot";
            lvDXSpot.Size = new Size(1220, 344);
            lvDXSpot.TabIndex = 11;
            lvDXSpot.UseCompatibleStateImageBehavior = false;
            lvDXSpot.View = View.Details;
            lvDXSpot.Visible = false;
            lvDXSpot.Click += lvDXSpot_Click;
            lvDXSpot.KeyPress += lvDXSpot_KeyPress;
            lvDXSpot.SelectedIndexChanged += lvDXSpot_SelectedIndexChanged;
            label8.Font = new Font("Microsoft Sans Serif", 8.25F);
            label8.Location = new Point(10, 27);
            label8.Name = "label8";
            label8.Size = new Size(150, 18);
            label8.Text = "Band";
            label8.TextAlign = ContentAlignment.BottomCenter;
            label9.Font = new Font("Microsoft Sans Serif", 8.25F);
            label9.Location = new Point(166, 27);
            label9.Name = "label9";
            label9.Size = new Size(120, 18);
            label9.Text = "Mode";
            label9.TextAlign = ContentAlignment.BottomCenter;
            lblBand.BackColor = Color.White;
            lblBand.BorderStyle = BorderStyle.FixedSingle;
            lblBand.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold);
            lblBand.Location = new Point(10, 46);
            lblBand.Name = "lblBand";
            lblBand.Size = new Size(150, 50);
            lblBand.Text = "20";
            lblBand.TextAlign = ContentAlignment.MiddleCenter;
            lblBand.Click += lblBand_Click;
            lblBand.MouseClick += lblBand_MouseClick;
            lblMode.BackColor = Color.White;
            lblMode.BorderStyle = BorderStyle.FixedSingle;
            lblMode.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold);
            lblMode.Location = new Point(166, 46);
            lblMode.Name = "lblMode";
            lblMode.Size = new Size(120, 50);
            lblMode.Text = "CW";
            lblMode.TextAlign = ContentAlignment.MiddleCenter;
            lblMode.Click += lblMode_Click;
            lblMode.MouseDown += lblMode_MouseDown;
            lblUserFrequency.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            lblUserFrequency.Location = new Point(292, 46);
            lblUserFrequency.Name = "lblUserFrequency";
            lblUserFrequency.Size = new Size(190, 26);
            lblUserFrequency.TextAlign = ContentAlignment.MiddleCenter;
            lblUserFrequency.Visible = false;
            lblSerialNext.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSerialNext.Location = new Point(292, 74);
            lblSerialNext.Name = "lblSerialNext";
            lblSerialNext.Size = new Size(190, 22);
            lblSerialNext.Text = "001";
            lblSerialNext.TextAlign = ContentAlignment.MiddleCenter;
            lblSerialNext.Visible = false;
            lblDialogue.BackColor = Color.FromArgb(0, 192, 192);
            lblDialogue.BorderStyle = BorderStyle.FixedSingle;
            lblDialogue.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblDialogue.Location = new Point(490, 28);
            lblDialogue.Name = "lblDialogue";
            lblDialogue.Size = new Size(740, 68);
            lblDialogue.TextAlign = ContentAlignment.MiddleCenter;
            lblDialogue.Click += lblDialogue_Click;
            lblDialogue.TextChanged += lblDialogue_TextChanged;
            lblEntryCall.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblEntryCall.Location = new Point(10, 104);
            lblEntryCall.Name = "lblEntryCall";
            lblEntryCall.Size = new Size(240, 22);
            lblEntryCall.Text = "Call";
            lblEntryCall.TextAlign = ContentAlignment.BottomLeft;
            lblEntryCall.Click += lblEntryCall_Click;
            lblEntry2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblEntry2.Location = new Point(258, 104);
            lblEntry2.Name = "lblEntry2";
            lblEntry2.Size = new Size(90, 22);
            lblEntry2.Text = "Rcvd";
            lblEntry2.TextAlign = ContentAlignment.BottomLeft;
            lblEntry3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblEntry3.Location = new Point(356, 104);
            lblEntry3.Name = "lblEntry3";
            lblEntry3.Size = new Size(66, 22);
            lblEntry3.Text = "CQ Zone";
            lblEntry3.TextAlign = ContentAlignment.BottomLeft;
            lblEntry4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblEntry4.Location = new Point(474, 104);
            lblEntry4.Name = "lblEntry4";
            lblEntry4.Size = new Size(90, 22);
            lblEntry4.Text = "Sent";
            lblEntry4.TextAlign = ContentAlignment.BottomLeft;
            lblEntry5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblEntry5.Location = new Point(572, 104);
            lblEntry5.Name = "lblEntry5";
            lblEntry5.Size = new Size(240, 22);
            lblEntry5.Text = "Country";
            lblEntry5.TextAlign = ContentAlignment.BottomLeft;
            lblEntryDate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblEntryDate.Location = new Point(870, 104);
            lblEntryDate.Name = "lblEntryDate";
            lblEntryDate.Size = new Size(140, 22);
            lblEntryDate.Text = "Date (UTC)";
            lblEntryDate.TextAlign = ContentAlignment.BottomLeft;
            lblEntryDate.Visible = false;
            lblEntryTimeOn.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblEntryTimeOn.Location = new Point(1018, 104);
            lblEntryTimeOn.Name = "lblEntryTimeOn";
            lblEntryTimeOn.Size = new Size(100, 22);
            lblEntryTimeOn.Text = "Time On";
            lblEntryTimeOn.TextAlign = ContentAlignment.BottomLeft;
            lblEntryTimeOn.Visible = false;
            txtEntryCall.CharacterCasing = CharacterCasing.Upper;
            txtEntryCall.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            txtEntryCall.Location = new Point(10, 128);
            txtEntryCall.Name = "txtEntryCall";
            txtEntryCall.Size = new Size(240, 31);
            txtEntryCall.TabIndex = 0;
            txtEntryCall.Enter += txtEntryCall_Enter;
            txtEntryCall.Leave += txtEntryCall_Leave;
            txtEntryCall.TextChanged += txtEntryCall_TextChanged;
            txtEntryCall.KeyPress += txtEntryCall_KeyPress;
            txtEntryRSTR.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            txtEntryRSTR.Location = new Point(258, 128);
            txtEntryRSTR.Name = "txtEntryRSTR";
            txtEntryRSTR.Size = new Size(90, 31);
            txtEntryRSTR.TabIndex = 1;
            txtEntryRSTR.Enter += txtEntryRSTR_Enter;
            txtEntryRSTR.KeyPress += txtEntryRSTR_KeyPress;
            txtEntryRSTR.TextChanged += txtEntryRSTR_TextChanged;
            txtEntryCQZone.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            txtEntryCQZone.Location = new Point(356, 128);
            txtEntryCQZone.Name = "txtEntryCQZone";
            txtEntryCQZone.Size = new Size(110, 31);
            txtEntryCQZone.TabIndex = 2;
            txtEntryCQZone.KeyPress += txtEntryCQZone_KeyPress;
            txtEntryCQZone.TextChanged += txtEntryCQZone_TextChanged;
            txtEntryRSTS.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            txtEntryRSTS.Location = new Point(474, 128);
            txtEntryRSTS.Name = "txtEntryRSTS";
            txtEntryRSTS.Size = new Size(90, 31);
            txtEntryRSTS.TabIndex = 3;
            txtEntryRSTS.Enter += txtEntryRSTS_Enter;
            txtEntryRSTS.KeyPress += txtEntryRSTS_KeyPress;
            txtEntryRSTS.TextChanged += txtEntryRSTS_TextChanged;
            txtEntryCountryWorked.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            txtEntryCountryWorked.Location = new Point(572, 128);
            txtEntryCountryWorked.Name = "txtEntryCountryWorked";
            txtEntryCountryWorked.Size = new Size(290, 31);
            txtEntryCountryWorked.TabIndex = 4;
            txtEntryCountryWorked.KeyPress += txtEntryCountryWorked_KeyPress;
            txtEntryCountryWorked.TextChanged += txtEntryCountryWorked_TextChanged;
            txtEntryDate.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            txtEntryDate.Location = new Point(870, 128);
            txtEntryDate.Name = "txtEntryDate";
            txtEntryDate.Size = new Size(140, 31);
            txtEntryDate.TabIndex = 5;
            txtEntryDate.Visible = false;
            txtEntryDate.Enter += txtEntryDate_Enter;
            txtEntryDate.KeyPress += txtEntryDate_KeyPress;
            txtEntryDate.Leave += txtEntryDate_Leave;
            txtEntryDate.TextChanged += txtEntryDate_TextChanged;
            txtEntryTimeOn.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            txtEntryTimeOn.Location = new Point(1018, 128);
            txtEntryTimeOn.Name = "txtEntryTimeOn";
            txtEntryTimeOn.Size = new Size(100, 31);
            txtEntryTimeOn.TabIndex = 6;
            txtEntryTimeOn.Visible = false;
            txtEntryTimeOn.Enter += txtEntryTimeOn_Enter;
            txtEntryTimeOn.KeyPress += txtEntryTimeOn_KeyPress;
            txtEntryTimeOn.Leave += txtEntryTimeOn_Leave;
            txtEntryTimeOn.TextChanged += txtEntryTimeOn_TextChanged;
            btnClear.Location = new Point(1126, 100);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(104, 30);
            btnClear.TabIndex = 12;
            btnClear.Text = "Clear";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            btnSpotLast.Location = new Point(1126, 132);
            btnSpotLast.Name = "btnSpotLast";
            btnSpotLast.Size = new Size(104, 30);
            btnSpotLast.TabIndex = 13;
            btnSpotLast.Text = "Spot Last";
            btnSpotLast.UseVisualStyleBackColor = true;
            btnSpotLast.Click += btnSpotLast_Click;
            lblFormBearing.Location = new Point(10, 168);
            lblFormBearing.Name = "lblFormBearing";
            lblFormBearing.Size = new Size(150, 22);
            lblFormBearing.Text = "Bearing: ";
            lblFormBearing.Click += lblFormBearing_Click;
            lblFormBearing.TextChanged += lblFormBearing_TextChanged;
            lblFormMiles.Location = new Point(166, 168);
            lblFormMiles.Name = "lblFormMiles";
            lblFormMiles.Size = new Size(150, 22);
            lblFormMiles.Text = "Miles: ";
            lblFormContinent.Location = new Point(322, 168);
            lblFormContinent.Name = "lblFormContinent";
            lblFormContinent.Size = new Size(100, 22);
            lblFormContinent.Text = "Cont: ";
            label1.Location = new Point(430, 168);
            label1.Name = "label1";
            label1.Size = new Size(120, 22);
            label1.Text = "Your exchange:";
            label1.TextAlign = ContentAlignment.MiddleRight;
            lblUrCall.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblUrCall.Location = new Point(552, 168);
            lblUrCall.Name = "lblUrCall";
            lblUrCall.Size = new Size(130, 22);
            lblUrClass.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblUrClass.Location = new Point(684, 168);
            lblUrClass.Name = "lblUrClass";
            lblUrClass.Size = new Size(70, 22);
            lblUrClass.Text = "RS(T)";
            lblUrSec.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblUrSec.Location = new Point(756, 168);
            lblUrSec.Name = "lblUrSec";
            lblUrSec.Size = new Size(50, 22);
            label4.Location = new Point(10, 196);
            label4.Name = "label4";
            label4.Size = new Size(220, 22);
            label4.Text = "Possible dupes / partials:";
            chkAnyPortionOfCall.AutoSize = true;
            chkAnyPortionOfCall.Location = new Point(236, 196);
            chkAnyPortionOfCall.Name = "chkAnyPortionOfCall";
            chkAnyPortionOfCall.Size = new Size(200, 22);
            chkAnyPortionOfCall.TabIndex = 14;
            chkAnyPortionOfCall.Text = "Any portion of call";
            chkAnyPortionOfCall.Enter += chkAnyPortionOfCall_Enter;
            lblPossibleDuplicates.Font = new Font("Microsoft Sans Serif", 11.25F);
            lblPossibleDuplicates.Location = new Point(10, 220);
            lblPossibleDuplicates.Name = "lblPossibleDuplicates";
            lblPossibleDuplicates.Size = new Size(1220, 46);
            lblPossibleDuplicates.TextAlign = ContentAlignment.TopLeft;
            lblRecentContacts.BackColor = Color.LightSteelBlue;
            lblRecentContacts.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblRecentContacts.Location = new Point(10, 274);
            lblRecentContacts.Name = "lblRecentContacts";
            lblRecentContacts.Size = new Size(170, 26);
            lblRecentContacts.Text = "Recent Contacts";
            lblRecentContacts.TextAlign = ContentAlignment.MiddleCenter;
            lblRecentContacts.Click += lblRecentContacts_Click;
            radioButtonLast20.Checked = true;
            radioButtonLast20.AutoSize = true;
            radioButtonLast20.Location = new Point(190, 276);
            radioButtonLast20.Name = "radioButtonLast20";
            radioButtonLast20.Size = new Size(85, 22);
            radioButtonLast20.TabIndex = 15;
            radioButtonLast20.Text = "Last 20";
            radioButtonLast20.Enter += radioButtonLast20_Enter;
            radioButtonAl.AutoSize = true;
            radioButtonAl.Location = new Point(280, 276);
            radioButtonAl.Name = "radioButtonAl";
            radioButtonAl.Size = new Size(55, 22);
            radioButtonAl.TabIndex = 16;
            radioButtonAl.Text = "All";
            radioButtonAl.CheckedChanged += radioButtonAl_CheckedChanged;
            radioButtonAl.Enter += radioButtonAl_Enter;
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(345, 276);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(170, 22);
            checkBox1.TabIndex = 17;
            checkBox1.Text = "Current band only";
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            btnFind.Location = new Point(525, 273);
            btnFind.Name = "btnFind";
            btnFind.Size = new Size(80, 28);
            btnFind.TabIndex = 18;
            btnFind.Text = "Find";
            btnFind.UseVisualStyleBackColor = true;
            btnFind.Click += btnFind_Click;
            btnEdit.Location = new Point(612, 273);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(80, 28);
            btnEdit.TabIndex = 19;
            btnEdit.Text = "Edit";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Visible = false;
            btnEdit.Click += btnEdit_Click;
            btnDelete.Location = new Point(698, 273);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(80, 28);
            btnDelete.TabIndex = 20;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Visible = false;
            btnDelete.Click += btnDelete_Click;
            listView1.Font = new Font("Microsoft Sans Serif", 11.25F);
            listView1.AllowColumnReorder = true;
            listView1.FullRowSelect = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(10, 304);
            listView1.Name = "listView1";
            listView1.Size = new Size(1220, 700);
            listView1.TabIndex = 21;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.Click += listView1_Click;
            listView1.ColumnClick += listView1_ColumnClick;
            listView1.ColumnReordered += listView1_ColumnReordered;
            listView1.ColumnWidthChanged += listView1_ColumnWidthChanged;
            listView1.MouseDown += listView1_MouseDown;
            listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
            label3.Font = new Font("Microsoft Sans Serif", 8.25F);
            label3.Location = new Point(1245, 27);
            label3.Name = "label3";
            label3.Size = new Size(160, 18);
            label3.Text = "Local time";
            label3.Click += label3_Click;
            lblTimeRegular.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            lblTimeRegular.Location = new Point(1245, 46);
            lblTimeRegular.Name = "lblTimeRegular";
            lblTimeRegular.Size = new Size(120, 30);
            lblTimeRegular.Text = "00:00:00";
            lblAMPM.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblAMPM.Location = new Point(1367, 46);
            lblAMPM.Name = "lblAMPM";
            lblAMPM.Size = new Size(44, 30);
            lblAMPM.Text = "AM";
            label5.Font = new Font("Microsoft Sans Serif", 8.25F);
            label5.Location = new Point(1420, 27);
            label5.Name = "label5";
            label5.Size = new Size(120, 18);
            label5.Text = "UTC";
            lblTimeUTC.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            lblTimeUTC.Location = new Point(1420, 46);
            lblTimeUTC.Name = "lblTimeUTC";
            lblTimeUTC.Size = new Size(120, 30);
            lblTimeUTC.Text = "00:00";
            label2.Font = new Font("Microsoft Sans Serif", 8.25F);
            label2.Location = new Point(1550, 27);
            label2.Name = "label2";
            label2.Size = new Size(150, 18);
            label2.Text = "Operating time";
            lblOperatingTime.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            lblOperatingTime.Location = new Point(1550, 46);
            lblOperatingTime.Name = "lblOperatingTime";
            lblOperatingTime.Size = new Size(150, 30);
            lblOperatingTime.Text = "00:00:00";
            lblOperatingTime.Click += lblOperatingTime_Click;
            btnOpTime.Location = new Point(1710, 30);
            btnOpTime.Name = "btnOpTime";
            btnOpTime.Size = new Size(184, 46);
            btnOpTime.TabIndex = 22;
            btnOpTime.Text = "Start tracking op time";
            btnOpTime.UseVisualStyleBackColor = true;
            btnOpTime.Click += btnOpTime_Click;
            lblScore.BackColor = Color.LightSteelBlue;
            lblScore.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblScore.Location = new Point(1245, 84);
            lblScore.Name = "lblScore";
            lblScore.Size = new Size(649, 24);
            lblScore.Text = "Score";
            lblScore.TextAlign = ContentAlignment.MiddleCenter;
            label10.Location = new Point(1245, 110);
            label10.Name = "label10";
            label10.Size = new Size(160, 22);
            label10.Text = "Contacts";
            label10.TextAlign = ContentAlignment.MiddleCenter;
            lblQSO1.BackColor = Color.White;
            lblQSO1.BorderStyle = BorderStyle.FixedSingle;
            lblQSO1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            lblQSO1.Location = new Point(1245, 132);
            lblQSO1.Name = "lblQSO1";
            lblQSO1.Size = new Size(160, 32);
            lblQSO1.Text = "0";
            lblQSO1.TextAlign = ContentAlignment.MiddleCenter;
            lblScorePoints.Location = new Point(1408, 110);
            lblScorePoints.Name = "lblScorePoints";
            lblScorePoints.Size = new Size(160, 22);
            lblScorePoints.Text = "Points";
            lblScorePoints.TextAlign = ContentAlignment.MiddleCenter;
            lblQSO2.BackColor = Color.White;
            lblQSO2.BorderStyle = BorderStyle.FixedSingle;
            lblQSO2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            lblQSO2.Location = new Point(1408, 132);
            lblQSO2.Name = "lblQSO2";
            lblQSO2.Size = new Size(160, 32);
            lblQSO2.Text = "0";
            lblQSO2.TextAlign = ContentAlignment.MiddleCenter;
            label11.Location = new Point(1571, 110);
            label11.Name = "label11";
            label11.Size = new Size(160, 22);
            label11.Text = "Multipliers";
            label11.TextAlign = ContentAlignment.MiddleCenter;
            lblQSO3.BackColor = Color.White;
            lblQSO3.BorderStyle = BorderStyle.FixedSingle;
            lblQSO3.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            lblQSO3.Location = new Point(1571, 132);
            lblQSO3.Name = "lblQSO3";
            lblQSO3.Size = new Size(160, 32);
            lblQSO3.Text = "0";
            lblQSO3.TextAlign = ContentAlignment.MiddleCenter;
            label12.Location = new Point(1734, 110);
            label12.Name = "label12";
            label12.Size = new Size(160, 22);
            label12.Text = "Score";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            lblQSO4.BackColor = Color.White;
            lblQSO4.BorderStyle = BorderStyle.FixedSingle;
            lblQSO4.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            lblQSO4.Location = new Point(1734, 132);
            lblQSO4.Name = "lblQSO4";
            lblQSO4.Size = new Size(160, 32);
            lblQSO4.Text = "0";
            lblQSO4.TextAlign = ContentAlignment.MiddleCenter;
            label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            label6.Location = new Point(1245, 170);
            label6.Name = "label6";
            label6.Size = new Size(56, 22);
            label6.Text = "Rate:";
            label13.Location = new Point(1303, 170);
            label13.Name = "label13";
            label13.Size = new Size(210, 22);
            label13.Text = "Last 20 min (hourly rate):";
            label13.TextAlign = ContentAlignment.MiddleRight;
            lblQSO20.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblQSO20.Location = new Point(1515, 170);
            lblQSO20.Name = "lblQSO20";
            lblQSO20.Size = new Size(60, 22);
            lblQSO20.Text = "0";
            label14.Location = new Point(1580, 170);
            label14.Name = "label14";
            label14.Size = new Size(120, 22);
            label14.Text = "Last 60 min:";
            label14.TextAlign = ContentAlignment.MiddleRight;
            lblQSO60.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblQSO60.Location = new Point(1702, 170);
            lblQSO60.Name = "lblQSO60";
            lblQSO60.Size = new Size(60, 22);
            lblQSO60.Text = "0";
            labelSectionTop.BackColor = Color.LightSteelBlue;
            labelSectionTop.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            labelSectionTop.Location = new Point(1245, 200);
            labelSectionTop.Name = "labelSectionTop";
            labelSectionTop.Size = new Size(649, 22);
            labelSectionTop.Text = "CQ Zones";
            labelSectionTop.TextAlign = ContentAlignment.MiddleCenter;
            label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic);
            label7.Location = new Point(1245, 222);
            label7.Name = "label7";
            label7.Size = new Size(649, 20);
            label7.Text = "Zones worked on your current band";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            lblSecNM.BorderStyle = BorderStyle.FixedSingle;
            lblSecNM.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecNM.Location = new Point(1245, 244);
            lblSecNM.Name = "lblSecNM";
            lblSecNM.Size = new Size(62, 28);
            lblSecNM.Text = "01";
            lblSecNM.TextAlign = ContentAlignment.MiddleCenter;
            lblSecNU.BorderStyle = BorderStyle.FixedSingle;
            lblSecNU.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecNU.Location = new Point(1310, 244);
            lblSecNU.Name = "lblSecNU";
            lblSecNU.Size = new Size(62, 28);
            lblSecNU.Text = "02";
            lblSecNU.TextAlign = ContentAlignment.MiddleCenter;
            lblSecHI.BorderStyle = BorderStyle.FixedSingle;
            lblSecHI.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecHI.Location = new Point(1375, 244);
            lblSecHI.Name = "lblSecHI";
            lblSecHI.Size = new Size(62, 28);
            lblSecHI.Text = "03";
            lblSecHI.TextAlign = ContentAlignment.MiddleCenter;
            lblSecCA.BorderStyle = BorderStyle.FixedSingle;
            lblSecCA.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecCA.Location = new Point(1440, 244);
            lblSecCA.Name = "lblSecCA";
            lblSecCA.Size = new Size(62, 28);
            lblSecCA.Text = "04";
            lblSecCA.TextAlign = ContentAlignment.MiddleCenter;
            lblSecAK.BorderStyle = BorderStyle.FixedSingle;
            lblSecAK.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecAK.Location = new Point(1505, 244);
            lblSecAK.Name = "lblSecAK";
            lblSecAK.Size = new Size(62, 28);
            lblSecAK.Text = "05";
            lblSecAK.TextAlign = ContentAlignment.MiddleCenter;
            lblSecWY.BorderStyle = BorderStyle.FixedSingle;
            lblSecWY.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecWY.Location = new Point(1570, 244);
            lblSecWY.Name = "lblSecWY";
            lblSecWY.Size = new Size(62, 28);
            lblSecWY.Text = "06";
            lblSecWY.TextAlign = ContentAlignment.MiddleCenter;
            lblSecOR.BorderStyle = BorderStyle.FixedSingle;
            lblSecOR.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecOR.Location = new Point(1635, 244);
            lblSecOR.Name = "lblSecOR";
            lblSecOR.Size = new Size(62, 28);
            lblSecOR.Text = "07";
            lblSecOR.TextAlign = ContentAlignment.MiddleCenter;
            lblSecNV.BorderStyle = BorderStyle.FixedSingle;
            lblSecNV.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecNV.Location = new Point(1700, 244);
            lblSecNV.Name = "lblSecNV";
            lblSecNV.Size = new Size(62, 28);
            lblSecNV.Text = "08";
            lblSecNV.TextAlign = ContentAlignment.MiddleCenter;
            lblSecMT.BorderStyle = BorderStyle.FixedSingle;
            lblSecMT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecMT.Location = new Point(1765, 244);
            lblSecMT.Name = "lblSecMT";
            lblSecMT.Size = new Size(62, 28);
            lblSecMT.Text = "09";
            lblSecMT.TextAlign = ContentAlignment.MiddleCenter;
            lblSecWA.BorderStyle = BorderStyle.FixedSingle;
            lblSecWA.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecWA.Location = new Point(1830, 244);
            lblSecWA.Name = "lblSecWA";
            lblSecWA.Size = new Size(62, 28);
            lblSecWA.Text = "10";
            lblSecWA.TextAlign = ContentAlignment.MiddleCenter;
            lblSecUT.BorderStyle = BorderStyle.FixedSingle;
            lblSecUT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecUT.Location = new Point(1245, 275);
            lblSecUT.Name = "lblSecUT";
            lblSecUT.Size = new Size(62, 28);
            lblSecUT.Text = "11";
            lblSecUT.TextAlign = ContentAlignment.MiddleCenter;
            lblSecID.BorderStyle = BorderStyle.FixedSingle;
            lblSecID.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecID.Location = new Point(1310, 275);
            lblSecID.Name = "lblSecID";
            lblSecID.Size = new Size(62, 28);
            lblSecID.Text = "12";
            lblSecID.TextAlign = ContentAlignment.MiddleCenter;
            lblSecAZ.BorderStyle = BorderStyle.FixedSingle;
            lblSecAZ.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecAZ.Location = new Point(1375, 275);
            lblSecAZ.Name = "lblSecAZ";
            lblSecAZ.Size = new Size(62, 28);
            lblSecAZ.Text = "13";
            lblSecAZ.TextAlign = ContentAlignment.MiddleCenter;
            lblSecWV.BorderStyle = BorderStyle.FixedSingle;
            lblSecWV.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecWV.Location = new Point(1440, 275);
            lblSecWV.Name = "lblSecWV";
            lblSecWV.Size = new Size(62, 28);
            lblSecWV.Text = "14";
            lblSecWV.TextAlign = ContentAlignment.MiddleCenter;
            lblSecOH.BorderStyle = BorderStyle.FixedSingle;
            lblSecOH.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecOH.Location = new Point(1505, 275);
            lblSecOH.Name = "lblSecOH";
            lblSecOH.Size = new Size(62, 28);
            lblSecOH.Text = "15";
            lblSecOH.TextAlign = ContentAlignment.MiddleCenter;
            lblSecMI.BorderStyle = BorderStyle.FixedSingle;
            lblSecMI.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecMI.Location = new Point(1570, 275);
            lblSecMI.Name = "lblSecMI";
            lblSecMI.Size = new Size(62, 28);
            lblSecMI.Text = "16";
            lblSecMI.TextAlign = ContentAlignment.MiddleCenter;
            lblSecWI.BorderStyle = BorderStyle.FixedSingle;
            lblSecWI.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecWI.Location = new Point(1635, 275);
            lblSecWI.Name = "lblSecWI";
            lblSecWI.Size = new Size(62, 28);
            lblSecWI.Text = "17";
            lblSecWI.TextAlign = ContentAlignment.MiddleCenter;
            lblSecIN.BorderStyle = BorderStyle.FixedSingle;
            lblSecIN.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecIN.Location = new Point(1700, 275);
            lblSecIN.Name = "lblSecIN";
            lblSecIN.Size = new Size(62, 28);
            lblSecIN.Text = "18";
            lblSecIN.TextAlign = ContentAlignment.MiddleCenter;
            lblSecIL.BorderStyle = BorderStyle.FixedSingle;
            lblSecIL.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecIL.Location = new Point(1765, 275);
            lblSecIL.Name = "lblSecIL";
            lblSecIL.Size = new Size(62, 28);
            lblSecIL.Text = "19";
            lblSecIL.TextAlign = ContentAlignment.MiddleCenter;
            lblSecSD.BorderStyle = BorderStyle.FixedSingle;
            lblSecSD.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecSD.Location = new Point(1830, 275);
            lblSecSD.Name = "lblSecSD";
            lblSecSD.Size = new Size(62, 28);
            lblSecSD.Text = "20";
            lblSecSD.TextAlign = ContentAlignment.MiddleCenter;
            lblSecMO.BorderStyle = BorderStyle.FixedSingle;
            lblSecMO.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecMO.Location = new Point(1245, 306);
            lblSecMO.Name = "lblSecMO";
            lblSecMO.Size = new Size(62, 28);
            lblSecMO.Text = "21";
            lblSecMO.TextAlign = ContentAlignment.MiddleCenter;
            lblSecMN.BorderStyle = BorderStyle.FixedSingle;
            lblSecMN.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecMN.Location = new Point(1310, 306);
            lblSecMN.Name = "lblSecMN";
            lblSecMN.Size = new Size(62, 28);
            lblSecMN.Text = "22";
            lblSecMN.TextAlign = ContentAlignment.MiddleCenter;
            lblSecND.BorderStyle = BorderStyle.FixedSingle;
            lblSecND.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecND.Location = new Point(1375, 306);
            lblSecND.Name = "lblSecND";
            lblSecND.Size = new Size(62, 28);
            lblSecND.Text = "23";
            lblSecND.TextAlign = ContentAlignment.MiddleCenter;
            lblSecNE.BorderStyle = BorderStyle.FixedSingle;
            lblSecNE.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecNE.Location = new Point(1440, 306);
            lblSecNE.Name = "lblSecNE";
            lblSecNE.Size = new Size(62, 28);
            lblSecNE.Text = "24";
            lblSecNE.TextAlign = ContentAlignment.MiddleCenter;
            lblSecKS.BorderStyle = BorderStyle.FixedSingle;
            lblSecKS.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecKS.Location = new Point(1505, 306);
            lblSecKS.Name = "lblSecKS";
            lblSecKS.Size = new Size(62, 28);
            lblSecKS.Text = "25";
            lblSecKS.TextAlign = ContentAlignment.MiddleCenter;
            lblSecIA.BorderStyle = BorderStyle.FixedSingle;
            lblSecIA.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecIA.Location = new Point(1570, 306);
            lblSecIA.Name = "lblSecIA";
            lblSecIA.Size = new Size(62, 28);
            lblSecIA.Text = "26";
            lblSecIA.TextAlign = ContentAlignment.MiddleCenter;
            lblSecCO.BorderStyle = BorderStyle.FixedSingle;
            lblSecCO.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecCO.Location = new Point(1635, 306);
            lblSecCO.Name = "lblSecCO";
            lblSecCO.Size = new Size(62, 28);
            lblSecCO.Text = "27";
            lblSecCO.TextAlign = ContentAlignment.MiddleCenter;
            lblSecNS.BorderStyle = BorderStyle.FixedSingle;
            lblSecNS.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecNS.Location = new Point(1700, 306);
            lblSecNS.Name = "lblSecNS";
            lblSecNS.Size = new Size(62, 28);
            lblSecNS.Text = "28";
            lblSecNS.TextAlign = ContentAlignment.MiddleCenter;
            lblSecYT.BorderStyle = BorderStyle.FixedSingle;
            lblSecYT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecYT.Location = new Point(1765, 306);
            lblSecYT.Name = "lblSecYT";
            lblSecYT.Size = new Size(62, 28);
            lblSecYT.Text = "29";
            lblSecYT.TextAlign = ContentAlignment.MiddleCenter;
            lblSecNB.BorderStyle = BorderStyle.FixedSingle;
            lblSecNB.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecNB.Location = new Point(1830, 306);
            lblSecNB.Name = "lblSecNB";
            lblSecNB.Size = new Size(62, 28);
            lblSecNB.Text = "30";
            lblSecNB.TextAlign = ContentAlignment.MiddleCenter;
            lblSecQC.BorderStyle = BorderStyle.FixedSingle;
            lblSecQC.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecQC.Location = new Point(1245, 337);
            lblSecQC.Name = "lblSecQC";
            lblSecQC.Size = new Size(62, 28);
            lblSecQC.Text = "31";
            lblSecQC.TextAlign = ContentAlignment.MiddleCenter;
            lblSecBC.BorderStyle = BorderStyle.FixedSingle;
            lblSecBC.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecBC.Location = new Point(1310, 337);
            lblSecBC.Name = "lblSecBC";
            lblSecBC.Size = new Size(62, 28);
            lblSecBC.Text = "32";
            lblSecBC.TextAlign = ContentAlignment.MiddleCenter;
            lblSecNWT.BorderStyle = BorderStyle.FixedSingle;
            lblSecNWT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecNWT.Location = new Point(1375, 337);
            lblSecNWT.Name = "lblSecNWT";
            lblSecNWT.Size = new Size(62, 28);
            lblSecNWT.Text = "33";
            lblSecNWT.TextAlign = ContentAlignment.MiddleCenter;
            lblSecPE.BorderStyle = BorderStyle.FixedSingle;
            lblSecPE.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecPE.Location = new Point(1440, 337);
            lblSecPE.Name = "lblSecPE";
            lblSecPE.Size = new Size(62, 28);
            lblSecPE.Text = "34";
            lblSecPE.TextAlign = ContentAlignment.MiddleCenter;
            lblSecAB.BorderStyle = BorderStyle.FixedSingle;
            lblSecAB.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecAB.Location = new Point(1505, 337);
            lblSecAB.Name = "lblSecAB";
            lblSecAB.Size = new Size(62, 28);
            lblSecAB.Text = "35";
            lblSecAB.TextAlign = ContentAlignment.MiddleCenter;
            lblSecMB.BorderStyle = BorderStyle.FixedSingle;
            lblSecMB.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecMB.Location = new Point(1570, 337);
            lblSecMB.Name = "lblSecMB";
            lblSecMB.Size = new Size(62, 28);
            lblSecMB.Text = "36";
            lblSecMB.TextAlign = ContentAlignment.MiddleCenter;
            lblSecNL.BorderStyle = BorderStyle.FixedSingle;
            lblSecNL.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecNL.Location = new Point(1635, 337);
            lblSecNL.Name = "lblSecNL";
            lblSecNL.Size = new Size(62, 28);
            lblSecNL.Text = "37";
            lblSecNL.TextAlign = ContentAlignment.MiddleCenter;
            lblSecON.BorderStyle = BorderStyle.FixedSingle;
            lblSecON.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecON.Location = new Point(1700, 337);
            lblSecON.Name = "lblSecON";
            lblSecON.Size = new Size(62, 28);
            lblSecON.Text = "38";
            lblSecON.TextAlign = ContentAlignment.MiddleCenter;
            lblSecSK.BorderStyle = BorderStyle.FixedSingle;
            lblSecSK.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecSK.Location = new Point(1765, 337);
            lblSecSK.Name = "lblSecSK";
            lblSecSK.Size = new Size(62, 28);
            lblSecSK.Text = "39";
            lblSecSK.TextAlign = ContentAlignment.MiddleCenter;
            lblSecCT.BorderStyle = BorderStyle.FixedSingle;
            lblSecCT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            lblSecCT.Location = new Point(1830, 337);
            lblSecCT.Name = "lblSecCT";
            lblSecCT.Size = new Size(62, 28);
            lblSecCT.Text = "40";
            lblSecCT.TextAlign = ContentAlignment.MiddleCenter;
            label19.BackColor = Color.LightSteelBlue;
            label19.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            label19.Location = new Point(1245, 372);
            label19.Name = "label19";
            label19.Size = new Size(200, 22);
            label19.Text = "Countries worked";
            label19.TextAlign = ContentAlignment.MiddleCenter;
            lblDXList.BackColor = Color.LightSteelBlue;
            lblDXList.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblDXList.Location = new Point(1447, 372);
            lblDXList.Name = "lblDXList";
            lblDXList.Size = new Size(447, 22);
            lblDXList.Text = "NA DX";
            lblDXList.TextAlign = ContentAlignment.MiddleCenter;
            lbl160.BackColor = Color.LightSteelBlue;
            lbl160.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lbl160.Location = new Point(1245, 396);
            lbl160.Name = "lbl160";
            lbl160.Size = new Size(106, 22);
            lbl160.Text = "160";
            lbl160.TextAlign = ContentAlignment.MiddleCenter;
            lbl160.Click += lbl160_Click;
            lstCountryWorked160.Font = new Font("Microsoft Sans Serif", 9.75F);
            lstCountryWorked160.FormattingEnabled = true;
            lstCountryWorked160.IntegralHeight = false;
            lstCountryWorked160.Location = new Point(1245, 418);
            lstCountryWorked160.Name = "lstCountryWorked160";
            lstCountryWorked160.Size = new Size(106, 540);
            lstCountryWorked160.TabIndex = 23;
            lstCountryWorked160.Click += lstCountryWorked160_Click;
            lstCountryWorked160.SelectedIndexChanged += lstCountryWorked160_SelectedIndexChanged;
            lbl80.BackColor = Color.LightSteelBlue;
            lbl80.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lbl80.Location = new Point(1354, 396);
            lbl80.Name = "lbl80";
            lbl80.Size = new Size(106, 22);
            lbl80.Text = "80";
            lbl80.TextAlign = ContentAlignment.MiddleCenter;
            lbl80.Click += lbl80_Click;
            lstCountryWorked80.Font = new Font("Microsoft Sans Serif", 9.75F);
            lstCountryWorked80.FormattingEnabled = true;
            lstCountryWorked80.IntegralHeight = false;
            lstCountryWorked80.Location = new Point(1354, 418);
            lstCountryWorked80.Name = "lstCountryWorked80";
            lstCountryWorked80.Size = new Size(106, 540);
            lstCountryWorked80.TabIndex = 24;
            lstCountryWorked80.Click += lstCountryWorked80_Click;
            lstCountryWorked80.SelectedIndexChanged += lstCountryWorked_SelectedIndexChanged;
            lbl40.BackColor = Color.LightSteelBlue;
            lbl40.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lbl40.Location = new Point(1463, 396);
            lbl40.Name = "lbl40";
            lbl40.Size = new Size(106, 22);
            lbl40.Text = "40";
            lbl40.TextAlign = ContentAlignment.MiddleCenter;
            lbl40.Click += lbl40_Click;
            lstCountryWorked40.Font = new Font("Microsoft Sans Serif", 9.75F);
            lstCountryWorked40.FormattingEnabled = true;
            lstCountryWorked40.IntegralHeight = false;
            lstCountryWorked40.Location = new Point(1463, 418);
            lstCountryWorked40.Name = "lstCountryWorked40";
            lstCountryWorked40.Size = new Size(106, 540);
            lstCountryWorked40.TabIndex = 25;
            lstCountryWorked40.Click += lstCountryWorked40_Click;
            lstCountryWorked40.SelectedIndexChanged += lstCountryWorked_SelectedIndexChanged;
            lbl20.BackColor = Color.LightSteelBlue;
            lbl20.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lbl20.Location = new Point(1572, 396);
            lbl20.Name = "lbl20";
            lbl20.Size = new Size(106, 22);
            lbl20.Text = "20";
            lbl20.TextAlign = ContentAlignment.MiddleCenter;
            lbl20.Click += lbl20_Click;
            lstCountryWorked20.Font = new Font("Microsoft Sans Serif", 9.75F);
            lstCountryWorked20.FormattingEnabled = true;
            lstCountryWorked20.IntegralHeight = false;
            lstCountryWorked20.Location = new Point(1572, 418);
            lstCountryWorked20.Name = "lstCountryWorked20";
            lstCountryWorked20.Size = new Size(106, 540);
            lstCountryWorked20.TabIndex = 26;
            lstCountryWorked20.Click += lstCountryWorked20_Click;
            lstCountryWorked20.SelectedIndexChanged += lstCountryWorked_SelectedIndexChanged;
            lbl15.BackColor = Color.LightSteelBlue;
            lbl15.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lbl15.Location = new Point(1681, 396);
            lbl15.Name = "lbl15";
            lbl15.Size = new Size(106, 22);
            lbl15.Text = "15";
            lbl15.TextAlign = ContentAlignment.MiddleCenter;
            lbl15.Click += lbl15_Click;
            lstCountryWorked15.Font = new Font("Microsoft Sans Serif", 9.75F);
            lstCountryWorked15.FormattingEnabled = true;
            lstCountryWorked15.IntegralHeight = false;
            lstCountryWorked15.Location = new Point(1681, 418);
            lstCountryWorked15.Name = "lstCountryWorked15";
            lstCountryWorked15.Size = new Size(106, 540);
            lstCountryWorked15.TabIndex = 27;
            lstCountryWorked15.Click += lstCountryWorked15_Click;
            lstCountryWorked15.SelectedIndexChanged += lstCountryWorked_SelectedIndexChanged;
            lbl10.BackColor = Color.LightSteelBlue;
            lbl10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lbl10.Location = new Point(1790, 396);
            lbl10.Name = "lbl10";
            lbl10.Size = new Size(106, 22);
            lbl10.Text = "10";
            lbl10.TextAlign = ContentAlignment.MiddleCenter;
            lbl10.Click += lbl10_Click;
            lstCountryWorked10.Font = new Font("Microsoft Sans Serif", 9.75F);
            lstCountryWorked10.FormattingEnabled = true;
            lstCountryWorked10.IntegralHeight = false;
            lstCountryWorked10.Location = new Point(1790, 418);
            lstCountryWorked10.Name = "lstCountryWorked10";
            lstCountryWorked10.Size = new Size(106, 540);
            lstCountryWorked10.TabIndex = 28;
            lstCountryWorked10.Click += lstCountryWorked10_Click;
            lstCountryWorked10.SelectedIndexChanged += lstCountryWorked_SelectedIndexChanged;
            labelSectionBottom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic);
            labelSectionBottom.Location = new Point(1245, 960);
            labelSectionBottom.Name = "labelSectionBottom";
            labelSectionBottom.Size = new Size(649, 20);
            labelSectionBottom.Text = "Click a zone or country to enter it; hover a zone for its totals";
            labelSectionBottom.TextAlign = ContentAlignment.MiddleCenter;
            label15.BorderStyle = BorderStyle.FixedSingle;
            label15.Font = new Font("Microsoft Sans Serif", 8.25F);
            label15.Location = new Point(1245, 984);
            label15.Name = "label15";
            label15.Size = new Size(160, 20);
            label15.Text = "Enter = Log";
            label15.TextAlign = ContentAlignment.MiddleCenter;
            label16.BorderStyle = BorderStyle.FixedSingle;
            label16.Font = new Font("Microsoft Sans Serif", 8.25F);
            label16.Location = new Point(1408, 984);
            label16.Name = "label16";
            label16.Size = new Size(160, 20);
            label16.Text = "Esc = Clear / Stop";
            label16.TextAlign = ContentAlignment.MiddleCenter;
            label17.BorderStyle = BorderStyle.FixedSingle;
            label17.Font = new Font("Microsoft Sans Serif", 8.25F);
            label17.Location = new Point(1571, 984);
            label17.Name = "label17";
            label17.Size = new Size(160, 20);
            label17.Text = "F1-F12 = Messages";
            label17.TextAlign = ContentAlignment.MiddleCenter;
            label18.BorderStyle = BorderStyle.FixedSingle;
            label18.Font = new Font("Microsoft Sans Serif", 8.25F);
            label18.Location = new Point(1734, 984);
            label18.Name = "label18";
            label18.Size = new Size(160, 20);
            label18.Text = "Ctrl+Shift = Toggles";
            label18.TextAlign = ContentAlignment.MiddleCenter;
            txtEntryClass.Name = "txtEntryClass";
            txtEntryClass.Visible = false;
            txtEntryClass.Leave += txtEntryClass_Leave;
            txtEntryClass.KeyPress += txtEntryClass_KeyPress;
            txtEntrySection.Name = "txtEntrySection";
            txtEntrySection.Visible = false;
            txtEntrySection.TextChanged += txtEntrySection_TextChanged;
            txtEntrySection.KeyPress += txtEntrySection_KeyPress;
            txtEntryAge.Name = "txtEntryAge";
            txtEntryAge.Visible = false;
            txtEntryAge.KeyPress += txtEntryAge_KeyPress;
            txtEntryARCI.Name = "txtEntryARCI";
            txtEntryARCI.Visible = false;
            txtEntryARCI.KeyPress += txtEntryARCI_KeyPress;
            txtEntryBand.Name = "txtEntryBand";
            txtEntryBand.Visible = false;
            txtEntryBand.KeyPress += txtEntryBand_KeyPress;
            txtEntryCategory.Name = "txtEntryCategory";
            txtEntryCategory.Visible = false;
            txtEntryCategory.KeyPress += txtEntryCategory_KeyPress;
            txtEntryCheck.Name = "txtEntryCheck";
            txtEntryCheck.Visible = false;
            txtEntryCheck.KeyPress += txtEntryCheck_KeyPress;
            txtEntryComments.Name = "txtEntryComments";
            txtEntryComments.Visible = false;
            txtEntryComments.KeyPress += txtEntryComments_KeyPress;
            txtEntryContinent.Name = "txtEntryContinent";
            txtEntryContinent.Visible = false;
            txtEntryContinent.KeyPress += txtEntryContinent_KeyPress;
            txtEntryCountyR.Name = "txtEntryCountyR";
            txtEntryCountyR.Visible = false;
            txtEntryCountyR.KeyPress += txtEntryCountyR_KeyPress;
            txtEntryOther1.Name = "txtEntryOther1";
            txtEntryOther1.Visible = false;
            txtEntryOther1.KeyPress += txtEntryOther1_KeyPress;
            txtEntryNameR.Name = "txtEntryNameR";
            txtEntryNameR.Visible = false;
            txtEntryNameR.KeyPress += txtEntryNameR_KeyPress;
            txtEntryNameR.TextChanged += txtEntryNameR_TextChanged;
            txtEntryMode.Name = "txtEntryMode";
            txtEntryMode.Visible = false;
            txtEntryMode.KeyPress += txtEntryMode_KeyPress;
            txtEntryLightHouse.Name = "txtEntryLightHouse";
            txtEntryLightHouse.Visible = false;
            txtEntryLightHouse.KeyPress += txtEntryLightHouse_KeyPress;
            txtEntryITUz.Name = "txtEntryITUz";
            txtEntryITUz.Visible = false;
            txtEntryITUz.KeyPress += txtEntryITUz_KeyPress;
            txtEntryITUz.TextChanged += txtEntryITUz_TextChanged;
            txtEntryIOTA.Name = "txtEntryIOTA";
            txtEntryIOTA.Visible = false;
            txtEntryIOTA.KeyPress += txtEntryIOTA_KeyPress;
            txtEntryIARUzone.Name = "txtEntryIARUzone";
            txtEntryIARUzone.Visible = false;
            txtEntryIARUzone.KeyPress += txtEntryIARUzone_KeyPress;
            txtEntryGrid.Name = "txtEntryGrid";
            txtEntryGrid.Visible = false;
            txtEntryGrid.KeyPress += txtEntryGrid_KeyPress;
            txtEntryFrequency.Name = "txtEntryFrequency";
            txtEntryFrequency.Visible = false;
            txtEntryFrequency.KeyPress += txtEntryFrequency_KeyPress;
            txtEntryFists.Name = "txtEntryFists";
            txtEntryFists.Visible = false;
            txtEntryFists.KeyPress += txtEntryFists_KeyPress;
            txtEntryPrecedence.Name = "txtEntryPrecedence";
            txtEntryPrecedence.Visible = false;
            txtEntryPrecedence.KeyPress += txtEntryPrecedence_KeyPress;
            txtEntryPower.Name = "txtEntryPower";
            txtEntryPower.Visible = false;
            txtEntryPower.KeyPress += txtEntryPower_KeyPress;
            txtEntryPoints.Name = "txtEntryPoints";
            txtEntryPoints.Visible = false;
            txtEntryPoints.KeyPress += txtEntryPoints_KeyPress;
            txtEntryOther8.Name = "txtEntryOther8";
            txtEntryOther8.Visible = false;
            txtEntryOther8.KeyPress += txtEntryOther8_KeyPress;
            txtEntryOther7.Name = "txtEntryOther7";
            txtEntryOther7.Visible = false;
            txtEntryOther7.KeyPress += txtEntryOther7_KeyPress;
            txtEntryOther7.TextChanged += txtEntryOther7_TextChanged;
            txtEntryOther6.Name = "txtEntryOther6";
            txtEntryOther6.Visible = false;
            txtEntryOther6.KeyPress += txtEntryOther6_KeyPress;
            txtEntryOther5.Name = "txtEntryOther5";
            txtEntryOther5.Visible = false;
            txtEntryOther5.KeyPress += txtEntryOther5_KeyPress;
            txtEntryOther4.Name = "txtEntryOther4";
            txtEntryOther4.Visible = false;
            txtEntryOther4.KeyPress += txtEntryOther4_KeyPress;
            txtEntryOther3.Name = "txtEntryOther3";
            txtEntryOther3.Visible = false;
            txtEntryOther3.KeyPress += txtEntryOther3_KeyPress;
            txtEntryOther2.Name = "txtEntryOther2";
            txtEntryOther2.Visible = false;
            txtEntryOther2.KeyPress += txtEntryOther2_KeyPress;
            txtEntrySatName.Name = "txtEntrySatName";
            txtEntrySatName.Visible = false;
            txtEntrySatName.KeyPress += txtEntrySatName_KeyPress;
            txtEntryQTHGroup.Name = "txtEntryQTHGroup";
            txtEntryQTHGroup.Visible = false;
            txtEntryQTHGroup.KeyPress += txtEntryQTHGroup_KeyPress;
            txtEntryQSLS.Name = "txtEntryQSLS";
            txtEntryQSLS.Visible = false;
            txtEntryQSLS.KeyPress += txtEntryQSLS_KeyPress;
            txtEntryQSLR.Name = "txtEntryQSLR";
            txtEntryQSLR.Visible = false;
            txtEntryQSLR.KeyPress += txtEntryQSLR_KeyPress;
            txtEntryQSLConfByS.Name = "txtEntryQSLConfByS";
            txtEntryQSLConfByS.Visible = false;
            txtEntryQSLConfByS.KeyPress += txtEntryQSLConfByS_KeyPress;
            txtEntryQSLConfByR.Name = "txtEntryQSLConfByR";
            txtEntryQSLConfByR.Visible = false;
            txtEntryQSLConfByR.KeyPress += txtEntryQSLConfByR_KeyPress;
            txtEntryPropMode.Name = "txtEntryPropMode";
            txtEntryPropMode.Visible = false;
            txtEntryPropMode.KeyPress += txtEntryPropMode_KeyPress;
            txtEntryPrefix.Name = "txtEntryPrefix";
            txtEntryPrefix.Visible = false;
            txtEntryPrefix.KeyPress += txtEntryPrefix_KeyPress;
            txtEntryTimeOff.Name = "txtEntryTimeOff";
            txtEntryTimeOff.Visible = false;
            txtEntryTimeOff.KeyPress += txtEntryTimeOff_KeyPress;
            txtEntryState.Name = "txtEntryState";
            txtEntryState.Visible = false;
            txtEntryState.KeyPress += txtEntryState_KeyPress;
            txtEntryState.TextChanged += txtEntryState_TextChanged;
            txtEntry1010.Name = "txtEntry1010";
            txtEntry1010.Visible = false;
            txtEntry1010.KeyPress += txtEntry1010_KeyPress;
            txtEntry1010.TextChanged += txtEntry1010_TextChanged;
            txtEntrySpcNum.Name = "txtEntrySpcNum";
            txtEntrySpcNum.Visible = false;
            txtEntrySpcNum.KeyPress += txtEntrySpcNum_KeyPress;
            txtEntrySpcNum.TextChanged += txtEntrySpcNum_TextChanged;
            txtEntrySPC.Name = "txtEntrySPC";
            txtEntrySPC.Visible = false;
            txtEntrySPC.KeyPress += txtEntrySPC_KeyPress;
            txtEntrySerialNoR.Name = "txtEntrySerialNoR";
            txtEntrySerialNoR.Visible = false;
            txtEntrySerialNoR.KeyPress += txtEntrySerialNoR_KeyPress;
            fileTimer.Interval = 60000;
            fileTimer.Tick += fileTimer_Tick;
            tmrSecond.Enabled = true;
            tmrSecond.Interval = 1000;
            tmrSecond.Tick += tmrSecond_Tick;
            tmrMinute.Enabled = true;
            tmrMinute.Interval = 60000;
            tmrMinute.Tick += tmrMinute_Tick;
            tmrOnStartAfterLoad.Interval = 100;
            tmrOnStartAfterLoad.Tick += tmrOnStartAfterLoad_Tick;
            LooptimerDelay.Interval = 1000;
            LooptimerDelay.Tick += CWtimerDelay_Tick;
            tmrWinkeyStatus.Interval = 1000;
            tmrWinkeyStatus.Tick += tmrWinkeyStatus_Tick;
            tmrTCPCheckRequest.Interval = 10000;
            tmrTCPCheckRequest.Tick += tmrTCPCheckRequest_Tick;
            tmrTest.Interval = 1000;
            tmrTest.Tick += tmrTest_Tick;
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1904, 1014);
            Controls.AddRange(new Control[] {
            lblSmallDialogue,
            rtbSuperCP,
            progressBar1,
            lblNew,
            lblNew2,
            lvDXSpot,
            label8,
            label9,
            lblBand,
            lblMode,
            lblUserFrequency,
            lblSerialNext,
            lblDialogue,
            lblEntryCall,
            lblEntry2,
            lblEntry3,
            lblEntry4,
            lblEntry5,
            lblEntryDate,
            lblEntryTimeOn,
            txtEntryCall,
            txtEntryRSTR,
            txtEntryCQZone,
            txtEntryRSTS,
            txtEntryCountryWorked,
            txtEntryDate,
            txtEntryTimeOn,
            btnClear,
            btnSpotLast,
            lblFormBearing,
            lblFormMiles,
            lblFormContinent,
            label1,
            lblUrCall,
            lblUrClass,
            lblUrSec,
            label4,
            chkAnyPortionOfCall,
            lblPossibleDuplicates,
            lblRecentContacts,
            radioButtonLast20,
            radioButtonAl,
            checkBox1,
            btnFind,
            btnEdit,
            btnDelete,
            listView1,
            label3,
            lblTimeRegular,
            lblAMPM,
            label5,
            lblTimeUTC,
            label2,
            lblOperatingTime,
            btnOpTime,
            lblScore,
            label10,
            lblQSO1,
            lblScorePoints,
            lblQSO2,
            label11,
            lblQSO3,
            label12,
            lblQSO4,
            label6,
            label13,
            lblQSO20,
            label14,
            lblQSO60,
            labelSectionTop,
            label7,
            lblSecNM,
            lblSecNU,
            lblSecHI,
            lblSecCA,
            lblSecAK,
            lblSecWY,
            lblSecOR,
            lblSecNV,
            lblSecMT,
            lblSecWA,
            lblSecUT,
            lblSecID,
            lblSecAZ,
            lblSecWV,
            lblSecOH,
            lblSecMI,
            lblSecWI,
            lblSecIN,
            lblSecIL,
            lblSecSD,
            lblSecMO,
            lblSecMN,
            lblSecND,
            lblSecNE,
            lblSecKS,
            lblSecIA,
            lblSecCO,
            lblSecNS,
            lblSecYT,
            lblSecNB,
            lblSecQC,
            lblSecBC,
            lblSecNWT,
            lblSecPE,
            lblSecAB,
            lblSecMB,
            lblSecNL,
            lblSecON,
            lblSecSK,
            lblSecCT,
            label19,
            lblDXList,
            lbl160,
            lstCountryWorked160,
            lbl80,
            lstCountryWorked80,
            lbl40,
            lstCountryWorked40,
            lbl20,
            lstCountryWorked20,
            lbl15,
            lstCountryWorked15,
            lbl10,
            lstCountryWorked10,
            labelSectionBottom,
            label15,
            label16,
            label17,
            label18,
            txtEntryClass,
            txtEntrySection,
            txtEntryAge,
            txtEntryARCI,
            txtEntryBand,
            txtEntryCategory,
            txtEntryCheck,
            txtEntryComments,
            txtEntryContinent,
            txtEntryCountyR,
            txtEntryOther1,
            txtEntryNameR,
            txtEntryMode,
            txtEntryLightHouse,
            txtEntryITUz,
            txtEntryIOTA,
            txtEntryIARUzone,
            txtEntryGrid,
            txtEntryFrequency,
            txtEntryFists,
            txtEntryPrecedence,
            txtEntryPower,
            txtEntryPoints,
            txtEntryOther8,
            txtEntryOther7,
            txtEntryOther6,
            txtEntryOther5,
            txtEntryOther4,
            txtEntryOther3,
            txtEntryOther2,
            txtEntrySatName,
            txtEntryQTHGroup,
            txtEntryQSLS,
            txtEntryQSLR,
            txtEntryQSLConfByS,
            txtEntryQSLConfByR,
            txtEntryPropMode,
            txtEntryPrefix,
            txtEntryTimeOff,
            txtEntryState,
            txtEntry1010,
            txtEntrySpcNum,
            txtEntrySPC,
            txtEntrySerialNoR,
            menuStrip1});
            Font = new Font("Microsoft Sans Serif", 9.75F);
            KeyPreview = true;
            Location = new Point(0, 0);
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            StartPosition = FormStartPosition.Manual;
            Text = "CQ WW DX Contest Log";
            FormClosed += Form1_FormClosed;
            KeyDown += Form1_KeyDown;
            KeyPress += Form1_KeyPress;
            Load += Form1_Load;
            MouseMove += Form1_MouseMove;
            Move += Form1_Move;
            Resize += Form1_Resize;
            ResizeBegin += Form1_ResizeBegin;
            ResizeEnd += Form1_ResizeEnd;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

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
                    string callAndSpace = txtEntryCall.Text + " ";
                    if (lblPossibleDuplicates.Text.IndexOf(callAndSpace) > -1 && txtEntryCall.Text.Length > 1)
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
                    int digit = 0;
                    bool secondIsDigit = int.TryParse(txtEntryCall.Text.Substring(1, 1), out digit);
                    bool thirdIsDigit = int.TryParse(txtEntryCall.Text.Substring(2, 1), out digit);
                    if (secondIsDigit == false && thirdIsDigit == false)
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
            FormFunctions.SetTextToControl(this, lblDXList, "NA DX " + Variables.currentBand + " - " + Controls.Find("lstCountryWorked" + Variables.currentBand, true).OfType<ListBox>().Sum(l => l.Items.Count).ToString(), 0, true);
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

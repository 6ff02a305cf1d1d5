using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.archiveLogToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.mnuImportAdif = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.writeCabrilloFileToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.mnuExportADIF = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.copyListedItemsToClipboardToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripSeparator();
            this.endToolStripMenuItem = new ToolStripMenuItem();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.transmitToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripSeparator();
            this.appearanceToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripSeparator();
            this.toolStripMenuItem9 = new ToolStripSeparator();
            this.dXSpottingToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem10 = new ToolStripSeparator();
            this.voiceNavigationToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem11 = new ToolStripSeparator();
            this.listPreviousContactsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem12 = new ToolStripSeparator();
            this.postContestModeToolStripMenuItem = new ToolStripMenuItem();
            this.mnuShowRigInterface = new ToolStripMenuItem();
            this.cWSetupToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.phoneSetupToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.digitalSetupToolStripMenuItem = new ToolStripMenuItem();
            this.formSizeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem14 = new ToolStripSeparator();
            this.colorsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem15 = new ToolStripSeparator();
            this.configureToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem16 = new ToolStripSeparator();
            this.viewSpectrumMapToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem13 = new ToolStripSeparator();
            this.mnuShowFormNetwork = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.setupToolStripMenuItem = new ToolStripMenuItem();
            this.bandToolStripMenuItem = new ToolStripMenuItem();
            this.mnuBand160 = new ToolStripMenuItem();
            this.mnuBand80 = new ToolStripMenuItem();
            this.mnuBand60 = new ToolStripMenuItem();
            this.mnuBand40 = new ToolStripMenuItem();
            this.mnuBand30 = new ToolStripMenuItem();
            this.mnuBand20 = new ToolStripMenuItem();
            this.mnuBand17 = new ToolStripMenuItem();
            this.mnuBand15 = new ToolStripMenuItem();
            this.mnuBand12 = new ToolStripMenuItem();
            this.mnuBand10 = new ToolStripMenuItem();
            this.modeToolStripMenuItem = new ToolStripMenuItem();
            this.mnuModeCW = new ToolStripMenuItem();
            this.mnuModePH = new ToolStripMenuItem();
            this.mnuModeDIG = new ToolStripMenuItem();
            this.recallToolStripMenuItem = new ToolStripMenuItem();
            this.OperatortoolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.mnuBand6 = new ToolStripMenuItem();
            this.mnuBand2 = new ToolStripMenuItem();
            this.mnuBand125 = new ToolStripMenuItem();
            this.mnuBand70 = new ToolStripMenuItem();
            this.mnuBand33 = new ToolStripMenuItem();
            this.mnuBand23 = new ToolStripMenuItem();
            this.mnuBand13 = new ToolStripMenuItem();
            this.mnuBand9 = new ToolStripMenuItem();
            this.mnuBand6cm = new ToolStripMenuItem();
            this.mnuBand3 = new ToolStripMenuItem();
            this.mnuBandSat = new ToolStripMenuItem();
            this.mnuBandOther = new ToolStripMenuItem();
            this.changeQTHToolStripMenuItem = new ToolStripMenuItem();
            this.listView1 = new ListView();
            this.lblDialogue = new Label();
            this.txtEntryCall = new TextBox();
            this.txtEntryClass = new TextBox();
            this.txtEntrySection = new TextBox();
            this.lblEntryCall = new Label();
            this.lblEntry3 = new Label();
            this.lblEntry2 = new Label();
            this.lblPossibleDuplicates = new Label();
            this.lblSmallDialogue = new Label();
            this.mnuBackupOptionsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.allowDuplicatesToolStripMenuItem = new ToolStripMenuItem();
            this.txtEntryAge = new TextBox();
            this.txtEntryARCI = new TextBox();
            this.txtEntryBand = new TextBox();
            this.txtEntryCategory = new TextBox();
            this.txtEntryCheck = new TextBox();
            this.txtEntryComments = new TextBox();
            this.txtEntryContinent = new TextBox();
            this.txtEntryCountryWorked = new TextBox();
            this.txtEntryCountyR = new TextBox();
            this.txtEntryCQZone = new TextBox();
            this.txtEntryOther1 = new TextBox();
            this.txtEntryNameR = new TextBox();
            this.txtEntryMode = new TextBox();
            this.txtEntryLightHouse = new TextBox();
            this.txtEntryITUz = new TextBox();
            this.txtEntryIOTA = new TextBox();
            this.txtEntryIARUzone = new TextBox();
            this.txtEntryGrid = new TextBox();
            this.txtEntryFrequency = new TextBox();
            this.txtEntryFists = new TextBox();
            this.txtEntryPrecedence = new TextBox();
            this.txtEntryPower = new TextBox();
            this.txtEntryPoints = new TextBox();
            this.txtEntryOther8 = new TextBox();
            this.txtEntryOther7 = new TextBox();
            this.txtEntryOther6 = new TextBox();
            this.txtEntryOther5 = new TextBox();
            this.txtEntryOther4 = new TextBox();
            this.txtEntryOther3 = new TextBox();
            this.txtEntryOther2 = new TextBox();
            this.txtEntrySatName = new TextBox();
            this.txtEntryRSTS = new TextBox();
            this.txtEntryRSTR = new TextBox();
            this.txtEntryQTHGroup = new TextBox();
            this.txtEntryQSLS = new TextBox();
            this.txtEntryQSLR = new TextBox();
            this.txtEntryQSLConfByS = new TextBox();
            this.txtEntryQSLConfByR = new TextBox();
            this.txtEntryPropMode = new TextBox();
            this.txtEntryPrefix = new TextBox();
            this.txtEntryTimeOff = new TextBox();
            this.txtEntryTimeOn = new TextBox();
            this.txtEntryState = new TextBox();
            this.txtEntry1010 = new TextBox();
            this.txtEntrySpcNum = new TextBox();
            this.txtEntrySPC = new TextBox();
            this.txtEntrySerialNoR = new TextBox();
            this.mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.mnuStartANewContestWithANewDatabaseFileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.fileTimer = new System.Windows.Forms.Timer(this.components);
            this.mnuRemoveDuplicates = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.mnuDownloadCountryFiles = new ToolStripMenuItem();
            this.showFileLocationsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.lblRecentContacts = new Label();
            this.lblScore = new Label();
            this.radioButtonAl = new RadioButton();
            this.radioButtonLast20 = new RadioButton();
            this.lblBand = new Label();
            this.lblMode = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.chkAnyPortionOfCall = new CheckBox();
            this.lblTimeRegular = new Label();
            this.lblTimeUTC = new Label();
            this.label5 = new Label();
            this.lblAMPM = new Label();
            this.tmrSecond = new System.Windows.Forms.Timer(this.components);
            this.lblUrCall = new Label();
            this.lblUrClass = new Label();
            this.lblUrSec = new Label();
            this.labelSectionBottom = new Label();
            this.labelSectionTop = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.lblQSO2 = new Label();
            this.lblQSO1 = new Label();
            this.lblQSO3 = new Label();
            this.lblQSO4 = new Label();
            this.lblQSO20 = new Label();
            this.lblQSO60 = new Label();
            this.lblScorePoints = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.lbl160 = new Label();
            this.lbl80 = new Label();
            this.lbl40 = new Label();
            this.lbl20 = new Label();
            this.lbl15 = new Label();
            this.lblSecNM = new Label();
            this.lblSecNU = new Label();
            this.lblSecHI = new Label();
            this.lblSecCA = new Label();
            this.lblSecAK = new Label();
            this.lblSecWY = new Label();
            this.lblSecOR = new Label();
            this.lblSecNV = new Label();
            this.lblSecMT = new Label();
            this.lblSecWA = new Label();
            this.lblSecUT = new Label();
            this.lblSecID = new Label();
            this.lblSecAZ = new Label();
            this.lblSecWV = new Label();
            this.lblSecOH = new Label();
            this.lblSecMI = new Label();
            this.lblSecWI = new Label();
            this.lblSecIN = new Label();
            this.lblSecIL = new Label();
            this.lblSecSD = new Label();
            this.lblSecMO = new Label();
            this.lblSecMN = new Label();
            this.lblSecND = new Label();
            this.lblSecNE = new Label();
            this.lblSecKS = new Label();
            this.lblSecIA = new Label();
            this.lblSecCO = new Label();
            this.lblSecNS = new Label();
            this.lblSecYT = new Label();
            this.lblSecNB = new Label();
            this.lblSecQC = new Label();
            this.lblSecBC = new Label();
            this.lblSecNWT = new Label();
            this.lblSecPE = new Label();
            this.lblSecAB = new Label();
            this.lblSecMB = new Label();
            this.lblSecNL = new Label();
            this.lblSecON = new Label();
            this.lblSecSK = new Label();
            this.tmrMinute = new System.Windows.Forms.Timer(this.components);
            this.checkBox1 = new CheckBox();
            this.btnFind = new Button();
            this.progressBar1 = new ProgressBar();
            this.tmrOnStartAfterLoad = new System.Windows.Forms.Timer(this.components);
            this.lvDXSpot = new ListView();
            this.LooptimerDelay = new System.Windows.Forms.Timer(this.components);
            this.txtEntryDate = new TextBox();
            this.lblEntryDate = new Label();
            this.lblEntryTimeOn = new Label();
            this.toolStripMenuItem17 = new ToolStripSeparator();
            this.refreshRateToolStripMenuItem = new ToolStripMenuItem();
            this.resetCounterToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem18 = new ToolStripSeparator();
            this.sortLogOnDateToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem19 = new ToolStripSeparator();
            this.tmrTest = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.fillFieldsWhenTabbingFromCallToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem20 = new ToolStripSeparator();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.statisticsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem22 = new ToolStripSeparator();
            this.graphToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem23 = new ToolStripSeparator();
            this.mapToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem24 = new ToolStripSeparator();
            this.frequencyPrivilegesToolStripMenuItem = new ToolStripMenuItem();
            this.lblFormBearing = new Label();
            this.lblFormMiles = new Label();
            this.lblFormContinent = new Label();
            this.toolStripMenuItem25 = new ToolStripSeparator();
            this.countryListToolStripMenuItem = new ToolStripMenuItem();
            this.lblUserFrequency = new Label();
            this.toolStripMenuItem21 = new ToolStripSeparator();
            this.registerToolStripMenuItem = new ToolStripMenuItem();
            this.lblOperatingTime = new Label();
            this.btnOpTime = new Button();
            this.veiwOnlineHelpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem26 = new ToolStripSeparator();
            this.rSTDefaultsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem27 = new ToolStripSeparator();
            this.cWToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem28 = new ToolStripSeparator();
            this.phoneToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem29 = new ToolStripSeparator();
            this.digitalToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem30 = new ToolStripSeparator();
            this.leapOverRSTFieldToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem31 = new ToolStripSeparator();
            this.recordRSTToolStripMenuItem = new ToolStripMenuItem();
            this.lblSerialNext = new Label();
            this.lblEntry5 = new Label();
            this.lblEntry4 = new Label();
            this.lblDXList = new Label();
            this.lblNew = new Label();
            this.lblSecCT = new Label();
            this.label3 = new Label();
            this.btnClear = new Button();
            this.tmrWinkeyStatus = new System.Windows.Forms.Timer(this.components);
            this.lstCountryWorked160 = new ListBox();
            this.label6 = new Label();
            this.lbl10 = new Label();
            this.lstCountryWorked80 = new ListBox();
            this.lstCountryWorked40 = new ListBox();
            this.lstCountryWorked20 = new ListBox();
            this.lstCountryWorked15 = new ListBox();
            this.lstCountryWorked10 = new ListBox();
            this.label7 = new Label();
            this.label19 = new Label();
            this.lblNew2 = new Label();
            this.tmrTCPCheckRequest = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenuItem32 = new ToolStripSeparator();
            this.donateToolStripMenuItem = new ToolStripMenuItem();
            this.webUploadContestStatusToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem33 = new ToolStripSeparator();
            this.qSOsHrRateThisPCOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem34 = new ToolStripSeparator();
            this.rtbSuperCP = new RichTextBox();
            this.superCheckPartialToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem36 = new ToolStripSeparator();
            this.toolStripMenuItem35 = new ToolStripSeparator();
            this.resetColumnsToDefaultToolStripMenuItem = new ToolStripMenuItem();
            this.widthsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem37 = new ToolStripSeparator();
            this.orderToolStripMenuItem = new ToolStripMenuItem();
            this.btnSpotLast = new Button();
            this.toolStripMenuItem38 = new ToolStripSeparator();
            this.preContestChecklistToolStripMenuItem = new ToolStripMenuItem();
            this.applicationProgramInterfaceAPIToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem39 = new ToolStripSeparator();
            this.transferViaAPIToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem40 = new ToolStripSeparator();
            this.toolStripMenuItem41 = new ToolStripSeparator();
            this.dXSpotsSummaryGraphToolStripMenuItem = new ToolStripMenuItem();
            this.historyFileToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem42 = new ToolStripSeparator();
            this.n3FJPHTMLFormattedToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem43 = new ToolStripSeparator();
            this.otherOnlineScoreSitesToolStripMenuItem = new ToolStripMenuItem();
            this.spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem44 = new ToolStripSeparator();
            this.jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem45 = new ToolStripSeparator();
            this.bandMapToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem46 = new ToolStripSeparator();
            this.largeDXSpotsFormToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem47 = new ToolStripSeparator();
            this.shortcutListToolStripMenuItem = new ToolStripMenuItem();
            this.resetColorsToLightThemeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem49 = new ToolStripSeparator();
            this.resetColorsToDarkThemeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem48 = new ToolStripSeparator();
            this.grayLineMapToolStripMenuItem = new ToolStripMenuItem();
            this.askJulietChatbotToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem51 = new ToolStripSeparator();
            this.toolStripMenuItem50 = new ToolStripSeparator();
            this.thirdPartyAcknowledgementsToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.bandToolStripMenuItem,
            this.modeToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.recallToolStripMenuItem,
            this.OperatortoolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1904, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator8,
            this.openToolStripMenuItem,
            this.toolStripMenuItem1,
            this.archiveLogToolStripMenuItem,
            this.toolStripMenuItem2,
            this.mnuImportAdif,
            this.toolStripMenuItem3,
            this.writeCabrilloFileToolStripMenuItem,
            this.toolStripMenuItem4,
            this.mnuExportADIF,
            this.toolStripMenuItem5,
            this.copyListedItemsToClipboardToolStripMenuItem,
            this.toolStripMenuItem6,
            this.mnuDownloadCountryFiles,
            this.toolStripSeparator10,
            this.endToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.changeQTHToolStripMenuItem,
            this.toolStripSeparator2,
            this.mnuShowRigInterface,
            this.toolStripMenuItem7,
            this.transmitToolStripMenuItem,
            this.toolStripMenuItem9,
            this.dXSpottingToolStripMenuItem,
            this.toolStripMenuItem13,
            this.mnuShowFormNetwork,
            this.toolStripMenuItem10,
            this.appearanceToolStripMenuItem,
            this.toolStripMenuItem8,
            this.rSTDefaultsToolStripMenuItem,
            this.toolStripMenuItem29,
            this.leapOverRSTFieldToolStripMenuItem,
            this.toolStripMenuItem30,
            this.recordRSTToolStripMenuItem,
            this.toolStripMenuItem31,
            this.listPreviousContactsToolStripMenuItem,
            this.toolStripMenuItem11,
            this.fillFieldsWhenTabbingFromCallToolStripMenuItem,
            this.toolStripMenuItem20,
            this.voiceNavigationToolStripMenuItem,
            this.toolStripMenuItem12,
            this.postContestModeToolStripMenuItem,
            this.toolStripSeparator5,
            this.allowDuplicatesToolStripMenuItem,
            this.toolStripSeparator6,
            this.mnuRemoveDuplicates,
            this.toolStripSeparator9,
            this.sortLogOnDateToolStripMenuItem,
            this.toolStripMenuItem19,
            this.refreshRateToolStripMenuItem,
            this.toolStripMenuItem17,
            this.resetCounterToolStripMenuItem,
            this.toolStripMenuItem18,
            this.mnuBackupOptionsToolStripMenuItem,
            this.toolStripMenuItem26,
            this.showFileLocationsToolStripMenuItem,
            this.toolStripSeparator11,
            this.superCheckPartialToolStripMenuItem,
            this.toolStripMenuItem36,
            this.historyFileToolStripMenuItem,
            this.toolStripMenuItem35,
            this.applicationProgramInterfaceAPIToolStripMenuItem,
            this.toolStripMenuItem39,
            this.transferViaAPIToolStripMenuItem,
            this.toolStripMenuItem40,
            this.webUploadContestStatusToolStripMenuItem,
            this.toolStripMenuItem33,
            this.qSOsHrRateThisPCOnlyToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.bandToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuBand160,
            this.mnuBand80,
            this.mnuBand60,
            this.mnuBand40,
            this.mnuBand30,
            this.mnuBand20,
            this.mnuBand17,
            this.mnuBand15,
            this.mnuBand12,
            this.mnuBand10,
            this.mnuBand6,
            this.mnuBand2,
            this.mnuBand125,
            this.mnuBand70,
            this.mnuBand33,
            this.mnuBand23,
            this.mnuBand13,
            this.mnuBand9,
            this.mnuBand6cm,
            this.mnuBand3,
            this.mnuBandSat,
            this.mnuBandOther});
            this.bandToolStripMenuItem.Name = "bandToolStripMenuItem";
            this.bandToolStripMenuItem.Text = "&Band";
            this.modeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuModeCW,
            this.mnuModePH,
            this.mnuModeDIG});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            this.modeToolStripMenuItem.Text = "&Mode";
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.statisticsToolStripMenuItem,
            this.toolStripMenuItem22,
            this.graphToolStripMenuItem1,
            this.toolStripMenuItem23,
            this.mapToolStripMenuItem1,
            this.toolStripMenuItem24,
            this.frequencyPrivilegesToolStripMenuItem,
            this.toolStripMenuItem25,
            this.countryListToolStripMenuItem,
            this.toolStripMenuItem45,
            this.bandMapToolStripMenuItem,
            this.viewSpectrumMapToolStripMenuItem,
            this.toolStripMenuItem46,
            this.largeDXSpotsFormToolStripMenuItem,
            this.toolStripMenuItem41,
            this.dXSpotsSummaryGraphToolStripMenuItem,
            this.toolStripMenuItem42,
            this.grayLineMapToolStripMenuItem,
            this.toolStripMenuItem47,
            this.shortcutListToolStripMenuItem,
            this.toolStripMenuItem51,
            this.askJulietChatbotToolStripMenuItem,
            this.toolStripMenuItem50,
            this.thirdPartyAcknowledgementsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            this.recallToolStripMenuItem.Name = "recallToolStripMenuItem";
            this.recallToolStripMenuItem.Text = "&Recall";
            this.recallToolStripMenuItem.Visible = false;
            this.OperatortoolStripMenuItem.Name = "OperatortoolStripMenuItem";
            this.OperatortoolStripMenuItem.Text = "&Operator";
            this.OperatortoolStripMenuItem.Visible = false;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.veiwOnlineHelpToolStripMenuItem,
            this.toolStripMenuItem38,
            this.preContestChecklistToolStripMenuItem,
            this.toolStripMenuItem21,
            this.registerToolStripMenuItem,
            this.toolStripMenuItem32,
            this.donateToolStripMenuItem,
            this.toolStripMenuItem34,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            this.newToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem,
            this.toolStripSeparator7,
            this.mnuStartANewContestWithANewDatabaseFileToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open a Different Log File";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            this.archiveLogToolStripMenuItem.Name = "archiveLogToolStripMenuItem";
            this.archiveLogToolStripMenuItem.Text = "&Archive Log File";
            this.archiveLogToolStripMenuItem.Click += new System.EventHandler(this.archiveLogToolStripMenuItem_Click);
            this.mnuImportAdif.Name = "mnuImportAdif";
            this.mnuImportAdif.Text = "&Import ADIF";
            this.mnuImportAdif.Click += new System.EventHandler(this.mnuImportAdif_Click);
            this.writeCabrilloFileToolStripMenuItem.Name = "writeCabrilloFileToolStripMenuItem";
            this.writeCabrilloFileToolStripMenuItem.Text = "&Write Cabrillo File (Contest Submittal)";
            this.writeCabrilloFileToolStripMenuItem.Click += new System.EventHandler(this.writeCabrilloFileToolStripMenuItem_Click);
            this.mnuExportADIF.Name = "mnuExportADIF";
            this.mnuExportADIF.Text = "&Export ADIF";
            this.mnuExportADIF.Click += new System.EventHandler(this.mnuExportADIF_Click);
            this.copyListedItemsToClipboardToolStripMenuItem.Name = "copyListedItemsToClipboardToolStripMenuItem";
            this.copyListedItemsToClipboardToolStripMenuItem.Text = "&Copy Listed Items to Clipboard";
            this.copyListedItemsToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyListedItemsToClipboardToolStripMenuItem_Click);
            this.mnuDownloadCountryFiles.Name = "mnuDownloadCountryFiles";
            this.mnuDownloadCountryFiles.Text = "&Download Country Files";
            this.mnuDownloadCountryFiles.Click += new System.EventHandler(this.mnuDownloadCountryFiles_Click);
            this.endToolStripMenuItem.Name = "endToolStripMenuItem";
            this.endToolStripMenuItem.Text = "E&nd";
            this.endToolStripMenuItem.Click += new System.EventHandler(this.endToolStripMenuItem_Click);
            this.mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Name = "mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem";
            this.mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File";
            this.mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Click += new System.EventHandler(this.mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem_Click);
            this.mnuStartANewContestWithANewDatabaseFileToolStripMenuItem.Name = "mnuStartANewContestWithANewDatabaseFileToolStripMenuItem";
            this.mnuStartANewContestWithANewDatabaseFileToolStripMenuItem.Text = "Start a New Contest with a &New Database File";
            this.mnuStartANewContestWithANewDatabaseFileToolStripMenuItem.Click += new System.EventHandler(this.mnuStartANewContestWithANewDatabaseFileToolStripMenuItem_Click);
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Text = "&Setup (Call, Zone, Category)";
            this.setupToolStripMenuItem.Click += new System.EventHandler(this.setupToolStripMenuItem_Click);
            this.changeQTHToolStripMenuItem.Name = "changeQTHToolStripMenuItem";
            this.changeQTHToolStripMenuItem.Text = "Change &QTH";
            this.changeQTHToolStripMenuItem.Visible = false;
            this.mnuShowRigInterface.Name = "mnuShowRigInterface";
            this.mnuShowRigInterface.Text = "&Rig Interface";
            this.mnuShowRigInterface.Click += new System.EventHandler(this.mnuShowRigInterface_Click);
            this.transmitToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.cWSetupToolStripMenuItem,
            this.toolStripSeparator3,
            this.phoneSetupToolStripMenuItem,
            this.toolStripSeparator4,
            this.digitalSetupToolStripMenuItem});
            this.transmitToolStripMenuItem.Name = "transmitToolStripMenuItem";
            this.transmitToolStripMenuItem.Text = "&Transmit";
            this.dXSpottingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.configureToolStripMenuItem,
            this.toolStripMenuItem16,
            this.spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem,
            this.toolStripMenuItem44,
            this.jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem});
            this.dXSpottingToolStripMenuItem.Name = "dXSpottingToolStripMenuItem";
            this.dXSpottingToolStripMenuItem.Text = "&DX Spotting";
            this.dXSpottingToolStripMenuItem.Click += new System.EventHandler(this.dXSpottingToolStripMenuItem_Click);
            this.mnuShowFormNetwork.Name = "mnuShowFormNetwork";
            this.mnuShowFormNetwork.Text = "Net&work";
            this.mnuShowFormNetwork.Click += new System.EventHandler(this.mnuShowFormNetwork_Click);
            this.appearanceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.formSizeToolStripMenuItem,
            this.toolStripMenuItem14,
            this.colorsToolStripMenuItem,
            this.toolStripMenuItem15,
            this.resetColorsToLightThemeToolStripMenuItem,
            this.toolStripMenuItem49,
            this.resetColorsToDarkThemeToolStripMenuItem,
            this.toolStripMenuItem48,
            this.resetColumnsToDefaultToolStripMenuItem});
            this.appearanceToolStripMenuItem.Name = "appearanceToolStripMenuItem";
            this.appearanceToolStripMenuItem.Text = "&Appearance";
            this.rSTDefaultsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.cWToolStripMenuItem,
            this.toolStripMenuItem27,
            this.phoneToolStripMenuItem,
            this.toolStripMenuItem28,
            this.digitalToolStripMenuItem});
            this.rSTDefaultsToolStripMenuItem.Name = "rSTDefaultsToolStripMenuItem";
            this.rSTDefaultsToolStripMenuItem.Text = "RST De&faults";
            this.leapOverRSTFieldToolStripMenuItem.Name = "leapOverRSTFieldToolStripMenuItem";
            this.leapOverRSTFieldToolStripMenuItem.Text = "&Leap Over RST Fields";
            this.leapOverRSTFieldToolStripMenuItem.Click += new System.EventHandler(this.leapOverRSTFieldToolStripMenuItem_Click);
            this.recordRSTToolStripMenuItem.Name = "recordRSTToolStripMenuItem";
            this.recordRSTToolStripMenuItem.Text = "Record RS&T";
            this.recordRSTToolStripMenuItem.Click += new System.EventHandler(this.recordRSTToolStripMenuItem_Click);
            this.listPreviousContactsToolStripMenuItem.Name = "listPreviousContactsToolStripMenuItem";
            this.listPreviousContactsToolStripMenuItem.Text = "List &Previous Contacts on Tab from Call";
            this.listPreviousContactsToolStripMenuItem.Click += new System.EventHandler(this.listPreviousContactsToolStripMenuItem_Click);
            this.fillFieldsWhenTabbingFromCallToolStripMenuItem.Name = "fillFieldsWhenTabbingFromCallToolStripMenuItem";
            this.fillFieldsWhenTabbingFromCallToolStripMenuItem.Text = "F&ill Fields When Tabbing from Call";
            this.fillFieldsWhenTabbingFromCallToolStripMenuItem.Click += new System.EventHandler(this.fillFieldsWhenTabbingFromCallToolStripMenuItem_Click);
            this.voiceNavigationToolStripMenuItem.Name = "voiceNavigationToolStripMenuItem";
            this.voiceNavigationToolStripMenuItem.Text = "&Voice Navigation";
            this.voiceNavigationToolStripMenuItem.Click += new System.EventHandler(this.voiceNavigationToolStripMenuItem_Click);
            this.postContestModeToolStripMenuItem.Name = "postContestModeToolStripMenuItem";
            this.postContestModeToolStripMenuItem.Text = "Post Contest &Mode (Enter Date and Time)";
            this.postContestModeToolStripMenuItem.Click += new System.EventHandler(this.postContestModeToolStripMenuItem_Click);
            this.allowDuplicatesToolStripMenuItem.Name = "allowDuplicatesToolStripMenuItem";
            this.allowDuplicatesToolStripMenuItem.Text = "Allow D&uplicates";
            this.allowDuplicatesToolStripMenuItem.Click += new System.EventHandler(this.allowDuplicatesToolStripMenuItem_Click);
            this.mnuRemoveDuplicates.Name = "mnuRemoveDuplicates";
            this.mnuRemoveDuplicates.Text = "R&emove Duplicates";
            this.mnuRemoveDuplicates.Click += new System.EventHandler(this.mnuRemoveDuplicates_Click);
            this.sortLogOnDateToolStripMenuItem.Name = "sortLogOnDateToolStripMenuItem";
            this.sortLogOnDateToolStripMenuItem.Text = "Sort Log on Dat&e and Time";
            this.sortLogOnDateToolStripMenuItem.Click += new System.EventHandler(this.sortLogOnDateToolStripMenuItem_Click);
            this.refreshRateToolStripMenuItem.Name = "refreshRateToolStripMenuItem";
            this.refreshRateToolStripMenuItem.Text = "Refres&h Rate";
            this.refreshRateToolStripMenuItem.Click += new System.EventHandler(this.refreshRateToolStripMenuItem_Click);
            this.resetCounterToolStripMenuItem.Name = "resetCounterToolStripMenuItem";
            this.resetCounterToolStripMenuItem.Text = "Reset Cou&nter";
            this.resetCounterToolStripMenuItem.Click += new System.EventHandler(this.resetCounterToolStripMenuItem_Click);
            this.mnuBackupOptionsToolStripMenuItem.Name = "mnuBackupOptionsToolStripMenuItem";
            this.mnuBackupOptionsToolStripMenuItem.Text = "&Backup Options";
            this.mnuBackupOptionsToolStripMenuItem.Click += new System.EventHandler(this.mnuBackupOptionsToolStripMenuItem_Click);
            this.showFileLocationsToolStripMenuItem.Name = "showFileLocationsToolStripMenuItem";
            this.showFileLocationsToolStripMenuItem.Text = "Show File Loc&ations";
            this.showFileLocationsToolStripMenuItem.Click += new System.EventHandler(this.showFileLocationsToolStripMenuItem_Click);
            this.superCheckPartialToolStripMenuItem.Name = "superCheckPartialToolStripMenuItem";
            this.superCheckPartialToolStripMenuItem.Text = "Super Chec&k Partial";
            this.superCheckPartialToolStripMenuItem.Click += new System.EventHandler(this.superCheckPartialToolStripMenuItem_Click);
            this.historyFileToolStripMenuItem.Name = "historyFileToolStripMenuItem";
            this.historyFileToolStripMenuItem.Text = "Histor&y File";
            this.historyFileToolStripMenuItem.Click += new System.EventHandler(this.historyFileToolStripMenuItem_Click);
            this.applicationProgramInterfaceAPIToolStripMenuItem.Name = "applicationProgramInterfaceAPIToolStripMenuItem";
            this.applicationProgramInterfaceAPIToolStripMenuItem.Text = "Application Program &Interface (API)";
            this.applicationProgramInterfaceAPIToolStripMenuItem.Click += new System.EventHandler(this.applicationProgramInterfaceAPIToolStripMenuItem_Click);
            this.transferViaAPIToolStripMenuItem.Name = "transferViaAPIToolStripMenuItem";
            this.transferViaAPIToolStripMenuItem.Text = "Trans&fer Contacts via API";
            this.transferViaAPIToolStripMenuItem.Click += new System.EventHandler(this.transferViaAPIToolStripMenuItem_Click);
            this.webUploadContestStatusToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.n3FJPHTMLFormattedToolStripMenuItem,
            this.toolStripMenuItem43,
            this.otherOnlineScoreSitesToolStripMenuItem});
            this.webUploadContestStatusToolStripMenuItem.Name = "webUploadContestStatusToolStripMenuItem";
            this.webUploadContestStatusToolStripMenuItem.Text = "&Web Upload Contest Status";
            this.webUploadContestStatusToolStripMenuItem.Click += new System.EventHandler(this.webUploadContestStatusToolStripMenuItem_Click);
            this.qSOsHrRateThisPCOnlyToolStripMenuItem.Name = "qSOsHrRateThisPCOnlyToolStripMenuItem";
            this.qSOsHrRateThisPCOnlyToolStripMenuItem.Text = "&QSOs/Hr Rate This PC Only";
            this.qSOsHrRateThisPCOnlyToolStripMenuItem.Click += new System.EventHandler(this.qSOsHrRateThisPCOnlyToolStripMenuItem_Click);
            this.cWSetupToolStripMenuItem.Name = "cWSetupToolStripMenuItem";
            this.cWSetupToolStripMenuItem.Text = "&CW Setup";
            this.cWSetupToolStripMenuItem.Click += new System.EventHandler(this.cWSetupToolStripMenuItem_Click);
            this.phoneSetupToolStripMenuItem.Name = "phoneSetupToolStripMenuItem";
            this.phoneSetupToolStripMenuItem.Text = "&Phone Setup";
            this.phoneSetupToolStripMenuItem.Click += new System.EventHandler(this.phoneSetupToolStripMenuItem_Click);
            this.digitalSetupToolStripMenuItem.Name = "digitalSetupToolStripMenuItem";
            this.digitalSetupToolStripMenuItem.Text = "&Digital Setup";
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Text = "&Configure";
            this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
            this.spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Name = "spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem";
            this.spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Text = "&Spot Stations on Entry (Disable When Running a Frequency)";
            this.spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Click += new System.EventHandler(this.spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click);
            this.jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Name = "jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem";
            this.jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Text = "&Jump to Next Spot on Entry (Disable When Running a Frequency)";
            this.jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Click += new System.EventHandler(this.jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click);
            this.formSizeToolStripMenuItem.Name = "formSizeToolStripMenuItem";
            this.formSizeToolStripMenuItem.Text = "Form &Size";
            this.formSizeToolStripMenuItem.Click += new System.EventHandler(this.formSizeToolStripMenuItem_Click);
            this.colorsToolStripMenuItem.Name = "colorsToolStripMenuItem";
            this.colorsToolStripMenuItem.Text = "C&olors and Fonts";
            this.colorsToolStripMenuItem.Click += new System.EventHandler(this.colorsToolStripMenuItem_Click);
            this.resetColorsToLightThemeToolStripMenuItem.Name = "resetColorsToLightThemeToolStripMenuItem";
            this.resetColorsToLightThemeToolStripMenuItem.Text = "Reset Colors to &Light Theme";
            this.resetColorsToLightThemeToolStripMenuItem.Click += new System.EventHandler(this.resetColorsToLightThemeToolStripMenuItem_Click);
            this.resetColorsToDarkThemeToolStripMenuItem.Name = "resetColorsToDarkThemeToolStripMenuItem";
            this.resetColorsToDarkThemeToolStripMenuItem.Text = "Reset Colors to &Dark Theme";
            this.resetColorsToDarkThemeToolStripMenuItem.Click += new System.EventHandler(this.resetColorsToDarkThemeToolStripMenuItem_Click);
            this.resetColumnsToDefaultToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.widthsToolStripMenuItem,
            this.toolStripMenuItem37,
            this.orderToolStripMenuItem});
            this.resetColumnsToDefaultToolStripMenuItem.Name = "resetColumnsToDefaultToolStripMenuItem";
            this.resetColumnsToDefaultToolStripMenuItem.Text = "Reset &Columns to Default";
            this.widthsToolStripMenuItem.Name = "widthsToolStripMenuItem";
            this.widthsToolStripMenuItem.Text = "&Widths";
            this.widthsToolStripMenuItem.Click += new System.EventHandler(this.widthsToolStripMenuItem_Click);
            this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
            this.orderToolStripMenuItem.Text = "&Order";
            this.orderToolStripMenuItem.Click += new System.EventHandler(this.orderToolStripMenuItem_Click);
            this.cWToolStripMenuItem.Name = "cWToolStripMenuItem";
            this.cWToolStripMenuItem.Text = "&CW";
            this.cWToolStripMenuItem.Click += new System.EventHandler(this.cWToolStripMenuItem_Click);
            this.phoneToolStripMenuItem.Name = "phoneToolStripMenuItem";
            this.phoneToolStripMenuItem.Text = "&Phone";
            this.phoneToolStripMenuItem.Click += new System.EventHandler(this.phoneToolStripMenuItem_Click);
            this.digitalToolStripMenuItem.Name = "digitalToolStripMenuItem";
            this.digitalToolStripMenuItem.Text = "&Digital";
            this.digitalToolStripMenuItem.Click += new System.EventHandler(this.digitalToolStripMenuItem_Click);
            this.n3FJPHTMLFormattedToolStripMenuItem.Name = "n3FJPHTMLFormattedToolStripMenuItem";
            this.n3FJPHTMLFormattedToolStripMenuItem.Text = "&HTML Formatted";
            this.n3FJPHTMLFormattedToolStripMenuItem.Click += new System.EventHandler(this.n3FJPHTMLFormattedToolStripMenuItem_Click);
            this.otherOnlineScoreSitesToolStripMenuItem.Name = "otherOnlineScoreSitesToolStripMenuItem";
            this.otherOnlineScoreSitesToolStripMenuItem.Text = "&Other Online Score Sites";
            this.otherOnlineScoreSitesToolStripMenuItem.Click += new System.EventHandler(this.otherOnlineScoreSitesToolStripMenuItem_Click);
            this.mnuBand160.Name = "mnuBand160";
            this.mnuBand160.Text = "&160";
            this.mnuBand160.Click += new System.EventHandler(this.mnuBand160_Click);
            this.mnuBand80.Name = "mnuBand80";
            this.mnuBand80.Text = "&80";
            this.mnuBand80.Click += new System.EventHandler(this.mnuBand80_Click);
            this.mnuBand60.Name = "mnuBand60";
            this.mnuBand60.Text = "60";
            this.mnuBand60.Click += new System.EventHandler(this.mnuBand60_Click);
            this.mnuBand40.Name = "mnuBand40";
            this.mnuBand40.Text = "&40";
            this.mnuBand40.Click += new System.EventHandler(this.mnuBand40_Click);
            this.mnuBand30.Name = "mnuBand30";
            this.mnuBand30.Text = "30";
            this.mnuBand30.Click += new System.EventHandler(this.mnuBand30_Click);
            this.mnuBand20.Name = "mnuBand20";
            this.mnuBand20.Text = "&20";
            this.mnuBand20.Click += new System.EventHandler(this.mnuBand20_Click);
            this.mnuBand17.Name = "mnuBand17";
            this.mnuBand17.Text = "17";
            this.mnuBand17.Click += new System.EventHandler(this.mnuBand17_Click);
            this.mnuBand15.Name = "mnuBand15";
            this.mnuBand15.Text = "1&5";
            this.mnuBand15.Click += new System.EventHandler(this.mnuBand15_Click);
            this.mnuBand12.Name = "mnuBand12";
            this.mnuBand12.Text = "12";
            this.mnuBand12.Click += new System.EventHandler(this.mnuBand12_Click);
            this.mnuBand10.Name = "mnuBand10";
            this.mnuBand10.Text = "1&0";
            this.mnuBand10.Click += new System.EventHandler(this.mnuBand10_Click);
            this.mnuBand6.Name = "mnuBand6";
            this.mnuBand6.Text = "&6";
            this.mnuBand6.Click += new System.EventHandler(this.mnuBand6_Click);
            this.mnuBand2.Name = "mnuBand2";
            this.mnuBand2.Text = "&2";
            this.mnuBand2.Click += new System.EventHandler(this.mnuBand2_Click);
            this.mnuBand125.Name = "mnuBand125";
            this.mnuBand125.Text = "1.25";
            this.mnuBand125.Click += new System.EventHandler(this.mnuBand125_Click);
            this.mnuBand70.Name = "mnuBand70";
            this.mnuBand70.Text = "70 cm";
            this.mnuBand70.Click += new System.EventHandler(this.mnuBand70_Click);
            this.mnuBand33.Name = "mnuBand33";
            this.mnuBand33.Text = "33 cm";
            this.mnuBand33.Click += new System.EventHandler(this.mnuBand33_Click);
            this.mnuBand23.Name = "mnuBand23";
            this.mnuBand23.Text = "23 cm";
            this.mnuBand23.Click += new System.EventHandler(this.mnuBand23_Click);
            this.mnuBand13.Name = "mnuBand13";
            this.mnuBand13.Text = "13 cm";
            this.mnuBand13.Click += new System.EventHandler(this.mnuBand13_Click);
            this.mnuBand9.Name = "mnuBand9";
            this.mnuBand9.Text = "9 cm";
            this.mnuBand9.Click += new System.EventHandler(this.mnuBand9_Click);
            this.mnuBand6cm.Name = "mnuBand6cm";
            this.mnuBand6cm.Text = "6 cm";
            this.mnuBand6cm.Click += new System.EventHandler(this.mnuBand6cm_Click);
            this.mnuBand3.Name = "mnuBand3";
            this.mnuBand3.Text = "3 cm";
            this.mnuBand3.Click += new System.EventHandler(this.mnuBand3_Click);
            this.mnuBandSat.Name = "mnuBandSat";
            this.mnuBandSat.Text = "&Satellite";
            this.mnuBandSat.Click += new System.EventHandler(this.mnuBandSat_Click);
            this.mnuBandOther.Name = "mnuBandOther";
            this.mnuBandOther.Text = "&Other";
            this.mnuBandOther.Click += new System.EventHandler(this.mnuBandOther_Click);
            this.mnuModeCW.Name = "mnuModeCW";
            this.mnuModeCW.Text = "&CW";
            this.mnuModeCW.Click += new System.EventHandler(this.mnuModeCW_Click);
            this.mnuModePH.Name = "mnuModePH";
            this.mnuModePH.Text = "&Phone";
            this.mnuModePH.Click += new System.EventHandler(this.mnuModePH_Click);
            this.mnuModeDIG.Name = "mnuModeDIG";
            this.mnuModeDIG.Text = "&Digital";
            this.mnuModeDIG.Click += new System.EventHandler(this.mnuModeDIG_Click);
            this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
            this.statisticsToolStripMenuItem.Text = "&Statistics";
            this.statisticsToolStripMenuItem.Click += new System.EventHandler(this.statisticsToolStripMenuItem_Click);
            this.graphToolStripMenuItem1.Name = "graphToolStripMenuItem1";
            this.graphToolStripMenuItem1.Text = "&Graph";
            this.graphToolStripMenuItem1.Click += new System.EventHandler(this.graphToolStripMenuItem1_Click);
            this.mapToolStripMenuItem1.Name = "mapToolStripMenuItem1";
            this.mapToolStripMenuItem1.Text = "&Map";
            this.mapToolStripMenuItem1.Click += new System.EventHandler(this.mapToolStripMenuItem1_Click);
            this.frequencyPrivilegesToolStripMenuItem.Name = "frequencyPrivilegesToolStripMenuItem";
            this.frequencyPrivilegesToolStripMenuItem.Text = "&Frequency Privileges";
            this.frequencyPrivilegesToolStripMenuItem.Click += new System.EventHandler(this.frequencyPrivilegesToolStripMenuItem_Click);
            this.countryListToolStripMenuItem.Name = "countryListToolStripMenuItem";
            this.countryListToolStripMenuItem.Text = "&Country List";
            this.countryListToolStripMenuItem.Click += new System.EventHandler(this.countryListToolStripMenuItem_Click);
            this.bandMapToolStripMenuItem.Name = "bandMapToolStripMenuItem";
            this.bandMapToolStripMenuItem.Text = "&Band Map";
            this.bandMapToolStripMenuItem.Click += new System.EventHandler(this.bandMapToolStripMenuItem_Click);
            this.viewSpectrumMapToolStripMenuItem.Name = "viewSpectrumMapToolStripMenuItem";
            this.viewSpectrumMapToolStripMenuItem.Text = "S&pectrum Map";
            this.viewSpectrumMapToolStripMenuItem.Visible = false;
            this.largeDXSpotsFormToolStripMenuItem.Name = "largeDXSpotsFormToolStripMenuItem";
            this.largeDXSpotsFormToolStripMenuItem.Text = "&Large DX Spots Form";
            this.largeDXSpotsFormToolStripMenuItem.Click += new System.EventHandler(this.largeDXSpotsFormToolStripMenuItem_Click);
            this.dXSpotsSummaryGraphToolStripMenuItem.Name = "dXSpotsSummaryGraphToolStripMenuItem";
            this.dXSpotsSummaryGraphToolStripMenuItem.Text = "&DX Spots Summary Graph";
            this.dXSpotsSummaryGraphToolStripMenuItem.Click += new System.EventHandler(this.dXSpotsSummaryGraphToolStripMenuItem_Click);
            this.grayLineMapToolStripMenuItem.Name = "grayLineMapToolStripMenuItem";
            this.grayLineMapToolStripMenuItem.Text = "Gray L&ine Map";
            this.grayLineMapToolStripMenuItem.Click += new System.EventHandler(this.grayLineMapToolStripMenuItem_Click);
            this.shortcutListToolStripMenuItem.Name = "shortcutListToolStripMenuItem";
            this.shortcutListToolStripMenuItem.Text = "Shortcut &Keys List";
            this.shortcutListToolStripMenuItem.Click += new System.EventHandler(this.shortcutListToolStripMenuItem_Click);
            this.askJulietChatbotToolStripMenuItem.Name = "askJulietChatbotToolStripMenuItem";
            this.askJulietChatbotToolStripMenuItem.Text = "Ask &Juliet (Chatbot)";
            this.askJulietChatbotToolStripMenuItem.Click += new System.EventHandler(this.askJulietChatbotToolStripMenuItem_Click);
            this.thirdPartyAcknowledgementsToolStripMenuItem.Name = "thirdPartyAcknowledgementsToolStripMenuItem";
            this.thirdPartyAcknowledgementsToolStripMenuItem.Text = "&Third-Party Acknowledgements";
            this.thirdPartyAcknowledgementsToolStripMenuItem.Click += new System.EventHandler(this.thirdPartyAcknowledgementsToolStripMenuItem_Click);
            this.veiwOnlineHelpToolStripMenuItem.Name = "veiwOnlineHelpToolStripMenuItem";
            this.veiwOnlineHelpToolStripMenuItem.Text = "View Online &Help";
            this.veiwOnlineHelpToolStripMenuItem.Click += new System.EventHandler(this.veiwOnlineHelpToolStripMenuItem_Click);
            this.preContestChecklistToolStripMenuItem.Name = "preContestChecklistToolStripMenuItem";
            this.preContestChecklistToolStripMenuItem.Text = "&Pre-Contest Checklist";
            this.preContestChecklistToolStripMenuItem.Click += new System.EventHandler(this.preContestChecklistToolStripMenuItem_Click);
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Text = "&Register";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            this.donateToolStripMenuItem.Text = "&Donate";
            this.donateToolStripMenuItem.Click += new System.EventHandler(this.donateToolStripMenuItem_Click);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            this.lblSmallDialogue.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblSmallDialogue.Location = new Point(870, 168);
            this.lblSmallDialogue.Name = "lblSmallDialogue";
            this.lblSmallDialogue.Size = new Size(360, 22);
            this.lblSmallDialogue.Visible = false;
            this.rtbSuperCP.BorderStyle = BorderStyle.None;
            this.rtbSuperCP.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.rtbSuperCP.Location = new Point(10, 220);
            this.rtbSuperCP.Name = "rtbSuperCP";
            this.rtbSuperCP.ReadOnly = true;
            this.rtbSuperCP.Size = new Size(1220, 46);
            this.rtbSuperCP.TabIndex = 10;
            this.rtbSuperCP.Visible = false;
            this.progressBar1.Location = new Point(870, 196);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(360, 20);
            this.progressBar1.Visible = false;
            this.lblNew.BackColor = Color.Yellow;
            this.lblNew.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblNew.ForeColor = Color.Red;
            this.lblNew.Location = new Point(812, 104);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new Size(50, 22);
            this.lblNew.Text = "New!";
            this.lblNew.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNew.Visible = false;
            this.lblNew2.BackColor = Color.Yellow;
            this.lblNew2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblNew2.ForeColor = Color.Red;
            this.lblNew2.Location = new Point(422, 104);
            this.lblNew2.Name = "lblNew2";
            this.lblNew2.Size = new Size(44, 22);
            this.lblNew2.Text = "New!";
            this.lblNew2.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNew2.Visible = false;
            this.lvDXSpot.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.lvDXSpot.FullRowSelect = true;
            this.lvDXSpot.HideSelection = false;
            this.lvDXSpot.Location = new Point(10, 660);
            this.lvDXSpot.Name = "lvDXSpot";
            this.lvDXSpot.Size = new Size(1220, 344);
            this.lvDXSpot.TabIndex = 11;
            this.lvDXSpot.UseCompatibleStateImageBehavior = false;
            this.lvDXSpot.View = View.Details;
            this.lvDXSpot.Visible = false;
            this.lvDXSpot.Click += new System.EventHandler(this.lvDXSpot_Click);
            this.lvDXSpot.KeyPress += new KeyPressEventHandler(this.lvDXSpot_KeyPress);
            this.lvDXSpot.SelectedIndexChanged += new System.EventHandler(this.lvDXSpot_SelectedIndexChanged);
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label8.Location = new Point(10, 27);
            this.label8.Name = "label8";
            this.label8.Size = new Size(150, 18);
            this.label8.Text = "Band";
            this.label8.TextAlign = ContentAlignment.BottomCenter;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label9.Location = new Point(166, 27);
            this.label9.Name = "label9";
            this.label9.Size = new Size(120, 18);
            this.label9.Text = "Mode";
            this.label9.TextAlign = ContentAlignment.BottomCenter;
            this.lblBand.BackColor = Color.White;
            this.lblBand.BorderStyle = BorderStyle.FixedSingle;
            this.lblBand.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold);
            this.lblBand.Location = new Point(10, 46);
            this.lblBand.Name = "lblBand";
            this.lblBand.Size = new Size(150, 50);
            this.lblBand.Text = "20";
            this.lblBand.TextAlign = ContentAlignment.MiddleCenter;
            this.lblBand.Click += new System.EventHandler(this.lblBand_Click);
            this.lblBand.MouseClick += new MouseEventHandler(this.lblBand_MouseClick);
            this.lblMode.BackColor = Color.White;
            this.lblMode.BorderStyle = BorderStyle.FixedSingle;
            this.lblMode.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold);
            this.lblMode.Location = new Point(166, 46);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new Size(120, 50);
            this.lblMode.Text = "CW";
            this.lblMode.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMode.Click += new System.EventHandler(this.lblMode_Click);
            this.lblMode.MouseDown += new MouseEventHandler(this.lblMode_MouseDown);
            this.lblUserFrequency.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.lblUserFrequency.Location = new Point(292, 46);
            this.lblUserFrequency.Name = "lblUserFrequency";
            this.lblUserFrequency.Size = new Size(190, 26);
            this.lblUserFrequency.TextAlign = ContentAlignment.MiddleCenter;
            this.lblUserFrequency.Visible = false;
            this.lblSerialNext.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSerialNext.Location = new Point(292, 74);
            this.lblSerialNext.Name = "lblSerialNext";
            this.lblSerialNext.Size = new Size(190, 22);
            this.lblSerialNext.Text = "001";
            this.lblSerialNext.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSerialNext.Visible = false;
            this.lblDialogue.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.lblDialogue.BorderStyle = BorderStyle.FixedSingle;
            this.lblDialogue.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            this.lblDialogue.Location = new Point(490, 28);
            this.lblDialogue.Name = "lblDialogue";
            this.lblDialogue.Size = new Size(740, 68);
            this.lblDialogue.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDialogue.Click += new System.EventHandler(this.lblDialogue_Click);
            this.lblDialogue.TextChanged += new System.EventHandler(this.lblDialogue_TextChanged);
            this.lblEntryCall.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblEntryCall.Location = new Point(10, 104);
            this.lblEntryCall.Name = "lblEntryCall";
            this.lblEntryCall.Size = new Size(240, 22);
            this.lblEntryCall.Text = "Call";
            this.lblEntryCall.TextAlign = ContentAlignment.BottomLeft;
            this.lblEntryCall.Click += new System.EventHandler(this.lblEntryCall_Click);
            this.lblEntry2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblEntry2.Location = new Point(258, 104);
            this.lblEntry2.Name = "lblEntry2";
            this.lblEntry2.Size = new Size(90, 22);
            this.lblEntry2.Text = "Rcvd";
            this.lblEntry2.TextAlign = ContentAlignment.BottomLeft;
            this.lblEntry3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblEntry3.Location = new Point(356, 104);
            this.lblEntry3.Name = "lblEntry3";
            this.lblEntry3.Size = new Size(66, 22);
            this.lblEntry3.Text = "CQ Zone";
            this.lblEntry3.TextAlign = ContentAlignment.BottomLeft;
            this.lblEntry4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblEntry4.Location = new Point(474, 104);
            this.lblEntry4.Name = "lblEntry4";
            this.lblEntry4.Size = new Size(90, 22);
            this.lblEntry4.Text = "Sent";
            this.lblEntry4.TextAlign = ContentAlignment.BottomLeft;
            this.lblEntry5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblEntry5.Location = new Point(572, 104);
            this.lblEntry5.Name = "lblEntry5";
            this.lblEntry5.Size = new Size(240, 22);
            this.lblEntry5.Text = "Country";
            this.lblEntry5.TextAlign = ContentAlignment.BottomLeft;
            this.lblEntryDate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblEntryDate.Location = new Point(870, 104);
            this.lblEntryDate.Name = "lblEntryDate";
            this.lblEntryDate.Size = new Size(140, 22);
            this.lblEntryDate.Text = "Date (UTC)";
            this.lblEntryDate.TextAlign = ContentAlignment.BottomLeft;
            this.lblEntryDate.Visible = false;
            this.lblEntryTimeOn.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblEntryTimeOn.Location = new Point(1018, 104);
            this.lblEntryTimeOn.Name = "lblEntryTimeOn";
            this.lblEntryTimeOn.Size = new Size(100, 22);
            this.lblEntryTimeOn.Text = "Time On";
            this.lblEntryTimeOn.TextAlign = ContentAlignment.BottomLeft;
            this.lblEntryTimeOn.Visible = false;
            this.txtEntryCall.CharacterCasing = CharacterCasing.Upper;
            this.txtEntryCall.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.txtEntryCall.Location = new Point(10, 128);
            this.txtEntryCall.Name = "txtEntryCall";
            this.txtEntryCall.Size = new Size(240, 31);
            this.txtEntryCall.TabIndex = 0;
            this.txtEntryCall.Enter += new System.EventHandler(this.txtEntryCall_Enter);
            this.txtEntryCall.Leave += new System.EventHandler(this.txtEntryCall_Leave);
            this.txtEntryCall.TextChanged += new System.EventHandler(this.txtEntryCall_TextChanged);
            this.txtEntryCall.KeyPress += new KeyPressEventHandler(this.txtEntryCall_KeyPress);
            this.txtEntryRSTR.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.txtEntryRSTR.Location = new Point(258, 128);
            this.txtEntryRSTR.Name = "txtEntryRSTR";
            this.txtEntryRSTR.Size = new Size(90, 31);
            this.txtEntryRSTR.TabIndex = 1;
            this.txtEntryRSTR.Enter += new System.EventHandler(this.txtEntryRSTR_Enter);
            this.txtEntryRSTR.KeyPress += new KeyPressEventHandler(this.txtEntryRSTR_KeyPress);
            this.txtEntryRSTR.TextChanged += new System.EventHandler(this.txtEntryRSTR_TextChanged);
            this.txtEntryCQZone.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.txtEntryCQZone.Location = new Point(356, 128);
            this.txtEntryCQZone.Name = "txtEntryCQZone";
            this.txtEntryCQZone.Size = new Size(110, 31);
            this.txtEntryCQZone.TabIndex = 2;
            this.txtEntryCQZone.KeyPress += new KeyPressEventHandler(this.txtEntryCQZone_KeyPress);
            this.txtEntryCQZone.TextChanged += new System.EventHandler(this.txtEntryCQZone_TextChanged);
            this.txtEntryRSTS.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.txtEntryRSTS.Location = new Point(474, 128);
            this.txtEntryRSTS.Name = "txtEntryRSTS";
            this.txtEntryRSTS.Size = new Size(90, 31);
            this.txtEntryRSTS.TabIndex = 3;
            this.txtEntryRSTS.Enter += new System.EventHandler(this.txtEntryRSTS_Enter);
            this.txtEntryRSTS.KeyPress += new KeyPressEventHandler(this.txtEntryRSTS_KeyPress);
            this.txtEntryRSTS.TextChanged += new System.EventHandler(this.txtEntryRSTS_TextChanged);
            this.txtEntryCountryWorked.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.txtEntryCountryWorked.Location = new Point(572, 128);
            this.txtEntryCountryWorked.Name = "txtEntryCountryWorked";
            this.txtEntryCountryWorked.Size = new Size(290, 31);
            this.txtEntryCountryWorked.TabIndex = 4;
            this.txtEntryCountryWorked.KeyPress += new KeyPressEventHandler(this.txtEntryCountryWorked_KeyPress);
            this.txtEntryCountryWorked.TextChanged += new System.EventHandler(this.txtEntryCountryWorked_TextChanged);
            this.txtEntryDate.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.txtEntryDate.Location = new Point(870, 128);
            this.txtEntryDate.Name = "txtEntryDate";
            this.txtEntryDate.Size = new Size(140, 31);
            this.txtEntryDate.TabIndex = 5;
            this.txtEntryDate.Visible = false;
            this.txtEntryDate.Enter += new System.EventHandler(this.txtEntryDate_Enter);
            this.txtEntryDate.KeyPress += new KeyPressEventHandler(this.txtEntryDate_KeyPress);
            this.txtEntryDate.Leave += new System.EventHandler(this.txtEntryDate_Leave);
            this.txtEntryDate.TextChanged += new System.EventHandler(this.txtEntryDate_TextChanged);
            this.txtEntryTimeOn.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.txtEntryTimeOn.Location = new Point(1018, 128);
            this.txtEntryTimeOn.Name = "txtEntryTimeOn";
            this.txtEntryTimeOn.Size = new Size(100, 31);
            this.txtEntryTimeOn.TabIndex = 6;
            this.txtEntryTimeOn.Visible = false;
            this.txtEntryTimeOn.Enter += new System.EventHandler(this.txtEntryTimeOn_Enter);
            this.txtEntryTimeOn.KeyPress += new KeyPressEventHandler(this.txtEntryTimeOn_KeyPress);
            this.txtEntryTimeOn.Leave += new System.EventHandler(this.txtEntryTimeOn_Leave);
            this.txtEntryTimeOn.TextChanged += new System.EventHandler(this.txtEntryTimeOn_TextChanged);
            this.btnClear.Location = new Point(1126, 100);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(104, 30);
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnSpotLast.Location = new Point(1126, 132);
            this.btnSpotLast.Name = "btnSpotLast";
            this.btnSpotLast.Size = new Size(104, 30);
            this.btnSpotLast.TabIndex = 13;
            this.btnSpotLast.Text = "Spot Last";
            this.btnSpotLast.UseVisualStyleBackColor = true;
            this.btnSpotLast.Click += new System.EventHandler(this.btnSpotLast_Click);
            this.lblFormBearing.Location = new Point(10, 168);
            this.lblFormBearing.Name = "lblFormBearing";
            this.lblFormBearing.Size = new Size(150, 22);
            this.lblFormBearing.Text = "Bearing: ";
            this.lblFormBearing.Click += new System.EventHandler(this.lblFormBearing_Click);
            this.lblFormBearing.TextChanged += new System.EventHandler(this.lblFormBearing_TextChanged);
            this.lblFormMiles.Location = new Point(166, 168);
            this.lblFormMiles.Name = "lblFormMiles";
            this.lblFormMiles.Size = new Size(150, 22);
            this.lblFormMiles.Text = "Miles: ";
            this.lblFormContinent.Location = new Point(322, 168);
            this.lblFormContinent.Name = "lblFormContinent";
            this.lblFormContinent.Size = new Size(100, 22);
            this.lblFormContinent.Text = "Cont: ";
            this.label1.Location = new Point(430, 168);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 22);
            this.label1.Text = "Your exchange:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.lblUrCall.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblUrCall.Location = new Point(552, 168);
            this.lblUrCall.Name = "lblUrCall";
            this.lblUrCall.Size = new Size(130, 22);
            this.lblUrClass.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblUrClass.Location = new Point(684, 168);
            this.lblUrClass.Name = "lblUrClass";
            this.lblUrClass.Size = new Size(70, 22);
            this.lblUrClass.Text = "RS(T)";
            this.lblUrSec.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblUrSec.Location = new Point(756, 168);
            this.lblUrSec.Name = "lblUrSec";
            this.lblUrSec.Size = new Size(50, 22);
            this.label4.Location = new Point(10, 196);
            this.label4.Name = "label4";
            this.label4.Size = new Size(220, 22);
            this.label4.Text = "Possible dupes / partials:";
            this.chkAnyPortionOfCall.AutoSize = true;
            this.chkAnyPortionOfCall.Location = new Point(236, 196);
            this.chkAnyPortionOfCall.Name = "chkAnyPortionOfCall";
            this.chkAnyPortionOfCall.Size = new Size(200, 22);
            this.chkAnyPortionOfCall.TabIndex = 14;
            this.chkAnyPortionOfCall.Text = "Any portion of call";
            this.chkAnyPortionOfCall.Enter += new System.EventHandler(this.chkAnyPortionOfCall_Enter);
            this.lblPossibleDuplicates.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.lblPossibleDuplicates.Location = new Point(10, 220);
            this.lblPossibleDuplicates.Name = "lblPossibleDuplicates";
            this.lblPossibleDuplicates.Size = new Size(1220, 46);
            this.lblPossibleDuplicates.TextAlign = ContentAlignment.TopLeft;
            this.lblRecentContacts.BackColor = Color.LightSteelBlue;
            this.lblRecentContacts.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblRecentContacts.Location = new Point(10, 274);
            this.lblRecentContacts.Name = "lblRecentContacts";
            this.lblRecentContacts.Size = new Size(170, 26);
            this.lblRecentContacts.Text = "Recent Contacts";
            this.lblRecentContacts.TextAlign = ContentAlignment.MiddleCenter;
            this.lblRecentContacts.Click += new System.EventHandler(this.lblRecentContacts_Click);
            this.radioButtonLast20.Checked = true;
            this.radioButtonLast20.AutoSize = true;
            this.radioButtonLast20.Location = new Point(190, 276);
            this.radioButtonLast20.Name = "radioButtonLast20";
            this.radioButtonLast20.Size = new Size(85, 22);
            this.radioButtonLast20.TabIndex = 15;
            this.radioButtonLast20.Text = "Last 20";
            this.radioButtonLast20.Enter += new System.EventHandler(this.radioButtonLast20_Enter);
            this.radioButtonAl.AutoSize = true;
            this.radioButtonAl.Location = new Point(280, 276);
            this.radioButtonAl.Name = "radioButtonAl";
            this.radioButtonAl.Size = new Size(55, 22);
            this.radioButtonAl.TabIndex = 16;
            this.radioButtonAl.Text = "All";
            this.radioButtonAl.CheckedChanged += new System.EventHandler(this.radioButtonAl_CheckedChanged);
            this.radioButtonAl.Enter += new System.EventHandler(this.radioButtonAl_Enter);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(345, 276);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(170, 22);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Text = "Current band only";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.btnFind.Location = new Point(525, 273);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(80, 28);
            this.btnFind.TabIndex = 18;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnEdit.Location = new Point(612, 273);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(80, 28);
            this.btnEdit.TabIndex = 19;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Location = new Point(698, 273);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(80, 28);
            this.btnDelete.TabIndex = 20;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.listView1.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.listView1.AllowColumnReorder = true;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(10, 304);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(1220, 700);
            this.listView1.TabIndex = 21;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            this.listView1.ColumnClick += new ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.ColumnReordered += new ColumnReorderedEventHandler(this.listView1_ColumnReordered);
            this.listView1.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.listView1_ColumnWidthChanged);
            this.listView1.MouseDown += new MouseEventHandler(this.listView1_MouseDown);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new Point(1245, 27);
            this.label3.Name = "label3";
            this.label3.Size = new Size(160, 18);
            this.label3.Text = "Local time";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            this.lblTimeRegular.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.lblTimeRegular.Location = new Point(1245, 46);
            this.lblTimeRegular.Name = "lblTimeRegular";
            this.lblTimeRegular.Size = new Size(120, 30);
            this.lblTimeRegular.Text = "00:00:00";
            this.lblAMPM.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblAMPM.Location = new Point(1367, 46);
            this.lblAMPM.Name = "lblAMPM";
            this.lblAMPM.Size = new Size(44, 30);
            this.lblAMPM.Text = "AM";
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label5.Location = new Point(1420, 27);
            this.label5.Name = "label5";
            this.label5.Size = new Size(120, 18);
            this.label5.Text = "UTC";
            this.lblTimeUTC.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.lblTimeUTC.Location = new Point(1420, 46);
            this.lblTimeUTC.Name = "lblTimeUTC";
            this.lblTimeUTC.Size = new Size(120, 30);
            this.lblTimeUTC.Text = "00:00";
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new Point(1550, 27);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 18);
            this.label2.Text = "Operating time";
            this.lblOperatingTime.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.lblOperatingTime.Location = new Point(1550, 46);
            this.lblOperatingTime.Name = "lblOperatingTime";
            this.lblOperatingTime.Size = new Size(150, 30);
            this.lblOperatingTime.Text = "00:00:00";
            this.lblOperatingTime.Click += new System.EventHandler(this.lblOperatingTime_Click);
            this.btnOpTime.Location = new Point(1710, 30);
            this.btnOpTime.Name = "btnOpTime";
            this.btnOpTime.Size = new Size(184, 46);
            this.btnOpTime.TabIndex = 22;
            this.btnOpTime.Text = "Start tracking op time";
            this.btnOpTime.UseVisualStyleBackColor = true;
            this.btnOpTime.Click += new System.EventHandler(this.btnOpTime_Click);
            this.lblScore.BackColor = Color.LightSteelBlue;
            this.lblScore.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblScore.Location = new Point(1245, 84);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new Size(649, 24);
            this.lblScore.Text = "Score";
            this.lblScore.TextAlign = ContentAlignment.MiddleCenter;
            this.label10.Location = new Point(1245, 110);
            this.label10.Name = "label10";
            this.label10.Size = new Size(160, 22);
            this.label10.Text = "Contacts";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            this.lblQSO1.BackColor = Color.White;
            this.lblQSO1.BorderStyle = BorderStyle.FixedSingle;
            this.lblQSO1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.lblQSO1.Location = new Point(1245, 132);
            this.lblQSO1.Name = "lblQSO1";
            this.lblQSO1.Size = new Size(160, 32);
            this.lblQSO1.Text = "0";
            this.lblQSO1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblScorePoints.Location = new Point(1408, 110);
            this.lblScorePoints.Name = "lblScorePoints";
            this.lblScorePoints.Size = new Size(160, 22);
            this.lblScorePoints.Text = "Points";
            this.lblScorePoints.TextAlign = ContentAlignment.MiddleCenter;
            this.lblQSO2.BackColor = Color.White;
            this.lblQSO2.BorderStyle = BorderStyle.FixedSingle;
            this.lblQSO2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.lblQSO2.Location = new Point(1408, 132);
            this.lblQSO2.Name = "lblQSO2";
            this.lblQSO2.Size = new Size(160, 32);
            this.lblQSO2.Text = "0";
            this.lblQSO2.TextAlign = ContentAlignment.MiddleCenter;
            this.label11.Location = new Point(1571, 110);
            this.label11.Name = "label11";
            this.label11.Size = new Size(160, 22);
            this.label11.Text = "Multipliers";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            this.lblQSO3.BackColor = Color.White;
            this.lblQSO3.BorderStyle = BorderStyle.FixedSingle;
            this.lblQSO3.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.lblQSO3.Location = new Point(1571, 132);
            this.lblQSO3.Name = "lblQSO3";
            this.lblQSO3.Size = new Size(160, 32);
            this.lblQSO3.Text = "0";
            this.lblQSO3.TextAlign = ContentAlignment.MiddleCenter;
            this.label12.Location = new Point(1734, 110);
            this.label12.Name = "label12";
            this.label12.Size = new Size(160, 22);
            this.label12.Text = "Score";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            this.lblQSO4.BackColor = Color.White;
            this.lblQSO4.BorderStyle = BorderStyle.FixedSingle;
            this.lblQSO4.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.lblQSO4.Location = new Point(1734, 132);
            this.lblQSO4.Name = "lblQSO4";
            this.lblQSO4.Size = new Size(160, 32);
            this.lblQSO4.Text = "0";
            this.lblQSO4.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.label6.Location = new Point(1245, 170);
            this.label6.Name = "label6";
            this.label6.Size = new Size(56, 22);
            this.label6.Text = "Rate:";
            this.label13.Location = new Point(1303, 170);
            this.label13.Name = "label13";
            this.label13.Size = new Size(210, 22);
            this.label13.Text = "Last 20 min (hourly rate):";
            this.label13.TextAlign = ContentAlignment.MiddleRight;
            this.lblQSO20.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblQSO20.Location = new Point(1515, 170);
            this.lblQSO20.Name = "lblQSO20";
            this.lblQSO20.Size = new Size(60, 22);
            this.lblQSO20.Text = "0";
            this.label14.Location = new Point(1580, 170);
            this.label14.Name = "label14";
            this.label14.Size = new Size(120, 22);
            this.label14.Text = "Last 60 min:";
            this.label14.TextAlign = ContentAlignment.MiddleRight;
            this.lblQSO60.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblQSO60.Location = new Point(1702, 170);
            this.lblQSO60.Name = "lblQSO60";
            this.lblQSO60.Size = new Size(60, 22);
            this.lblQSO60.Text = "0";
            this.labelSectionTop.BackColor = Color.LightSteelBlue;
            this.labelSectionTop.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.labelSectionTop.Location = new Point(1245, 200);
            this.labelSectionTop.Name = "labelSectionTop";
            this.labelSectionTop.Size = new Size(649, 22);
            this.labelSectionTop.Text = "CQ Zones";
            this.labelSectionTop.TextAlign = ContentAlignment.MiddleCenter;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic);
            this.label7.Location = new Point(1245, 222);
            this.label7.Name = "label7";
            this.label7.Size = new Size(649, 20);
            this.label7.Text = "Zones worked on your current band";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecNM.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecNM.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecNM.Location = new Point(1245, 244);
            this.lblSecNM.Name = "lblSecNM";
            this.lblSecNM.Size = new Size(62, 28);
            this.lblSecNM.Text = "01";
            this.lblSecNM.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecNU.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecNU.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecNU.Location = new Point(1310, 244);
            this.lblSecNU.Name = "lblSecNU";
            this.lblSecNU.Size = new Size(62, 28);
            this.lblSecNU.Text = "02";
            this.lblSecNU.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecHI.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecHI.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecHI.Location = new Point(1375, 244);
            this.lblSecHI.Name = "lblSecHI";
            this.lblSecHI.Size = new Size(62, 28);
            this.lblSecHI.Text = "03";
            this.lblSecHI.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecCA.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecCA.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecCA.Location = new Point(1440, 244);
            this.lblSecCA.Name = "lblSecCA";
            this.lblSecCA.Size = new Size(62, 28);
            this.lblSecCA.Text = "04";
            this.lblSecCA.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecAK.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecAK.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecAK.Location = new Point(1505, 244);
            this.lblSecAK.Name = "lblSecAK";
            this.lblSecAK.Size = new Size(62, 28);
            this.lblSecAK.Text = "05";
            this.lblSecAK.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecWY.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecWY.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecWY.Location = new Point(1570, 244);
            this.lblSecWY.Name = "lblSecWY";
            this.lblSecWY.Size = new Size(62, 28);
            this.lblSecWY.Text = "06";
            this.lblSecWY.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecOR.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecOR.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecOR.Location = new Point(1635, 244);
            this.lblSecOR.Name = "lblSecOR";
            this.lblSecOR.Size = new Size(62, 28);
            this.lblSecOR.Text = "07";
            this.lblSecOR.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecNV.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecNV.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecNV.Location = new Point(1700, 244);
            this.lblSecNV.Name = "lblSecNV";
            this.lblSecNV.Size = new Size(62, 28);
            this.lblSecNV.Text = "08";
            this.lblSecNV.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecMT.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecMT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecMT.Location = new Point(1765, 244);
            this.lblSecMT.Name = "lblSecMT";
            this.lblSecMT.Size = new Size(62, 28);
            this.lblSecMT.Text = "09";
            this.lblSecMT.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecWA.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecWA.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecWA.Location = new Point(1830, 244);
            this.lblSecWA.Name = "lblSecWA";
            this.lblSecWA.Size = new Size(62, 28);
            this.lblSecWA.Text = "10";
            this.lblSecWA.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecUT.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecUT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecUT.Location = new Point(1245, 275);
            this.lblSecUT.Name = "lblSecUT";
            this.lblSecUT.Size = new Size(62, 28);
            this.lblSecUT.Text = "11";
            this.lblSecUT.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecID.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecID.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecID.Location = new Point(1310, 275);
            this.lblSecID.Name = "lblSecID";
            this.lblSecID.Size = new Size(62, 28);
            this.lblSecID.Text = "12";
            this.lblSecID.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecAZ.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecAZ.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecAZ.Location = new Point(1375, 275);
            this.lblSecAZ.Name = "lblSecAZ";
            this.lblSecAZ.Size = new Size(62, 28);
            this.lblSecAZ.Text = "13";
            this.lblSecAZ.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecWV.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecWV.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecWV.Location = new Point(1440, 275);
            this.lblSecWV.Name = "lblSecWV";
            this.lblSecWV.Size = new Size(62, 28);
            this.lblSecWV.Text = "14";
            this.lblSecWV.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecOH.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecOH.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecOH.Location = new Point(1505, 275);
            this.lblSecOH.Name = "lblSecOH";
            this.lblSecOH.Size = new Size(62, 28);
            this.lblSecOH.Text = "15";
            this.lblSecOH.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecMI.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecMI.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecMI.Location = new Point(1570, 275);
            this.lblSecMI.Name = "lblSecMI";
            this.lblSecMI.Size = new Size(62, 28);
            this.lblSecMI.Text = "16";
            this.lblSecMI.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecWI.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecWI.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecWI.Location = new Point(1635, 275);
            this.lblSecWI.Name = "lblSecWI";
            this.lblSecWI.Size = new Size(62, 28);
            this.lblSecWI.Text = "17";
            this.lblSecWI.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecIN.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecIN.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecIN.Location = new Point(1700, 275);
            this.lblSecIN.Name = "lblSecIN";
            this.lblSecIN.Size = new Size(62, 28);
            this.lblSecIN.Text = "18";
            this.lblSecIN.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecIL.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecIL.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecIL.Location = new Point(1765, 275);
            this.lblSecIL.Name = "lblSecIL";
            this.lblSecIL.Size = new Size(62, 28);
            this.lblSecIL.Text = "19";
            this.lblSecIL.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecSD.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecSD.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecSD.Location = new Point(1830, 275);
            this.lblSecSD.Name = "lblSecSD";
            this.lblSecSD.Size = new Size(62, 28);
            this.lblSecSD.Text = "20";
            this.lblSecSD.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecMO.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecMO.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecMO.Location = new Point(1245, 306);
            this.lblSecMO.Name = "lblSecMO";
            this.lblSecMO.Size = new Size(62, 28);
            this.lblSecMO.Text = "21";
            this.lblSecMO.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecMN.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecMN.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecMN.Location = new Point(1310, 306);
            this.lblSecMN.Name = "lblSecMN";
            this.lblSecMN.Size = new Size(62, 28);
            this.lblSecMN.Text = "22";
            this.lblSecMN.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecND.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecND.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecND.Location = new Point(1375, 306);
            this.lblSecND.Name = "lblSecND";
            this.lblSecND.Size = new Size(62, 28);
            this.lblSecND.Text = "23";
            this.lblSecND.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecNE.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecNE.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecNE.Location = new Point(1440, 306);
            this.lblSecNE.Name = "lblSecNE";
            this.lblSecNE.Size = new Size(62, 28);
            this.lblSecNE.Text = "24";
            this.lblSecNE.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecKS.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecKS.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecKS.Location = new Point(1505, 306);
            this.lblSecKS.Name = "lblSecKS";
            this.lblSecKS.Size = new Size(62, 28);
            this.lblSecKS.Text = "25";
            this.lblSecKS.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecIA.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecIA.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecIA.Location = new Point(1570, 306);
            this.lblSecIA.Name = "lblSecIA";
            this.lblSecIA.Size = new Size(62, 28);
            this.lblSecIA.Text = "26";
            this.lblSecIA.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecCO.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecCO.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecCO.Location = new Point(1635, 306);
            this.lblSecCO.Name = "lblSecCO";
            this.lblSecCO.Size = new Size(62, 28);
            this.lblSecCO.Text = "27";
            this.lblSecCO.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecNS.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecNS.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecNS.Location = new Point(1700, 306);
            this.lblSecNS.Name = "lblSecNS";
            this.lblSecNS.Size = new Size(62, 28);
            this.lblSecNS.Text = "28";
            this.lblSecNS.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecYT.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecYT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecYT.Location = new Point(1765, 306);
            this.lblSecYT.Name = "lblSecYT";
            this.lblSecYT.Size = new Size(62, 28);
            this.lblSecYT.Text = "29";
            this.lblSecYT.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecNB.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecNB.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecNB.Location = new Point(1830, 306);
            this.lblSecNB.Name = "lblSecNB";
            this.lblSecNB.Size = new Size(62, 28);
            this.lblSecNB.Text = "30";
            this.lblSecNB.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecQC.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecQC.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecQC.Location = new Point(1245, 337);
            this.lblSecQC.Name = "lblSecQC";
            this.lblSecQC.Size = new Size(62, 28);
            this.lblSecQC.Text = "31";
            this.lblSecQC.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecBC.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecBC.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecBC.Location = new Point(1310, 337);
            this.lblSecBC.Name = "lblSecBC";
            this.lblSecBC.Size = new Size(62, 28);
            this.lblSecBC.Text = "32";
            this.lblSecBC.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecNWT.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecNWT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecNWT.Location = new Point(1375, 337);
            this.lblSecNWT.Name = "lblSecNWT";
            this.lblSecNWT.Size = new Size(62, 28);
            this.lblSecNWT.Text = "33";
            this.lblSecNWT.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecPE.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecPE.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecPE.Location = new Point(1440, 337);
            this.lblSecPE.Name = "lblSecPE";
            this.lblSecPE.Size = new Size(62, 28);
            this.lblSecPE.Text = "34";
            this.lblSecPE.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecAB.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecAB.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecAB.Location = new Point(1505, 337);
            this.lblSecAB.Name = "lblSecAB";
            this.lblSecAB.Size = new Size(62, 28);
            this.lblSecAB.Text = "35";
            this.lblSecAB.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecMB.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecMB.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecMB.Location = new Point(1570, 337);
            this.lblSecMB.Name = "lblSecMB";
            this.lblSecMB.Size = new Size(62, 28);
            this.lblSecMB.Text = "36";
            this.lblSecMB.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecNL.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecNL.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecNL.Location = new Point(1635, 337);
            this.lblSecNL.Name = "lblSecNL";
            this.lblSecNL.Size = new Size(62, 28);
            this.lblSecNL.Text = "37";
            this.lblSecNL.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecON.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecON.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecON.Location = new Point(1700, 337);
            this.lblSecON.Name = "lblSecON";
            this.lblSecON.Size = new Size(62, 28);
            this.lblSecON.Text = "38";
            this.lblSecON.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecSK.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecSK.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecSK.Location = new Point(1765, 337);
            this.lblSecSK.Name = "lblSecSK";
            this.lblSecSK.Size = new Size(62, 28);
            this.lblSecSK.Text = "39";
            this.lblSecSK.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecCT.BorderStyle = BorderStyle.FixedSingle;
            this.lblSecCT.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold);
            this.lblSecCT.Location = new Point(1830, 337);
            this.lblSecCT.Name = "lblSecCT";
            this.lblSecCT.Size = new Size(62, 28);
            this.lblSecCT.Text = "40";
            this.lblSecCT.TextAlign = ContentAlignment.MiddleCenter;
            this.label19.BackColor = Color.LightSteelBlue;
            this.label19.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.label19.Location = new Point(1245, 372);
            this.label19.Name = "label19";
            this.label19.Size = new Size(200, 22);
            this.label19.Text = "Countries worked";
            this.label19.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDXList.BackColor = Color.LightSteelBlue;
            this.lblDXList.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblDXList.Location = new Point(1447, 372);
            this.lblDXList.Name = "lblDXList";
            this.lblDXList.Size = new Size(447, 22);
            this.lblDXList.Text = "NA DX";
            this.lblDXList.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl160.BackColor = Color.LightSteelBlue;
            this.lbl160.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lbl160.Location = new Point(1245, 396);
            this.lbl160.Name = "lbl160";
            this.lbl160.Size = new Size(106, 22);
            this.lbl160.Text = "160";
            this.lbl160.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl160.Click += new System.EventHandler(this.lbl160_Click);
            this.lstCountryWorked160.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.lstCountryWorked160.FormattingEnabled = true;
            this.lstCountryWorked160.IntegralHeight = false;
            this.lstCountryWorked160.Location = new Point(1245, 418);
            this.lstCountryWorked160.Name = "lstCountryWorked160";
            this.lstCountryWorked160.Size = new Size(106, 540);
            this.lstCountryWorked160.TabIndex = 23;
            this.lstCountryWorked160.Click += new System.EventHandler(this.lstCountryWorked160_Click);
            this.lstCountryWorked160.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked160_SelectedIndexChanged);
            this.lbl80.BackColor = Color.LightSteelBlue;
            this.lbl80.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lbl80.Location = new Point(1354, 396);
            this.lbl80.Name = "lbl80";
            this.lbl80.Size = new Size(106, 22);
            this.lbl80.Text = "80";
            this.lbl80.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl80.Click += new System.EventHandler(this.lbl80_Click);
            this.lstCountryWorked80.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.lstCountryWorked80.FormattingEnabled = true;
            this.lstCountryWorked80.IntegralHeight = false;
            this.lstCountryWorked80.Location = new Point(1354, 418);
            this.lstCountryWorked80.Name = "lstCountryWorked80";
            this.lstCountryWorked80.Size = new Size(106, 540);
            this.lstCountryWorked80.TabIndex = 24;
            this.lstCountryWorked80.Click += new System.EventHandler(this.lstCountryWorked80_Click);
            this.lstCountryWorked80.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.lbl40.BackColor = Color.LightSteelBlue;
            this.lbl40.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lbl40.Location = new Point(1463, 396);
            this.lbl40.Name = "lbl40";
            this.lbl40.Size = new Size(106, 22);
            this.lbl40.Text = "40";
            this.lbl40.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl40.Click += new System.EventHandler(this.lbl40_Click);
            this.lstCountryWorked40.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.lstCountryWorked40.FormattingEnabled = true;
            this.lstCountryWorked40.IntegralHeight = false;
            this.lstCountryWorked40.Location = new Point(1463, 418);
            this.lstCountryWorked40.Name = "lstCountryWorked40";
            this.lstCountryWorked40.Size = new Size(106, 540);
            this.lstCountryWorked40.TabIndex = 25;
            this.lstCountryWorked40.Click += new System.EventHandler(this.lstCountryWorked40_Click);
            this.lstCountryWorked40.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.lbl20.BackColor = Color.LightSteelBlue;
            this.lbl20.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lbl20.Location = new Point(1572, 396);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new Size(106, 22);
            this.lbl20.Text = "20";
            this.lbl20.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl20.Click += new System.EventHandler(this.lbl20_Click);
            this.lstCountryWorked20.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.lstCountryWorked20.FormattingEnabled = true;
            this.lstCountryWorked20.IntegralHeight = false;
            this.lstCountryWorked20.Location = new Point(1572, 418);
            this.lstCountryWorked20.Name = "lstCountryWorked20";
            this.lstCountryWorked20.Size = new Size(106, 540);
            this.lstCountryWorked20.TabIndex = 26;
            this.lstCountryWorked20.Click += new System.EventHandler(this.lstCountryWorked20_Click);
            this.lstCountryWorked20.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.lbl15.BackColor = Color.LightSteelBlue;
            this.lbl15.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lbl15.Location = new Point(1681, 396);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new Size(106, 22);
            this.lbl15.Text = "15";
            this.lbl15.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl15.Click += new System.EventHandler(this.lbl15_Click);
            this.lstCountryWorked15.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.lstCountryWorked15.FormattingEnabled = true;
            this.lstCountryWorked15.IntegralHeight = false;
            this.lstCountryWorked15.Location = new Point(1681, 418);
            this.lstCountryWorked15.Name = "lstCountryWorked15";
            this.lstCountryWorked15.Size = new Size(106, 540);
            this.lstCountryWorked15.TabIndex = 27;
            this.lstCountryWorked15.Click += new System.EventHandler(this.lstCountryWorked15_Click);
            this.lstCountryWorked15.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.lbl10.BackColor = Color.LightSteelBlue;
            this.lbl10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lbl10.Location = new Point(1790, 396);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new Size(106, 22);
            this.lbl10.Text = "10";
            this.lbl10.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl10.Click += new System.EventHandler(this.lbl10_Click);
            this.lstCountryWorked10.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.lstCountryWorked10.FormattingEnabled = true;
            this.lstCountryWorked10.IntegralHeight = false;
            this.lstCountryWorked10.Location = new Point(1790, 418);
            this.lstCountryWorked10.Name = "lstCountryWorked10";
            this.lstCountryWorked10.Size = new Size(106, 540);
            this.lstCountryWorked10.TabIndex = 28;
            this.lstCountryWorked10.Click += new System.EventHandler(this.lstCountryWorked10_Click);
            this.lstCountryWorked10.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.labelSectionBottom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic);
            this.labelSectionBottom.Location = new Point(1245, 960);
            this.labelSectionBottom.Name = "labelSectionBottom";
            this.labelSectionBottom.Size = new Size(649, 20);
            this.labelSectionBottom.Text = "Click a zone or country to enter it; hover a zone for its totals";
            this.labelSectionBottom.TextAlign = ContentAlignment.MiddleCenter;
            this.label15.BorderStyle = BorderStyle.FixedSingle;
            this.label15.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label15.Location = new Point(1245, 984);
            this.label15.Name = "label15";
            this.label15.Size = new Size(160, 20);
            this.label15.Text = "Enter = Log";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            this.label16.BorderStyle = BorderStyle.FixedSingle;
            this.label16.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label16.Location = new Point(1408, 984);
            this.label16.Name = "label16";
            this.label16.Size = new Size(160, 20);
            this.label16.Text = "Esc = Clear / Stop";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            this.label17.BorderStyle = BorderStyle.FixedSingle;
            this.label17.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label17.Location = new Point(1571, 984);
            this.label17.Name = "label17";
            this.label17.Size = new Size(160, 20);
            this.label17.Text = "F1-F12 = Messages";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            this.label18.BorderStyle = BorderStyle.FixedSingle;
            this.label18.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label18.Location = new Point(1734, 984);
            this.label18.Name = "label18";
            this.label18.Size = new Size(160, 20);
            this.label18.Text = "Ctrl+Shift = Toggles";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            this.txtEntryClass.Location = new Point(1910, 30);
            this.txtEntryClass.Name = "txtEntryClass";
            this.txtEntryClass.Visible = false;
            this.txtEntryClass.Leave += new System.EventHandler(this.txtEntryClass_Leave);
            this.txtEntryClass.KeyPress += new KeyPressEventHandler(this.txtEntryClass_KeyPress);
            this.txtEntrySection.Location = new Point(1910, 54);
            this.txtEntrySection.Name = "txtEntrySection";
            this.txtEntrySection.Visible = false;
            this.txtEntrySection.TextChanged += new System.EventHandler(this.txtEntrySection_TextChanged);
            this.txtEntrySection.KeyPress += new KeyPressEventHandler(this.txtEntrySection_KeyPress);
            this.txtEntryAge.Location = new Point(1910, 78);
            this.txtEntryAge.Name = "txtEntryAge";
            this.txtEntryAge.Visible = false;
            this.txtEntryAge.KeyPress += new KeyPressEventHandler(this.txtEntryAge_KeyPress);
            this.txtEntryARCI.Location = new Point(1910, 102);
            this.txtEntryARCI.Name = "txtEntryARCI";
            this.txtEntryARCI.Visible = false;
            this.txtEntryARCI.KeyPress += new KeyPressEventHandler(this.txtEntryARCI_KeyPress);
            this.txtEntryBand.Location = new Point(1910, 126);
            this.txtEntryBand.Name = "txtEntryBand";
            this.txtEntryBand.Visible = false;
            this.txtEntryBand.KeyPress += new KeyPressEventHandler(this.txtEntryBand_KeyPress);
            this.txtEntryCategory.Location = new Point(1910, 150);
            this.txtEntryCategory.Name = "txtEntryCategory";
            this.txtEntryCategory.Visible = false;
            this.txtEntryCategory.KeyPress += new KeyPressEventHandler(this.txtEntryCategory_KeyPress);
            this.txtEntryCheck.Location = new Point(1910, 174);
            this.txtEntryCheck.Name = "txtEntryCheck";
            this.txtEntryCheck.Visible = false;
            this.txtEntryCheck.KeyPress += new KeyPressEventHandler(this.txtEntryCheck_KeyPress);
            this.txtEntryComments.Location = new Point(1910, 198);
            this.txtEntryComments.Name = "txtEntryComments";
            this.txtEntryComments.Visible = false;
            this.txtEntryComments.KeyPress += new KeyPressEventHandler(this.txtEntryComments_KeyPress);
            this.txtEntryContinent.Location = new Point(1910, 222);
            this.txtEntryContinent.Name = "txtEntryContinent";
            this.txtEntryContinent.Visible = false;
            this.txtEntryContinent.KeyPress += new KeyPressEventHandler(this.txtEntryContinent_KeyPress);
            this.txtEntryCountyR.Location = new Point(1910, 246);
            this.txtEntryCountyR.Name = "txtEntryCountyR";
            this.txtEntryCountyR.Visible = false;
            this.txtEntryCountyR.KeyPress += new KeyPressEventHandler(this.txtEntryCountyR_KeyPress);
            this.txtEntryOther1.Location = new Point(1910, 270);
            this.txtEntryOther1.Name = "txtEntryOther1";
            this.txtEntryOther1.Visible = false;
            this.txtEntryOther1.KeyPress += new KeyPressEventHandler(this.txtEntryOther1_KeyPress);
            this.txtEntryNameR.Location = new Point(1910, 294);
            this.txtEntryNameR.Name = "txtEntryNameR";
            this.txtEntryNameR.Visible = false;
            this.txtEntryNameR.KeyPress += new KeyPressEventHandler(this.txtEntryNameR_KeyPress);
            this.txtEntryNameR.TextChanged += new System.EventHandler(this.txtEntryNameR_TextChanged);
            this.txtEntryMode.Location = new Point(1910, 318);
            this.txtEntryMode.Name = "txtEntryMode";
            this.txtEntryMode.Visible = false;
            this.txtEntryMode.KeyPress += new KeyPressEventHandler(this.txtEntryMode_KeyPress);
            this.txtEntryLightHouse.Location = new Point(1910, 342);
            this.txtEntryLightHouse.Name = "txtEntryLightHouse";
            this.txtEntryLightHouse.Visible = false;
            this.txtEntryLightHouse.KeyPress += new KeyPressEventHandler(this.txtEntryLightHouse_KeyPress);
            this.txtEntryITUz.Location = new Point(1910, 366);
            this.txtEntryITUz.Name = "txtEntryITUz";
            this.txtEntryITUz.Visible = false;
            this.txtEntryITUz.KeyPress += new KeyPressEventHandler(this.txtEntryITUz_KeyPress);
            this.txtEntryITUz.TextChanged += new System.EventHandler(this.txtEntryITUz_TextChanged);
            this.txtEntryIOTA.Location = new Point(1910, 390);
            this.txtEntryIOTA.Name = "txtEntryIOTA";
            this.txtEntryIOTA.Visible = false;
            this.txtEntryIOTA.KeyPress += new KeyPressEventHandler(this.txtEntryIOTA_KeyPress);
            this.txtEntryIARUzone.Location = new Point(1910, 414);
            this.txtEntryIARUzone.Name = "txtEntryIARUzone";
            this.txtEntryIARUzone.Visible = false;
            this.txtEntryIARUzone.KeyPress += new KeyPressEventHandler(this.txtEntryIARUzone_KeyPress);
            this.txtEntryGrid.Location = new Point(1910, 438);
            this.txtEntryGrid.Name = "txtEntryGrid";
            this.txtEntryGrid.Visible = false;
            this.txtEntryGrid.KeyPress += new KeyPressEventHandler(this.txtEntryGrid_KeyPress);
            this.txtEntryFrequency.Location = new Point(1910, 462);
            this.txtEntryFrequency.Name = "txtEntryFrequency";
            this.txtEntryFrequency.Visible = false;
            this.txtEntryFrequency.KeyPress += new KeyPressEventHandler(this.txtEntryFrequency_KeyPress);
            this.txtEntryFists.Location = new Point(1910, 486);
            this.txtEntryFists.Name = "txtEntryFists";
            this.txtEntryFists.Visible = false;
            this.txtEntryFists.KeyPress += new KeyPressEventHandler(this.txtEntryFists_KeyPress);
            this.txtEntryPrecedence.Location = new Point(1910, 510);
            this.txtEntryPrecedence.Name = "txtEntryPrecedence";
            this.txtEntryPrecedence.Visible = false;
            this.txtEntryPrecedence.KeyPress += new KeyPressEventHandler(this.txtEntryPrecedence_KeyPress);
            this.txtEntryPower.Location = new Point(1910, 534);
            this.txtEntryPower.Name = "txtEntryPower";
            this.txtEntryPower.Visible = false;
            this.txtEntryPower.KeyPress += new KeyPressEventHandler(this.txtEntryPower_KeyPress);
            this.txtEntryPoints.Location = new Point(1910, 558);
            this.txtEntryPoints.Name = "txtEntryPoints";
            this.txtEntryPoints.Visible = false;
            this.txtEntryPoints.KeyPress += new KeyPressEventHandler(this.txtEntryPoints_KeyPress);
            this.txtEntryOther8.Location = new Point(1910, 582);
            this.txtEntryOther8.Name = "txtEntryOther8";
            this.txtEntryOther8.Visible = false;
            this.txtEntryOther8.KeyPress += new KeyPressEventHandler(this.txtEntryOther8_KeyPress);
            this.txtEntryOther7.Location = new Point(1910, 606);
            this.txtEntryOther7.Name = "txtEntryOther7";
            this.txtEntryOther7.Visible = false;
            this.txtEntryOther7.KeyPress += new KeyPressEventHandler(this.txtEntryOther7_KeyPress);
            this.txtEntryOther7.TextChanged += new System.EventHandler(this.txtEntryOther7_TextChanged);
            this.txtEntryOther6.Location = new Point(1910, 630);
            this.txtEntryOther6.Name = "txtEntryOther6";
            this.txtEntryOther6.Visible = false;
            this.txtEntryOther6.KeyPress += new KeyPressEventHandler(this.txtEntryOther6_KeyPress);
            this.txtEntryOther5.Location = new Point(1910, 654);
            this.txtEntryOther5.Name = "txtEntryOther5";
            this.txtEntryOther5.Visible = false;
            this.txtEntryOther5.KeyPress += new KeyPressEventHandler(this.txtEntryOther5_KeyPress);
            this.txtEntryOther4.Location = new Point(1910, 678);
            this.txtEntryOther4.Name = "txtEntryOther4";
            this.txtEntryOther4.Visible = false;
            this.txtEntryOther4.KeyPress += new KeyPressEventHandler(this.txtEntryOther4_KeyPress);
            this.txtEntryOther3.Location = new Point(1910, 702);
            this.txtEntryOther3.Name = "txtEntryOther3";
            this.txtEntryOther3.Visible = false;
            this.txtEntryOther3.KeyPress += new KeyPressEventHandler(this.txtEntryOther3_KeyPress);
            this.txtEntryOther2.Location = new Point(1910, 726);
            this.txtEntryOther2.Name = "txtEntryOther2";
            this.txtEntryOther2.Visible = false;
            this.txtEntryOther2.KeyPress += new KeyPressEventHandler(this.txtEntryOther2_KeyPress);
            this.txtEntrySatName.Location = new Point(1910, 750);
            this.txtEntrySatName.Name = "txtEntrySatName";
            this.txtEntrySatName.Visible = false;
            this.txtEntrySatName.KeyPress += new KeyPressEventHandler(this.txtEntrySatName_KeyPress);
            this.txtEntryQTHGroup.Location = new Point(1910, 774);
            this.txtEntryQTHGroup.Name = "txtEntryQTHGroup";
            this.txtEntryQTHGroup.Visible = false;
            this.txtEntryQTHGroup.KeyPress += new KeyPressEventHandler(this.txtEntryQTHGroup_KeyPress);
            this.txtEntryQSLS.Location = new Point(1910, 798);
            this.txtEntryQSLS.Name = "txtEntryQSLS";
            this.txtEntryQSLS.Visible = false;
            this.txtEntryQSLS.KeyPress += new KeyPressEventHandler(this.txtEntryQSLS_KeyPress);
            this.txtEntryQSLR.Location = new Point(1910, 822);
            this.txtEntryQSLR.Name = "txtEntryQSLR";
            this.txtEntryQSLR.Visible = false;
            this.txtEntryQSLR.KeyPress += new KeyPressEventHandler(this.txtEntryQSLR_KeyPress);
            this.txtEntryQSLConfByS.Location = new Point(1910, 846);
            this.txtEntryQSLConfByS.Name = "txtEntryQSLConfByS";
            this.txtEntryQSLConfByS.Visible = false;
            this.txtEntryQSLConfByS.KeyPress += new KeyPressEventHandler(this.txtEntryQSLConfByS_KeyPress);
            this.txtEntryQSLConfByR.Location = new Point(1910, 870);
            this.txtEntryQSLConfByR.Name = "txtEntryQSLConfByR";
            this.txtEntryQSLConfByR.Visible = false;
            this.txtEntryQSLConfByR.KeyPress += new KeyPressEventHandler(this.txtEntryQSLConfByR_KeyPress);
            this.txtEntryPropMode.Location = new Point(1910, 894);
            this.txtEntryPropMode.Name = "txtEntryPropMode";
            this.txtEntryPropMode.Visible = false;
            this.txtEntryPropMode.KeyPress += new KeyPressEventHandler(this.txtEntryPropMode_KeyPress);
            this.txtEntryPrefix.Location = new Point(1910, 918);
            this.txtEntryPrefix.Name = "txtEntryPrefix";
            this.txtEntryPrefix.Visible = false;
            this.txtEntryPrefix.KeyPress += new KeyPressEventHandler(this.txtEntryPrefix_KeyPress);
            this.txtEntryTimeOff.Location = new Point(1910, 942);
            this.txtEntryTimeOff.Name = "txtEntryTimeOff";
            this.txtEntryTimeOff.Visible = false;
            this.txtEntryTimeOff.KeyPress += new KeyPressEventHandler(this.txtEntryTimeOff_KeyPress);
            this.txtEntryState.Location = new Point(1910, 966);
            this.txtEntryState.Name = "txtEntryState";
            this.txtEntryState.Visible = false;
            this.txtEntryState.KeyPress += new KeyPressEventHandler(this.txtEntryState_KeyPress);
            this.txtEntryState.TextChanged += new System.EventHandler(this.txtEntryState_TextChanged);
            this.txtEntry1010.Location = new Point(2020, 30);
            this.txtEntry1010.Name = "txtEntry1010";
            this.txtEntry1010.Visible = false;
            this.txtEntry1010.KeyPress += new KeyPressEventHandler(this.txtEntry1010_KeyPress);
            this.txtEntry1010.TextChanged += new System.EventHandler(this.txtEntry1010_TextChanged);
            this.txtEntrySpcNum.Location = new Point(2020, 54);
            this.txtEntrySpcNum.Name = "txtEntrySpcNum";
            this.txtEntrySpcNum.Visible = false;
            this.txtEntrySpcNum.KeyPress += new KeyPressEventHandler(this.txtEntrySpcNum_KeyPress);
            this.txtEntrySpcNum.TextChanged += new System.EventHandler(this.txtEntrySpcNum_TextChanged);
            this.txtEntrySPC.Location = new Point(2020, 78);
            this.txtEntrySPC.Name = "txtEntrySPC";
            this.txtEntrySPC.Visible = false;
            this.txtEntrySPC.KeyPress += new KeyPressEventHandler(this.txtEntrySPC_KeyPress);
            this.txtEntrySerialNoR.Location = new Point(2020, 102);
            this.txtEntrySerialNoR.Name = "txtEntrySerialNoR";
            this.txtEntrySerialNoR.Visible = false;
            this.txtEntrySerialNoR.KeyPress += new KeyPressEventHandler(this.txtEntrySerialNoR_KeyPress);
            this.fileTimer.Interval = 60000;
            this.fileTimer.Tick += new System.EventHandler(this.fileTimer_Tick);
            this.tmrSecond.Enabled = true;
            this.tmrSecond.Interval = 1000;
            this.tmrSecond.Tick += new System.EventHandler(this.tmrSecond_Tick);
            this.tmrMinute.Enabled = true;
            this.tmrMinute.Interval = 60000;
            this.tmrMinute.Tick += new System.EventHandler(this.tmrMinute_Tick);
            this.tmrOnStartAfterLoad.Interval = 100;
            this.tmrOnStartAfterLoad.Tick += new System.EventHandler(this.tmrOnStartAfterLoad_Tick);
            this.LooptimerDelay.Interval = 1000;
            this.LooptimerDelay.Tick += new System.EventHandler(this.CWtimerDelay_Tick);
            this.tmrWinkeyStatus.Interval = 1000;
            this.tmrWinkeyStatus.Tick += new System.EventHandler(this.tmrWinkeyStatus_Tick);
            this.tmrTCPCheckRequest.Interval = 10000;
            this.tmrTCPCheckRequest.Tick += new System.EventHandler(this.tmrTCPCheckRequest_Tick);
            this.tmrTest.Interval = 1000;
            this.tmrTest.Tick += new System.EventHandler(this.tmrTest_Tick);
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1904, 1014);
            this.Controls.Add(this.lblSmallDialogue);
            this.Controls.Add(this.rtbSuperCP);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblNew2);
            this.Controls.Add(this.lvDXSpot);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblBand);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.lblUserFrequency);
            this.Controls.Add(this.lblSerialNext);
            this.Controls.Add(this.lblDialogue);
            this.Controls.Add(this.lblEntryCall);
            this.Controls.Add(this.lblEntry2);
            this.Controls.Add(this.lblEntry3);
            this.Controls.Add(this.lblEntry4);
            this.Controls.Add(this.lblEntry5);
            this.Controls.Add(this.lblEntryDate);
            this.Controls.Add(this.lblEntryTimeOn);
            this.Controls.Add(this.txtEntryCall);
            this.Controls.Add(this.txtEntryRSTR);
            this.Controls.Add(this.txtEntryCQZone);
            this.Controls.Add(this.txtEntryRSTS);
            this.Controls.Add(this.txtEntryCountryWorked);
            this.Controls.Add(this.txtEntryDate);
            this.Controls.Add(this.txtEntryTimeOn);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSpotLast);
            this.Controls.Add(this.lblFormBearing);
            this.Controls.Add(this.lblFormMiles);
            this.Controls.Add(this.lblFormContinent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblUrCall);
            this.Controls.Add(this.lblUrClass);
            this.Controls.Add(this.lblUrSec);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkAnyPortionOfCall);
            this.Controls.Add(this.lblPossibleDuplicates);
            this.Controls.Add(this.lblRecentContacts);
            this.Controls.Add(this.radioButtonLast20);
            this.Controls.Add(this.radioButtonAl);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTimeRegular);
            this.Controls.Add(this.lblAMPM);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTimeUTC);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblOperatingTime);
            this.Controls.Add(this.btnOpTime);
            this.Controls.Add(this.lblScore);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblQSO1);
            this.Controls.Add(this.lblScorePoints);
            this.Controls.Add(this.lblQSO2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblQSO3);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblQSO4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lblQSO20);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lblQSO60);
            this.Controls.Add(this.labelSectionTop);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblSecNM);
            this.Controls.Add(this.lblSecNU);
            this.Controls.Add(this.lblSecHI);
            this.Controls.Add(this.lblSecCA);
            this.Controls.Add(this.lblSecAK);
            this.Controls.Add(this.lblSecWY);
            this.Controls.Add(this.lblSecOR);
            this.Controls.Add(this.lblSecNV);
            this.Controls.Add(this.lblSecMT);
            this.Controls.Add(this.lblSecWA);
            this.Controls.Add(this.lblSecUT);
            this.Controls.Add(this.lblSecID);
            this.Controls.Add(this.lblSecAZ);
            this.Controls.Add(this.lblSecWV);
            this.Controls.Add(this.lblSecOH);
            this.Controls.Add(this.lblSecMI);
            this.Controls.Add(this.lblSecWI);
            this.Controls.Add(this.lblSecIN);
            this.Controls.Add(this.lblSecIL);
            this.Controls.Add(this.lblSecSD);
            this.Controls.Add(this.lblSecMO);
            this.Controls.Add(this.lblSecMN);
            this.Controls.Add(this.lblSecND);
            this.Controls.Add(this.lblSecNE);
            this.Controls.Add(this.lblSecKS);
            this.Controls.Add(this.lblSecIA);
            this.Controls.Add(this.lblSecCO);
            this.Controls.Add(this.lblSecNS);
            this.Controls.Add(this.lblSecYT);
            this.Controls.Add(this.lblSecNB);
            this.Controls.Add(this.lblSecQC);
            this.Controls.Add(this.lblSecBC);
            this.Controls.Add(this.lblSecNWT);
            this.Controls.Add(this.lblSecPE);
            this.Controls.Add(this.lblSecAB);
            this.Controls.Add(this.lblSecMB);
            this.Controls.Add(this.lblSecNL);
            this.Controls.Add(this.lblSecON);
            this.Controls.Add(this.lblSecSK);
            this.Controls.Add(this.lblSecCT);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lblDXList);
            this.Controls.Add(this.lbl160);
            this.Controls.Add(this.lstCountryWorked160);
            this.Controls.Add(this.lbl80);
            this.Controls.Add(this.lstCountryWorked80);
            this.Controls.Add(this.lbl40);
            this.Controls.Add(this.lstCountryWorked40);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.lstCountryWorked20);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.lstCountryWorked15);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.lstCountryWorked10);
            this.Controls.Add(this.labelSectionBottom);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtEntryClass);
            this.Controls.Add(this.txtEntrySection);
            this.Controls.Add(this.txtEntryAge);
            this.Controls.Add(this.txtEntryARCI);
            this.Controls.Add(this.txtEntryBand);
            this.Controls.Add(this.txtEntryCategory);
            this.Controls.Add(this.txtEntryCheck);
            this.Controls.Add(this.txtEntryComments);
            this.Controls.Add(this.txtEntryContinent);
            this.Controls.Add(this.txtEntryCountyR);
            this.Controls.Add(this.txtEntryOther1);
            this.Controls.Add(this.txtEntryNameR);
            this.Controls.Add(this.txtEntryMode);
            this.Controls.Add(this.txtEntryLightHouse);
            this.Controls.Add(this.txtEntryITUz);
            this.Controls.Add(this.txtEntryIOTA);
            this.Controls.Add(this.txtEntryIARUzone);
            this.Controls.Add(this.txtEntryGrid);
            this.Controls.Add(this.txtEntryFrequency);
            this.Controls.Add(this.txtEntryFists);
            this.Controls.Add(this.txtEntryPrecedence);
            this.Controls.Add(this.txtEntryPower);
            this.Controls.Add(this.txtEntryPoints);
            this.Controls.Add(this.txtEntryOther8);
            this.Controls.Add(this.txtEntryOther7);
            this.Controls.Add(this.txtEntryOther6);
            this.Controls.Add(this.txtEntryOther5);
            this.Controls.Add(this.txtEntryOther4);
            this.Controls.Add(this.txtEntryOther3);
            this.Controls.Add(this.txtEntryOther2);
            this.Controls.Add(this.txtEntrySatName);
            this.Controls.Add(this.txtEntryQTHGroup);
            this.Controls.Add(this.txtEntryQSLS);
            this.Controls.Add(this.txtEntryQSLR);
            this.Controls.Add(this.txtEntryQSLConfByS);
            this.Controls.Add(this.txtEntryQSLConfByR);
            this.Controls.Add(this.txtEntryPropMode);
            this.Controls.Add(this.txtEntryPrefix);
            this.Controls.Add(this.txtEntryTimeOff);
            this.Controls.Add(this.txtEntryState);
            this.Controls.Add(this.txtEntry1010);
            this.Controls.Add(this.txtEntrySpcNum);
            this.Controls.Add(this.txtEntrySPC);
            this.Controls.Add(this.txtEntrySerialNoR);
            this.Controls.Add(this.menuStrip1);
            this.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.KeyPreview = true;
            this.Location = new Point(0, 0);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "CQ WW DX Contest Log";
            this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.Form1_KeyPress);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseMove += new MouseEventHandler(this.Form1_MouseMove);
            this.Move += new System.EventHandler(this.Form1_Move);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.ResizeBegin += new System.EventHandler(this.Form1_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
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

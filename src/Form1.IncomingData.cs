/*
 * Handles three kinds of incoming data for the main form: DX spot lines from the telnet cluster,
 * QSO transactions from TCP network logging, and frequency and mode readings from the rig.
 * TCPDataHasArrived, which the constructor subscribes to the telnet worker, parses each DX line
 * into a VariablesDXSpotRecord using fixed column positions. It fills in country details, drops
 * the spot if the continent or spot filters reject it, optionally speaks it, and inserts it at the
 * top of a spot list capped at 100 rows. NetworkTransactionFromServer dispatches on a transaction
 * name to add, fetch, clear, list, check, delete or edit records in the shared QSOList.QSOlist and
 * MainWorker counters, pausing fileTimer and tmrTCPCheckRequest while it does so. SetTextRig
 * copies rig readings into the entry boxes and runs band or mode change actions only when the
 * derived band or mode category changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CefSharp.WinForms;
using System.Linq;
using System.Speech.Synthesis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.IO;
using FlexLib;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Called by the telnet worker for each received line. Any exception raised while parsing
        /// or displaying the line is caught by the empty catch at the end, so the line is simply
        /// dropped.
        /// </summary>
        public void TCPDataHasArrived(string line)
        {
            try
            {
                // Runs before any length or prefix check, so every received line, including short
                // or non-spot lines, resets the keep-alive counter.
                MainWorker.telnetWorker.ResetKeepAliveCounter();

                // A long line that does not start with "DX" is taken to be a SHOW/DX reply and is
                // rewritten into DX spot form, so the parser below only has to handle one layout.
                if (line.Length > 69)
                {
                    if (line.Substring(0, 2).ToUpper() != "DX")
                    {
                        //Convert from SHOW/DX to DX command.
                        line = DXFiltering.ConvertShowDXToDX(line);
                    }
                }

                // Only lines that are longer than 38 characters and start with "DX" are treated as
                // spots. The fixed slices below reach column 74, so a shorter line throws and is
                // dropped by the catch.
                if (line.Length > 38)
                {
                    if (line.Substring(0, 2).ToUpper() == "DX")
                    {
                        // The raw line is relayed to other network clients before any filtering.
                        // Clients therefore receive spots that this station may later hide.
                        // Relaying happens only when TelnetDXDataSource returns 0.
                        if (NetworkBandAndChat.NetworkFunctionsEnabled)
                        {
                            if (MainWorker.telnetWorker.TelnetDXDataSource() == 0)
                            {
                                networkBandAndChat.DistributeDXToOtherClients(line);
                            }
                        }

                        // The end of the spotter field is found from the colon when one appears
                        // before column 20; otherwise column 16 is used. Example: in "DX de K1ABC:
                        // 14025.0 ..." the colon is at index 11, so the frequency slice starts at
                        // 12.
                        int firstVariableLocation = 16;
                        int colonIndex = line.IndexOf(":");
                        // A colon at index 20 or later is ignored, so a colon inside the comment
                        // text cannot move the field boundary.
                        if (colonIndex > -1 && colonIndex < 20)
                        {
                            firstVariableLocation = colonIndex + 1;
                        }

                        VariablesDXSpotRecord recordIn = new VariablesDXSpotRecord();
                        // Call, comments and time come from fixed columns: the call from 26–38,
                        // the comments from 39–69 and the time from 70–74. Only the call is
                        // upper-cased.
                        recordIn.dxCall = line.Substring(26, 13).ToUpper().Trim();
                        recordIn.dxComments = line.Substring(39, 31).Trim();
                        recordIn.dxDateTime2 = line.Substring(70, 5).Trim();
                        // The UTC timestamp is the moment the line was received, not the time
                        // printed in the line.
                        recordIn.dxDateTimeUTC = DateTime.UtcNow;

                        // The frequency text runs from the end of the spotter field up to column
                        // 25. Example: with firstVariableLocation 12 the slice is Substring(12,
                        // 13).
                        double frequencyForConversion = StringFunctions.TryParseStringToDouble(line.Substring(firstVariableLocation, 25 - firstVariableLocation).Trim());
                        // Spots carry frequency in kHz; dividing by 1000 and formatting with N4
                        // gives MHz to four decimals. Example: 14025.0 / 1000 = 14.025, stored as
                        // "14.0250".
                        recordIn.dxFrequency = (frequencyForConversion / 1000).ToString("N4");

                        // The spotter is the text from column 6 up to the frequency field. When
                        // the colon sets the boundary, the colon itself falls inside this slice
                        // before trimming.
                        recordIn.dxFrom = line.Substring(6, firstVariableLocation - 6).Trim();
                        // This is a provisional prefix. It is replaced by the table prefix when
                        // the country lookup succeeds, or given a " *" suffix when it fails.
                        recordIn.dxPrefix = CountryList.DeterminePrefix(recordIn.dxCall);
                        int pfxIndex = 0;
                        int pfxCount = 0;
                        byte countryFound = 0;
                        // On a hit the lookup sets countryFound to 1 and pfxIndex to a row that
                        // indexes all of the parallel CountryList arrays used below.
                        CountryList.CountryLookup(recordIn.dxCall, CountryList.countryPrefix, CountryList.countryCounter, ref pfxIndex, ref pfxCount, ref countryFound);
                        if (countryFound == 1)
                        {
                            recordIn.dxQTH = CountryList.countryName[pfxIndex];
                            recordIn.dxPrefix = CountryList.countryPrefix[pfxIndex];
                            recordIn.dxContinent = CountryList.countryContinent[pfxIndex];
                            recordIn.dxITUZone = CountryList.countryITUZone[pfxIndex];
                            recordIn.dxCQZone = CountryList.countryCQZone[pfxIndex];
                            // Bearing and distance run from the country's table coordinates to the
                            // user's configured position. N0 rounds them to whole numbers with
                            // group separators.
                            recordIn.dxBearing = MainWorker.CalculateBearing(CountryList.countryLatitude[pfxIndex], CountryList.countryLongitude[pfxIndex], Variables.userLatitude, Variables.userLongitude).ToString("N0");
                            recordIn.dxDistance = MainWorker.CalculateDistance(CountryList.countryLatitude[pfxIndex], CountryList.countryLongitude[pfxIndex], Variables.userLatitude, Variables.userLongitude).ToString("N0");
                            // The continent display switches apply only when the country is known.
                            // An unrecognised call skips these checks and continues to the general
                            // filter.
                            if (recordIn.dxContinent == "AF" && !MainWorker.telnetWorker.DisplayAF()) { return; };
                            if (recordIn.dxContinent == "AS" && !MainWorker.telnetWorker.DisplayAS()) { return; };
                            if (recordIn.dxContinent == "EU" && !MainWorker.telnetWorker.DisplayEU()) { return; };
                            if (recordIn.dxContinent == "NA" && !MainWorker.telnetWorker.DisplayNA()) { return; };
                            if (recordIn.dxContinent == "OC" && !MainWorker.telnetWorker.DisplayOC()) { return; };
                            if (recordIn.dxContinent == "SA" && !MainWorker.telnetWorker.DisplaySA()) { return; };
                        }
                        else
                        {
                            // An unknown country leaves QTH, continent, bearing and distance
                            // empty, and its zones keep their defaults. The " *" on the prefix
                            // marks it as unmatched in the list.
                            recordIn.dxQTH = "";
                            recordIn.dxPrefix = CountryList.DeterminePrefix(recordIn.dxCall) + " *";
                            recordIn.dxContinent = "";
                            recordIn.dxBearing = "";
                            recordIn.dxDistance = "";
                        }

                        // A spot that fails the user's filters returns here, before speech,
                        // storage and display. The last two arguments are passed as empty strings.
                        if (!DXFiltering.PassFilter(recordIn.dxDateTimeUTC, recordIn.dxCall, recordIn.dxFrequency, recordIn.dxQTH, recordIn.dxStatus,
                            recordIn.dxComments, recordIn.dxFrom, recordIn.dxPrefix, recordIn.dxDateTime2, recordIn.dxContinent,
                            recordIn.dxBearing, recordIn.dxDistance, recordIn.dxCQZone, recordIn.dxITUZone, "", "")) { return; }

                        //if area included in SSB/CW selection
                        if (MainWorker.telnetWorker.PlayDXSpeak())
                        {
                            double frequencyMHz = 0;
                            // The formatted MHz string is parsed back to a number for mode lookup.
                            // If parsing fails, the announcement is skipped but the spot is still
                            // stored.
                            if (double.TryParse(recordIn.dxFrequency, out frequencyMHz))
                            {
                                //bands rarely overlap at edge, so should be reliable to check band by frequency and then nearest CW edge versus nearest SSB edge.
                                string playbackBand = BandSectionStateLookup.BandFromFrequency(recordIn.dxFrequency);
                                //CW sections rarely overlap at edge, so should be reliable.
                                string playbackMode = "SSB";
                                // DetermineMode starts from "SSB" as its fallback. Any result
                                // other than "CW", such as a digital mode, is then reduced to
                                // "SSB", so only two mode words are ever spoken.
                                playbackMode = RigInterface.DetermineMode(frequencyMHz, playbackMode, false);
                                if (playbackMode != "CW") { playbackMode = "SSB"; };

                                SpeakText speech = new SpeakText();
                                // The announcement gives the QTH, band and mode and is played
                                // asynchronously, so this handler does not wait for the speech to
                                // finish.
                                speech.SpeakASynchronously(", " + recordIn.dxQTH + ", " + playbackBand + ", " + playbackMode);//String to be played as audio.
                            }
                        }

                        // The needed-status is worked out from the filled record and stored with
                        // it before the spot is added to the lookup array and the list.
                        recordIn.dxStatus = NeededSpotCheck(recordIn);

                        DXFiltering.AddDXSpotToArray(recordIn.dxCall, recordIn.dxPrefix, recordIn.dxFrequency, recordIn.dxDateTimeUTC, recordIn.dxStatus, "", "", "", "");

                        // DXSpotslist appends the newest spot at the end, while the list view
                        // inserts it at row 0. The oldest spot is therefore index 0 in the list
                        // and row 99 in the view.
                        DXSpotsList.DXSpotslist.Add(recordIn);
                        // Once the view holds 100 rows, the oldest spot is removed from both the
                        // list and the view before the new one is inserted, so the display never
                        // grows past 100 rows.
                        if (lvDXSpot.Items.Count > 99)
                        {
                            // The oldest spot's comments are passed on before that spot is
                            // removed, because after RemoveAt(0) index 0 refers to a different
                            // spot.
                            RemoveOldSpotCheck(DXSpotsList.DXSpotslist[0].dxComments);
                            DXSpotsList.DXSpotslist.RemoveAt(0);
                            FormFunctions.SetRemoveTextListViewItem(this, lvDXSpot, 99);
                        }
                        MainWorker.InsertCallInDXList(this, lvDXSpot, 0);

                        // dxCall was upper-cased and trimmed, so Variables.userCall matches only
                        // when it is stored in the same form.
                        if (recordIn.dxCall == Variables.userCall)
                        {
                            if (Variables.PlayAudioAlertWhenMyCallSpotted)
                            {
                                System.Media.SystemSounds.Beep.Play();
                            }
                            // Both labels show the same white-on-black alert naming the spotter
                            // and the MHz frequency.
                            FormFunctions.SetTextToControl(this, lblDialogue, "You've been spotted!\r\nby " + recordIn.dxFrom + " " + recordIn.dxFrequency + "!", 0, true);
                            FormFunctions.SetNewControlColor(this, lblDialogue, Color.Black, Color.White);
                            FormFunctions.SetTextToControl(this, lblPossibleDuplicates, "You've been spotted!\r\nby " + recordIn.dxFrom + " " + recordIn.dxFrequency + "!", 0, true);
                            FormFunctions.SetNewControlColor(this, lblPossibleDuplicates, Color.Black, Color.White);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Instance used by this form for rig control; the static RigInterface members are called
        /// separately.
        /// </summary>
        private RigInterface rigInterface = new RigInterface();

        /// <summary>
        /// Starts at -1, before any column has been chosen for sorting.
        /// </summary>
        private int sortColumn = -1;

        /// <summary>
        /// Starts true and is not changed in this part of the class.
        /// </summary>
        private bool LoadingForm1 = true;
        /// <summary>
        /// Starts empty, so the first band overlap alert never matches a previous one.
        /// </summary>
        private string LastBandOverlapAlert = "";

        /// <summary>
        /// Fixed at 40 entries. The abbreviation and name arrays share the same size and are meant
        /// to be read by the same index.
        /// </summary>
        private string[] LookupSectionAbbreviation = new string[40];
        private string[] LookupSectionName = new string[40];

        /// <summary>
        /// Set to true in NetworkTransactionFromServer when an ADD arrives whose FLDCALL field
        /// equals LastEnteredCall while it is false.
        /// </summary>
        private bool TCPEntryVerified = true;
        private string LastEnteredCall = "";

        /// <summary>
        /// The steps run in a fixed order. The contest mode gets its default before
        /// MainWorker.OnStart runs. The telnet callback is subscribed, and networkBandAndChat is
        /// created before frmNetworkDisplay, which takes it as a constructor argument.
        /// InitializeComponent must run before AppendMenuItems so that viewToolStripMenuItem
        /// exists. Any failure is shown in a message box and its details are copied to the
        /// clipboard.
        /// </summary>
        public Form1()
        {
            try
            {
                // An empty contest mode is replaced with "CW", so later code always finds a mode
                // value.
                if (Variables.ModeForThisContest == "")
                {
                    Variables.ModeForThisContest = "CW";
                }
                MainWorker.OnStart();
                DisplayLogo();
                MainWorker.telnetWorker.Subscribe(new clsTelnet.UpdateLogCallback(TCPDataHasArrived));
                networkBandAndChat = new NetworkBandAndChat();
                formNetworkDisplay = new frmNetworkDisplay(networkBandAndChat);
                InitializeComponent();
                TelvalinExtensions.AppendMenuItems(viewToolStripMenuItem);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error starting program from Form1().\r\n\r\n" + StringFunctions.GetExceptionDetails(ex), "Error Starting Program", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Clipboard.SetText(StringFunctions.GetExceptionDetails(ex));
            }
        }

        /// <summary>
        /// Handles one network logging transaction, identified by the Transaction name, with its
        /// payload in data. If this PC is set to file share, it only sends back and shows warnings.
        /// Otherwise the separate if blocks compare against distinct names, so at most one branch
        /// runs per call.
        /// </summary>
        private void NetworkTransactionFromServer(string transactionFrom, string Transaction, string data)
        {
            if (!NetworkLogging.TCPNetworkLogging)
            {
                // Only the server side replies to the sender, and only when the sender's name is
                // known. The reply is a MESG record addressed back to transactionFrom.
                if (!NetworkLogging.TCPNetworkClient && transactionFrom.Length > 0)
                {
                    networkBandAndChat.SendFromClientToServer("<BOR><MESG><TO>" + transactionFrom + "</TO><FROM>" + NetworkBandAndChat.thisClientName + "</FROM><MSGTXT>MESSAGE FROM SERVER:  WARNING, " +
                        transactionFrom + " attempted a transaction by TCP Networking, but the server " + NetworkBandAndChat.ServerName + " is set to File Share!  If you are networking by TCP, the server must also be set to TCP or your record will not be saved to a file.  " +
                        "ALL PCs on your network MUST either be set to File Share or TCP.  Click Settings > Network to configure your network settings on this client or the server to correct the problem.  " +
                        "Then reenter the contact.</MSGTXT><EOR>");
                }
                // The local warning appears on both client and server, whatever the sender's name.
                FormFunctions.SetTextToControl(this, lblDialogue, "Warning, a PC on your network attempted a transaction by TCP Networking, but " +
                    "this PC is set to file share!  Click Settings > Network to configure your network settings.", 0, true);
            }
            else if (NetworkLogging.TCPNetworkLogging)
            {
                try
                {
                    // ADD appends a newly logged contact. Both timers stay paused from here until
                    // the end of the branch, so the periodic file and check work cannot run
                    // against a half-updated list.
                    if (Transaction == "ADD")
                    {
                        // A pending entry of this PC's is confirmed when the broadcast ADD carries
                        // the same call, which also resets the verification seconds count.
                        if (!TCPEntryVerified && StringFunctions.ParseFieldInXMLRecord(data,"FLDCALL")==LastEnteredCall)
                        {
                            TCPEntryVerified = true;
                            TCPSecondsElapsedForVerification = 0;
                        }
                        Backup.needToBackup = true;
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, false);
                        VariablesQSORecord addQso = NetworkLogging.CreateQSORecord(data);
                        // The local key counter is incremented and assigned to the new record,
                        // replacing whatever key came in the payload. Example: a counter of 41
                        // gives this record key 42.
                        MainWorker.LastLoadedPrimaryKeyNumberIncrement++;
                        addQso.fldPrimaryKey = MainWorker.LastLoadedPrimaryKeyNumberIncrement;
                        QSOList.QSOlist.Add(addQso);
                        MainWorker.CCounter = QSOList.QSOlist.Count;
                        // With previous matches listed on the call tab, the whole list goes
                        // through TCPNetworkListCalls, which may defer the refresh. Otherwise only
                        // the new row is inserted.
                        if (!Variables.ListPreviousMatchesOnCallTab)
                        {
                            MainWorker.InsertCallInMainList(this, listView1, -1, addQso);
                        }
                        else
                        {
                            TCPNetworkListCalls();
                        }
                        System.Windows.Forms.Application.DoEvents();

                        // Only the server writes the record to the log file. Clients update their
                        // in-memory state and scores only.
                        if (!NetworkLogging.TCPNetworkClient)
                        {
                            FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
                            // When CheckFileAndSaveRecord returns anything other than "None",
                            // scores are rebuilt in full from RAM and the list is refreshed. With
                            // "None", the single record is added to the running totals.
                            if (NetworkLogging.CheckFileAndSaveRecord(addQso) != "None")
                            {
                                UpdateMultiplierListsOnLoad();
                                ColorSectionsWorkedOnLoad();
                                MainWorker.ScoreTotalsRefreshFromRam();
                                TCPNetworkListCalls();
                            }
                            else
                            {
                                UpdateMultiplierListsOnLoad();
                                ColorSectionsWorkedOnLoad();
                                MainWorker.UpdateScoreTotals(addQso);
                            }
                            UpdateScoreLabels();
                            FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                            // Clears the database-access flag once the server's file write and
                            // score update have finished.
                            accessingDatabase = false;
                        }
                        else
                        {
                            UpdateMultiplierListsOnLoad();
                            ColorSectionsWorkedOnLoad();
                            MainWorker.UpdateScoreTotals(addQso);
                            UpdateScoreLabels();
                        }

                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, true);
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                        MainWorker.PostEnterProcessingTCP(this, txtEntryCall, txtEntryFrequency);
                    }

                    // GET adds one record from a full-log download, keeping its own key. The
                    // counter follows the last key received, so after the download it matches the
                    // newest record once LIST sorts the list.
                    if (Transaction == "GET")
                    {
                        VariablesQSORecord addQso = NetworkLogging.CreateQSORecord(data);
                        QSOList.QSOlist.Add(addQso);
                        MainWorker.CCounter = QSOList.QSOlist.Count;
                        MainWorker.LastLoadedPrimaryKeyNumberIncrement = addQso.fldPrimaryKey;
                    }

                    // CLEAR starts a full-log download. It empties the list and resets all counts
                    // and keys. Both timers stay off until LIST turns them back on, so GET records
                    // arriving in between build the list from nothing.
                    if (Transaction == "CLEAR")
                    {
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, false);
                        QSOList.QSOlist.Clear();
                        MainWorker.CCounter = 0;
                        MainWorker.CWContactCount = 0;
                        MainWorker.PHContactCount = 0;
                        MainWorker.DIGContactCount = 0;
                        MainWorker.TotalContactPoints = 0;
                        MainWorker.DeductedPoints = 0;
                        MainWorker.LastLoadedPrimaryKey = 0;
                        MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;
                        FormFunctions.SetTextToControl(this, lblDialogue, "Retrieving full log via TCP, please wait... ", 0, true);
                    }

                    if (Transaction == "LIST")
                    {
                        // LIST ends the download. It sorts by key, since records can arrive out of
                        // order, rebuilds multipliers, scores and the main list, clears the
                        // waiting message and restarts both timers.
                        QSOList.QSOlist = QSOList.QSOlist.OrderBy(x => x.fldPrimaryKey).ToList();
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        MainWorker.ScoreTotalsRefreshFromRam();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);
                        FormFunctions.SetTextToControl(this, lblDialogue, "", 0, true);
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, true);
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                    }

                    // CHECK carries the server's record count and last key. A parse failure leaves
                    // the value at 0, which then counts as a mismatch unless the local value is
                    // also 0.
                    if (Transaction == "CHECK" && NetworkLogging.TCPNetworkClient == true) //only the client should care if it's sync
                    {
                        int totals;
                        int.TryParse(StringFunctions.ParseFieldInXMLRecord(data, "COUNT"), out totals);
                        int lastpkey;
                        int.TryParse(StringFunctions.ParseFieldInXMLRecord(data, "LAST"), out lastpkey);

                        // Any difference in count or last key sends an OPEN request to the server.
                        // Example: the server reports 120 records and the client holds 119.
                        if (totals != MainWorker.CCounter || lastpkey != MainWorker.LastLoadedPrimaryKeyNumberIncrement)
                        {
                            networkBandAndChat.SendFromClientToServer("<BOR><NTWK><OPEN>");
                        }

                    }

                    // DELETE carries only the primary key as text. If that text does not parse,
                    // TryParse sets the key to 0.
                    if (Transaction == "DELETE")
                    {
                        Backup.needToBackup = true;
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, false);

                        string recordDelete = data;
                        int qRecordint = -1;
                        int.TryParse(recordDelete, out qRecordint);

                        // Find returns null when no record has the key, so IndexOf gives -1 and
                        // nothing is removed.
                        VariablesQSORecord qso = QSOList.QSOlist.Find(c => c.fldPrimaryKey == qRecordint);
                        int i2 = QSOList.QSOlist.IndexOf(qso);
                        if (i2 > -1)
                        {
                            QSOList.QSOlist.RemoveAt(i2);
                        }
                        MainWorker.CCounter = QSOList.QSOlist.Count;
                        if (QSOList.QSOlist.Count > 0)
                        {
                            // If the deleted record held the highest loaded key, the last loaded
                            // key is lowered to the last remaining record's key. It is never
                            // raised here.
                            if (MainWorker.LastLoadedPrimaryKey > QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldPrimaryKey)
                            {
                                MainWorker.LastLoadedPrimaryKey = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldPrimaryKey;
                            }
                        }
                        else
                        {
                            // An empty list resets both key trackers to 0, matching the state
                            // after CLEAR.
                            MainWorker.LastLoadedPrimaryKey = 0;
                            MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;
                        }

                        // A key that is not listed here (already deleted) has no score to take off.
                        if (qso != null)
                        {
                            // Mode totals and contact points are reduced using the removed
                            // record's own mode and points, so scores stay consistent without a
                            // full recount.
                            MainWorker.ReduceScoreTotalsForPartialUpdateFromFile(qso.fldModeContest);
                            MainWorker.TotalContactPoints -= qso.fldPoints;
                        }
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);
                        if (!NetworkLogging.TCPNetworkClient)
                        {
                            // Only the server deletes the row from the Access database file, using
                            // the parsed key.
                            string SQLcommand = "delete from tblcontacts where fldPrimaryKey=" + qRecordint.ToString();
                            AccessDatabaseManager.SendSQLCommandResetCounter(MainWorker.userPathFile, SQLcommand);
                        }

                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, true);
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                    }

                    if (Transaction == "EDIT")
                    {
                        Backup.needToBackup = true;
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, false);
                        // EDIT carries the complete updated record. The server writes it to the
                        // file first, and then every PC updates its in-memory copy.
                        VariablesQSORecord qso = NetworkLogging.CreateQSORecord(data);
                        if (!NetworkLogging.TCPNetworkClient)
                        {
                            MainWorker.EditExistingRecord(MainWorker.userPathFile, qso, qso.fldPrimaryKey);
                        }

                        // A record is matched by primary key. If no record has that key, the
                        // in-memory list is left unchanged, but the refresh below still runs.
                        VariablesQSORecord editQSO = QSOList.QSOlist.Find(c => c.fldPrimaryKey == qso.fldPrimaryKey);
                        int i2 = QSOList.QSOlist.IndexOf(editQSO);
                        if (i2 > -1)
                        {
                            // The matching record's fields are overwritten one by one rather than
                            // the record being replaced, so other references to that object see
                            // the new values.
                            QSOList.QSOlist[i2].fldAge = qso.fldAge;
                            QSOList.QSOlist[i2].fldARCI = qso.fldARCI;
                            QSOList.QSOlist[i2].fldBand = qso.fldBand;
                            QSOList.QSOlist[i2].fldCall = qso.fldCall;
                            QSOList.QSOlist[i2].fldCategory = qso.fldCategory;
                            QSOList.QSOlist[i2].fldCheck = qso.fldCheck;
                            QSOList.QSOlist[i2].fldComments = qso.fldComments;
                            QSOList.QSOlist[i2].fldComputerName = qso.fldComputerName;
                            QSOList.QSOlist[i2].fldContestID = qso.fldContestID;
                            QSOList.QSOlist[i2].fldContinent = qso.fldContinent;
                            QSOList.QSOlist[i2].fldCountryWorked = qso.fldCountryWorked;
                            QSOList.QSOlist[i2].fldCountryDXCC = qso.fldCountryDXCC;
                            QSOList.QSOlist[i2].fldCountyR = qso.fldCountyR;
                            QSOList.QSOlist[i2].fldCountyS = qso.fldCountyS;
                            QSOList.QSOlist[i2].fldCQZone = qso.fldCQZone;
                            QSOList.QSOlist[i2].fldClass = qso.fldClass;
                            QSOList.QSOlist[i2].fldFists = qso.fldFists;
                            QSOList.QSOlist[i2].fldFrequency = qso.fldFrequency;
                            QSOList.QSOlist[i2].fldFuture1 = qso.fldFuture1;
                            QSOList.QSOlist[i2].fldFuture2 = qso.fldFuture2;
                            QSOList.QSOlist[i2].fldGridR = qso.fldGridR;
                            QSOList.QSOlist[i2].fldGridS = qso.fldGridS;
                            QSOList.QSOlist[i2].fldIARUZone = qso.fldIARUZone;
                            QSOList.QSOlist[i2].fldInitials = qso.fldInitials;
                            QSOList.QSOlist[i2].fldIOTA = qso.fldIOTA;
                            QSOList.QSOlist[i2].fldITUZone = qso.fldITUZone;
                            QSOList.QSOlist[i2].fldLightHouse = qso.fldLightHouse;
                            QSOList.QSOlist[i2].fldMode = qso.fldMode;
                            QSOList.QSOlist[i2].fldModeContest = qso.fldModeContest;
                            QSOList.QSOlist[i2].fldNameR = qso.fldNameR;
                            QSOList.QSOlist[i2].fldNameS = qso.fldNameS;
                            QSOList.QSOlist[i2].fldOperator = qso.fldOperator;
                            QSOList.QSOlist[i2].fldOther1 = qso.fldOther1;
                            QSOList.QSOlist[i2].fldOther2 = qso.fldOther2;
                            QSOList.QSOlist[i2].fldOther3 = qso.fldOther3;
                            QSOList.QSOlist[i2].fldOther4 = qso.fldOther4;
                            QSOList.QSOlist[i2].fldOther5 = qso.fldOther5;
                            QSOList.QSOlist[i2].fldOther6 = qso.fldOther6;
                            QSOList.QSOlist[i2].fldOther7 = qso.fldOther7;
                            QSOList.QSOlist[i2].fldOther8 = qso.fldOther8;
                            QSOList.QSOlist[i2].fldPrimaryKey = qso.fldPrimaryKey;
                            QSOList.QSOlist[i2].fldPoints = qso.fldPoints;
                            QSOList.QSOlist[i2].fldPower = qso.fldPower;
                            QSOList.QSOlist[i2].fldPrecedence = qso.fldPrecedence;
                            QSOList.QSOlist[i2].fldPrefix = qso.fldPrefix;
                            QSOList.QSOlist[i2].fldPropMode = qso.fldPropMode;
                            QSOList.QSOlist[i2].fldQSLConfByR = qso.fldQSLConfByR;
                            QSOList.QSOlist[i2].fldQSLConfByS = qso.fldQSLConfByS;
                            QSOList.QSOlist[i2].fldQSLR = qso.fldQSLR;
                            QSOList.QSOlist[i2].fldQSLS = qso.fldQSLS;
                            QSOList.QSOlist[i2].fldQTHGroup = qso.fldQTHGroup;
                            QSOList.QSOlist[i2].fldRstR = qso.fldRstR;
                            QSOList.QSOlist[i2].fldRstS = qso.fldRstS;
                            QSOList.QSOlist[i2].fldSatName = qso.fldSatName;
                            QSOList.QSOlist[i2].fldSection = qso.fldSection;
                            QSOList.QSOlist[i2].fldSerialNoR = qso.fldSerialNoR;
                            QSOList.QSOlist[i2].fldSerialNoS = qso.fldSerialNoS;
                            QSOList.QSOlist[i2].fldSPC = qso.fldSPC;
                            QSOList.QSOlist[i2].fldSPCNum = qso.fldSPCNum;
                            QSOList.QSOlist[i2].fldState = qso.fldState;
                            QSOList.QSOlist[i2].fldStation = qso.fldStation;
                            QSOList.QSOlist[i2].fldTenTen = qso.fldTenTen;
                            QSOList.QSOlist[i2].fldTransmitterID = qso.fldTransmitterID;
                            QSOList.QSOlist[i2].fldDateStr = qso.fldDateStr;
                            QSOList.QSOlist[i2].fldTimeOnStr = qso.fldTimeOnStr;
                            QSOList.QSOlist[i2].fldTimeOffStr = qso.fldTimeOffStr;
                        }
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        // An edit can change band, mode or points, so scores are rebuilt from RAM
                        // instead of being adjusted.
                        MainWorker.ScoreTotalsRefreshFromRam();
                        TCPNetworkListCalls();
                        UpdateScoreLabels();
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, true);
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                    }
                }
                catch (Exception ex)
                {
                    // Shows the sender, the transaction name and the exception message. The timers
                    // paused by the failing branch are not turned back on here.
                    MessageBox.Show("Error processing TCP request from " + transactionFrom + " to " + Transaction + ".\r\n\r\n" + ex.Message, "Error Processing TCP Request", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Turns fileTimer off and leaves it off, so each caller turns it back on afterwards. It
        /// relists the main list right away only when list-all is off, the call entry box is empty
        /// and the delete button is hidden. Otherwise it sets NeedToList so the refresh happens
        /// later.
        /// </summary>
        private void TCPNetworkListCalls()
        {
            FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
            if (!MainWorker.listAll && (FormFunctions.ReadTextBoxTextSafe(this, txtEntryCall).Length == 0 && !btnDelete.Visible))
            {
                MainWorker.ListCallsInMainList(this, listView1, -1);
            }
            else
            {
                MainWorker.NeedToList = true;
            }
        }

        /// <summary>
        /// Applies a rig reading to the entry boxes. Nothing happens while the rig interface is
        /// temporarily disabled.
        /// </summary>
        private void SetTextRig(string frequency, string mode)
        {
            if (RigInterface.TemporarilyDisableRigInterface) { return; }

            // The frequency box is written only when the text actually differs, which avoids
            // needless updates on repeated identical readings.
            if (frequency.Length > 0 && txtEntryFrequency.Text != frequency)
            {
                FormFunctions.SetTextToControl(this, txtEntryFrequency, frequency, 0, true);
            }

            // The rig's mode is applied only when the interface is set to return modes.
            if (RigInterface.ReturnMode && mode.Length > 0 && txtEntryMode.Text != mode)
            {
                FormFunctions.SetTextToControl(this, txtEntryMode, mode, 0, true);
            }

            string band = BandSectionStateLookup.BandFromFrequency(frequency);
            // An empty band, meaning the frequency is in no known band, leaves the current band
            // unchanged. Band change and startup check actions run only when the band really
            // changes.
            if (band.Length > 0 && band != Variables.currentBand)
            {
                Variables.currentBand = band;
                mnuBandChangeActions();
                mnuBandCheckOnStartup();
            }
            // The band box is written on every reading, so it shows the current band even when no
            // change happened.
            FormFunctions.SetTextToControl(this, txtEntryBand, Variables.currentBand, 0, true);

            if (RigInterface.ReturnMode && mode.Length > 0)
            {
                // Modes are compared by category, so switching between two modes of the same
                // category does not trigger the mode change actions.
                string modeCategory = RigInterface.PH_CWorDig(mode);
                if (modeCategory.Length > 0 && modeCategory != RigInterface.PH_CWorDig(Variables.currentMode))
                {
                    Variables.currentMode = modeCategory;
                    mnuModeChangeActions();
                    mnuModeCheckOnStartup();
                }
            }
        }
    }
}

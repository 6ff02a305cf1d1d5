using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The program's shared work: start-up and settings, the log file, the entry rules, the lists
    /// and the score, and the commands the main form hands on.
    /// </summary>
    static class MainWorker
    {
        #region Start, settings, clocks [start]

        public static string userPathSettings = "";
        public static string userPathShared = "";
        public static string userPathFile = "";

        /// <summary>
        /// The settings file as loaded at start. Each part of the program reads its keys from it
        /// in its LoadSettings and writes them back in its SaveSettings.
        /// </summary>
        public static UserPreferencesGeneric Settings = new UserPreferencesGeneric();

        public static clsTelnet telnetWorker = new clsTelnet();
        public static int RefreshRate = 60000;
        public static int ContestSecondsElapsed;

        // The CQ zone labels of the main form, by index: their text and the label itself.
        public static string[] lblSecAbbr = new string[40];
        public static Label[] lblSecCtl = new Label[40];
        public static int SectionCounter;

        private static string SettingsFile
        {
            get { return userPathSettings + "\\Settings.xml"; }
        }

        /// <summary>
        /// Makes the settings and shared folders on the first start and reads the settings file.
        /// </summary>
        public static void OnStart()
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            userPathSettings = documents + "\\FENVIDEX Software\\CQ WW";
            userPathShared = documents + "\\FENVIDEX Software\\Shared";
            Directory.CreateDirectory(userPathSettings);
            Directory.CreateDirectory(userPathShared);

            Settings = new UserPreferencesGeneric();
            Settings.LoadSettingsFile(SettingsFile);
            UserPreferencesGeneric p = Settings;

            userPathFile = p.GetUserPerferences("userPathFile", userPathSettings + "\\LogData.mdb");
            RefreshRate = ReadInt(p, "RefreshRate", 60000);
            ContestSecondsElapsed = ReadInt(p, "ContestSecondsElapsed", 0);
            AllowDuplicates = ReadBool(p, "AllowDuplicates", false);

            Variables.userCall = p.GetUserPerferences("userCall", "");
            Variables.userOperator = p.GetUserPerferences("userOperator", "");
            Variables.userInitials = p.GetUserPerferences("userInitials", "");
            Variables.userTransmitterID = p.GetUserPerferences("userTransmitterID", "0");
            Variables.userCQZone = p.GetUserPerferences("userCQZone", "");
            Variables.userContinent = p.GetUserPerferences("userContinent", "");
            Variables.userCountry = p.GetUserPerferences("userCountry", "");
            Variables.userLatitude = ReadDouble(p, "userLatitude", 0);
            Variables.userLongitude = ReadDouble(p, "userLongitude", 0);
            Variables.userShowSettingsFormOnStartup = ReadBool(p, "userShowSettingsFormOnStartup", false);
            Variables.RegistrationCall = p.GetUserPerferences("RegistrationCall", "");
            // The registered state is never read from the file: the kept call and password are
            // checked again at every start.
            Variables.userPasswordStatus = frmSplash.PasswordIsValid(Variables.RegistrationCall, p.GetUserPerferences("RegistrationPassword", "")) ? "7.8" : "";

            Variables.currentBand = p.GetUserPerferences("currentBand", "20");
            Variables.currentMode = p.GetUserPerferences("currentMode", "CW");
            Variables.ModeForThisContest = p.GetUserPerferences("ModeForThisContest", "CW");
            Variables.RSTDefaultCW = p.GetUserPerferences("RSTDefaultCW", "599");
            Variables.RSTDefaultPH = p.GetUserPerferences("RSTDefaultPH", "59");
            Variables.RSTDefaultDIG = p.GetUserPerferences("RSTDefaultDIG", "599");
            Variables.RecordRST = ReadBool(p, "RecordRST", true);
            Variables.LeapOverRSTFields = ReadBool(p, "LeapOverRSTFields", false);
            Variables.ListPreviousMatchesOnCallTab = ReadBool(p, "ListPreviousMatchesOnCallTab", false);
            Variables.FillFieldsWhenTabbingFromCall = ReadBool(p, "FillFieldsWhenTabbingFromCall", false);
            Variables.BearingAsCompassPoint = ReadBool(p, "BearingAsCompassPoint", false);
            Variables.VoiceNavigationEnabled = ReadInt(p, "VoiceNavigationEnabled", 0);
            Variables.SpotStationsOnEntry = ReadBool(p, "SpotStationsOnEntry", false);
            Variables.PlayAudioAlertWhenMyCallSpotted = ReadBool(p, "PlayAudioAlertWhenMyCallSpotted", true);
            Variables.N3FJPTCPEnabled = ReadBool(p, "N3FJPTCPEnabled", false);
            Variables.ShowBandMapOnStart = ReadBool(p, "ShowBandMapOnStart", false);
            Variables.ShowFrequencyChangeFormOnStart = ReadBool(p, "ShowFrequencyChangeFormOnStart", false);
            Variables.ShowSeparateDXFormOnStart = ReadBool(p, "ShowSeparateDXFormOnStart", false);
            Variables.DisplayDXSpotsSumGraphOnStartUp = ReadBool(p, "DisplayDXSpotsSumGraphOnStartUp", false);

            Variables.userFormSize = ReadDouble(p, "userFormSize", 1);
            Variables.ResetFormWidthandHeight = false;
            Variables.FormLocationX = ReadInt(p, "FormLocationX", 0);
            Variables.FormLocationY = ReadInt(p, "FormLocationY", 0);
            Variables.FormWidth = ReadInt(p, "FormWidth", 0);
            Variables.FormHeight = ReadInt(p, "FormHeight", 0);

            Variables.MultiplierColorWorked = ReadColor(p, "MultiplierColorWorked", Color.Blue);
            Variables.MultiplierColorRemaining = ReadColor(p, "MultiplierColorRemaining", Color.DarkGray);
            Variables.MultiplierColorNeededSpot = ReadColor(p, "MultiplierColorNeededSpot", Color.Red);
            // Colours and fonts are kept once a set exists (Form1_Load stores the designer's set
            // on the first start); until then MainListFont stays null.
            Variables.MainListFont = ReadFont(p, "MainListFont");
            if (Variables.MainListFont != null)
            {
                Variables.FormColor = ReadColor(p, "FormColor", SystemColors.Control);
                Variables.FormForeColor = ReadColor(p, "FormForeColor", SystemColors.ControlText);
                Variables.FormFont = ReadFont(p, "FormFont");
                Variables.LabelBackColor = ReadColor(p, "LabelBackColor", SystemColors.Control);
                Variables.LabelForeColor = ReadColor(p, "LabelForeColor", SystemColors.ControlText);
                Variables.LabelFont = ReadFont(p, "LabelFont");
                Variables.TextBoxBackColor = ReadColor(p, "TextBoxBackColor", SystemColors.Window);
                Variables.TextBoxForeColor = ReadColor(p, "TextBoxForeColor", SystemColors.WindowText);
                Variables.TextBoxFont = ReadFont(p, "TextBoxFont");
                Variables.ActiveTextBoxBackColor = ReadColor(p, "ActiveTextBoxBackColor", SystemColors.Window);
                Variables.MainListBackcolor = ReadColor(p, "MainListBackcolor", SystemColors.Window);
                Variables.MainListForecolor = ReadColor(p, "MainListForecolor", SystemColors.WindowText);
                Variables.DXListBackcolor = ReadColor(p, "DXListBackcolor", SystemColors.Window);
                Variables.DXListForecolor = ReadColor(p, "DXListForecolor", SystemColors.WindowText);
                Variables.DXListFont = ReadFont(p, "DXListFont");
            }

            if (!ApplicationPath.FileExists(userPathShared + "\\cty.dat"))
            {
                ApplicationPath.CopyFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cty.dat"), userPathShared + "\\cty.dat");
            }
            CountryList.OpenCountryFile(userPathShared + "\\cty.dat");
            if (!ApplicationPath.FileExists(userPathFile))
            {
                CreateNewAccessDatabase(userPathFile);
            }

            CW.LoadSettings();
            PhoneWaves.LoadSettings();
            RigInterface.LoadSettings();
            telnetWorker.LoadSettings();
            NetworkBandAndChat.LoadSettings();
            N3FJPTCP.LoadSettings();
            N3FJPAPIClient.LoadSettings();
            HistoryFile.LoadSettings();
            Backup.LoadSettings();
            SuperCheckPartial.LoadSettings();
        }

        /// <summary>
        /// Writes the settings file: the shared settings and every part's own keys.
        /// </summary>
        public static void SaveSettings()
        {
            UserPreferencesGeneric p = Settings;
            p.UpdateUserPreferences("userPathFile", userPathFile);
            p.UpdateUserPreferences("RefreshRate", RefreshRate.ToString());
            p.UpdateUserPreferences("ContestSecondsElapsed", ContestSecondsElapsed.ToString());
            p.UpdateUserPreferences("AllowDuplicates", AllowDuplicates.ToString());

            p.UpdateUserPreferences("userCall", Variables.userCall);
            p.UpdateUserPreferences("userOperator", Variables.userOperator);
            p.UpdateUserPreferences("userInitials", Variables.userInitials);
            p.UpdateUserPreferences("userTransmitterID", Variables.userTransmitterID);
            p.UpdateUserPreferences("userCQZone", Variables.userCQZone);
            p.UpdateUserPreferences("userContinent", Variables.userContinent);
            p.UpdateUserPreferences("userCountry", Variables.userCountry);
            p.UpdateUserPreferences("userLatitude", Variables.userLatitude.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
            p.UpdateUserPreferences("userLongitude", Variables.userLongitude.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
            p.UpdateUserPreferences("userShowSettingsFormOnStartup", Variables.userShowSettingsFormOnStartup.ToString());
            p.UpdateUserPreferences("RegistrationCall", Variables.RegistrationCall);

            p.UpdateUserPreferences("currentBand", Variables.currentBand);
            p.UpdateUserPreferences("currentMode", Variables.currentMode);
            p.UpdateUserPreferences("ModeForThisContest", Variables.ModeForThisContest);
            p.UpdateUserPreferences("RSTDefaultCW", Variables.RSTDefaultCW);
            p.UpdateUserPreferences("RSTDefaultPH", Variables.RSTDefaultPH);
            p.UpdateUserPreferences("RSTDefaultDIG", Variables.RSTDefaultDIG);
            p.UpdateUserPreferences("RecordRST", Variables.RecordRST.ToString());
            p.UpdateUserPreferences("LeapOverRSTFields", Variables.LeapOverRSTFields.ToString());
            p.UpdateUserPreferences("ListPreviousMatchesOnCallTab", Variables.ListPreviousMatchesOnCallTab.ToString());
            p.UpdateUserPreferences("FillFieldsWhenTabbingFromCall", Variables.FillFieldsWhenTabbingFromCall.ToString());
            p.UpdateUserPreferences("BearingAsCompassPoint", Variables.BearingAsCompassPoint.ToString());
            p.UpdateUserPreferences("VoiceNavigationEnabled", Variables.VoiceNavigationEnabled.ToString());
            p.UpdateUserPreferences("SpotStationsOnEntry", Variables.SpotStationsOnEntry.ToString());
            p.UpdateUserPreferences("PlayAudioAlertWhenMyCallSpotted", Variables.PlayAudioAlertWhenMyCallSpotted.ToString());
            p.UpdateUserPreferences("N3FJPTCPEnabled", Variables.N3FJPTCPEnabled.ToString());
            p.UpdateUserPreferences("ShowBandMapOnStart", Variables.ShowBandMapOnStart.ToString());
            p.UpdateUserPreferences("ShowFrequencyChangeFormOnStart", Variables.ShowFrequencyChangeFormOnStart.ToString());
            p.UpdateUserPreferences("ShowSeparateDXFormOnStart", Variables.ShowSeparateDXFormOnStart.ToString());
            p.UpdateUserPreferences("DisplayDXSpotsSumGraphOnStartUp", Variables.DisplayDXSpotsSumGraphOnStartUp.ToString());

            p.UpdateUserPreferences("userFormSize", Variables.userFormSize.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
            p.UpdateUserPreferences("FormLocationX", Variables.FormLocationX.ToString());
            p.UpdateUserPreferences("FormLocationY", Variables.FormLocationY.ToString());
            p.UpdateUserPreferences("FormWidth", Variables.FormWidth.ToString());
            p.UpdateUserPreferences("FormHeight", Variables.FormHeight.ToString());

            p.UpdateUserPreferences("MultiplierColorWorked", Variables.MultiplierColorWorked.ToArgb().ToString());
            p.UpdateUserPreferences("MultiplierColorRemaining", Variables.MultiplierColorRemaining.ToArgb().ToString());
            p.UpdateUserPreferences("MultiplierColorNeededSpot", Variables.MultiplierColorNeededSpot.ToArgb().ToString());
            if (Variables.MainListFont != null)
            {
                p.UpdateUserPreferences("FormColor", Variables.FormColor.ToArgb().ToString());
                p.UpdateUserPreferences("FormForeColor", Variables.FormForeColor.ToArgb().ToString());
                p.UpdateUserPreferences("FormFont", FontText(Variables.FormFont));
                p.UpdateUserPreferences("LabelBackColor", Variables.LabelBackColor.ToArgb().ToString());
                p.UpdateUserPreferences("LabelForeColor", Variables.LabelForeColor.ToArgb().ToString());
                p.UpdateUserPreferences("LabelFont", FontText(Variables.LabelFont));
                p.UpdateUserPreferences("TextBoxBackColor", Variables.TextBoxBackColor.ToArgb().ToString());
                p.UpdateUserPreferences("TextBoxForeColor", Variables.TextBoxForeColor.ToArgb().ToString());
                p.UpdateUserPreferences("TextBoxFont", FontText(Variables.TextBoxFont));
                p.UpdateUserPreferences("ActiveTextBoxBackColor", Variables.ActiveTextBoxBackColor.ToArgb().ToString());
                p.UpdateUserPreferences("MainListBackcolor", Variables.MainListBackcolor.ToArgb().ToString());
                p.UpdateUserPreferences("MainListForecolor", Variables.MainListForecolor.ToArgb().ToString());
                p.UpdateUserPreferences("MainListFont", FontText(Variables.MainListFont));
                p.UpdateUserPreferences("DXListBackcolor", Variables.DXListBackcolor.ToArgb().ToString());
                p.UpdateUserPreferences("DXListForecolor", Variables.DXListForecolor.ToArgb().ToString());
                p.UpdateUserPreferences("DXListFont", FontText(Variables.DXListFont));
            }

            CW.SaveSettings();
            PhoneWaves.SaveSettings();
            RigInterface.SaveSettings();
            telnetWorker.SaveSettings();
            NetworkBandAndChat.SaveSettings();
            N3FJPTCP.SaveSettings();
            N3FJPAPIClient.SaveSettings();
            HistoryFile.SaveSettings();
            Backup.SaveSettings();
            SuperCheckPartial.SaveSettings();
            WebContestStatusUploader.SavePreferences();

            p.SaveSettingsFile(SettingsFile);
        }

        public static int ReadInt(UserPreferencesGeneric p, string key, int defaultValue)
        {
            int value;
            return int.TryParse(p.GetUserPerferences(key, ""), out value) ? value : defaultValue;
        }

        public static bool ReadBool(UserPreferencesGeneric p, string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(p.GetUserPerferences(key, ""), out value) ? value : defaultValue;
        }

        public static double ReadDouble(UserPreferencesGeneric p, string key, double defaultValue)
        {
            double value;
            return double.TryParse(p.GetUserPerferences(key, ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static Color ReadColor(UserPreferencesGeneric p, string key, Color defaultValue)
        {
            int value;
            return int.TryParse(p.GetUserPerferences(key, ""), out value) ? Color.FromArgb(value) : defaultValue;
        }

        private static Font ReadFont(UserPreferencesGeneric p, string key)
        {
            string text = p.GetUserPerferences(key, "");
            return text.Length > 0 ? (Font)new FontConverter().ConvertFromInvariantString(text) : null;
        }

        private static string FontText(Font font)
        {
            return font == null ? "" : new FontConverter().ConvertToInvariantString(font);
        }

        /// <summary>
        /// Start-up work that runs once the main window and its helper windows are open: the tips
        /// of the labels that take a click, and the backup timer.
        /// </summary>
        public static void OnStartAfterLoad(Form f, Label dialogue, Label possibleDupes, Label operatingTime, Label band, Label mode, Label recentContacts, Label score)
        {
            ToolTip tips = new ToolTip();
            tips.SetToolTip(dialogue, "Click to log the contact.");
            tips.SetToolTip(possibleDupes, "Calls in the log that match the call typed.");
            tips.SetToolTip(operatingTime, "Click to set the operating time.");
            tips.SetToolTip(band, "Left click for the next band up, right click for the next band down.");
            tips.SetToolTip(mode, "The mode in use.");
            tips.SetToolTip(recentContacts, "Click to copy the last contact to the clipboard.");
            tips.SetToolTip(score, "Contacts, points, multipliers and the claimed score.");
            Backup.StartBackupTimer();
        }

        /// <summary>
        /// Local time with AM/PM, and UTC time (HH:mm, as the log keeps it) and date.
        /// </summary>
        public static void UpdateClocks(Label localTime, Label ampm, Label utcTime, Label utcDate)
        {
            DateTime now = DateTime.Now;
            DateTime utc = DateTime.UtcNow;
            localTime.Text = now.ToString("h:mm:ss");
            ampm.Text = now.ToString("tt", System.Globalization.CultureInfo.InvariantCulture);
            utcTime.Text = utc.ToString("HH:mm");
            utcDate.Text = utc.ToString("yyyy/MM/dd") + " UTC";
        }

        #endregion

        #region Log a contact [log]

        public static int CCounter;
        public static int LastLoadedPrimaryKey;
        public static int LastLoadedPrimaryKeyNumberIncrement;
        public static bool AllowDuplicates;
        public static bool listAll;
        public static bool ListCurrentBandOnly;
        public static bool NeedToList;
        public static bool ListingNow;
        public static double TotalContactPoints;
        public static double DeductedPoints;
        public static double TotalScore;
        public static int CWContactCount;
        public static int PHContactCount;
        public static int DIGContactCount;

        /// <summary>
        /// Loads tblContacts into QSOList in key order and sets the counters to it; a missing or
        /// unreadable file leaves an empty list. The score totals are rebuilt from the list.
        /// </summary>
        public static void OpenLogFile(string path)
        {
            System.Collections.Generic.List<VariablesQSORecord> records;
            try
            {
                records = ReadRecords(path, "SELECT * FROM tblContacts ORDER BY fldPrimaryKey");
            }
            catch
            {
                records = new System.Collections.Generic.List<VariablesQSORecord>();
            }
            lock (QSOList.QSOlist)
            {
                QSOList.QSOlist.Clear();
                QSOList.QSOlist.AddRange(records);
            }
            CCounter = records.Count;
            LastLoadedPrimaryKey = records.Count > 0 ? records[records.Count - 1].fldPrimaryKey : 0;
            LastLoadedPrimaryKeyNumberIncrement = LastLoadedPrimaryKey;
            ScoreTotalsRefreshFromRam();
        }

        /// <summary>
        /// Loads the records above the last loaded key (those other stations added) and scores them.
        /// Contacts this station listed above that key are in the file by now, maybe under another
        /// key: the file's records take their place.
        /// </summary>
        public static void UpdateLogFile(string path)
        {
            System.Collections.Generic.List<VariablesQSORecord> records;
            try
            {
                records = ReadRecords(path, "SELECT * FROM tblContacts WHERE fldPrimaryKey > ? ORDER BY fldPrimaryKey", LastLoadedPrimaryKey);
            }
            catch
            {
                return;
            }
            lock (QSOList.QSOlist)
            {
                foreach (VariablesQSORecord listed in QSOList.QSOlist.FindAll(q => q.fldPrimaryKey > LastLoadedPrimaryKey))
                {
                    ReduceScoreTotalsForPartialUpdateFromFile(listed.fldModeContest);
                    TotalContactPoints -= listed.fldPoints;
                    QSOList.QSOlist.Remove(listed);
                }
                foreach (VariablesQSORecord record in records)
                {
                    QSOList.QSOlist.Add(record);
                    UpdateScoreTotals(record);
                }
                CCounter = QSOList.QSOlist.Count;
            }
            if (records.Count > 0)
            {
                LastLoadedPrimaryKey = records[records.Count - 1].fldPrimaryKey;
                LastLoadedPrimaryKeyNumberIncrement = LastLoadedPrimaryKey;
            }
        }

        /// <summary>
        /// Writes a record to the log file. mode 0, a new contact: the file gives it the next key
        /// (the AutoNumber), and the saving thread compares that with the key it expected. mode 1,
        /// a file rebuilt from a list: the record keeps its key.
        /// </summary>
        public static void AddRecord(VariablesQSORecord record, int mode)
        {
            string columns = "";
            string marks = "";
            System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>();
            foreach (System.Reflection.FieldInfo field in QSOFields)
            {
                if (mode == 0 && field.Name == "fldPrimaryKey")
                {
                    continue;
                }
                columns += (columns.Length > 0 ? ", " : "") + field.Name;
                marks += (marks.Length > 0 ? ", " : "") + "?";
                values.Add(field.GetValue(record));
            }
            AccessDatabaseManager.ExecuteNonQuery(userPathFile, "INSERT INTO tblContacts (" + columns + ") VALUES (" + marks + ")", values.ToArray());
        }

        /// <summary>
        /// Makes a new log file with the empty table tblContacts, replacing any file there.
        /// </summary>
        public static void CreateNewAccessDatabase(string path)
        {
            AccessDatabaseManager.CloseMDBConnection();
            if (ApplicationPath.FileExists(path))
            {
                ApplicationPath.DeleteFile(path);
            }
            new ADOX.Catalog().Create(AccessDatabaseManager.ConnectionString(path));
            string columns = "";
            foreach (System.Reflection.FieldInfo field in QSOFields)
            {
                columns += (columns.Length > 0 ? ", " : "") + field.Name + (field.Name == "fldPrimaryKey" ? " COUNTER PRIMARY KEY" : field.FieldType == typeof(double) ? " DOUBLE" : " TEXT");
            }
            AccessDatabaseManager.ExecuteNonQuery(path, "CREATE TABLE tblContacts (" + columns + ")");
        }

        /// <summary>
        /// The key the file holds for the contact with this call, date and time (the highest if
        /// there are several), 0 when there is none.
        /// </summary>
        public static int DetermineLastIndexNumberEntered(string path, string call, string date, string time)
        {
            object key = AccessDatabaseManager.ExecuteScalar(path, "SELECT MAX(fldPrimaryKey) FROM tblContacts WHERE fldCall = ? AND fldDateStr = ? AND fldTimeOnStr = ?", call, date, time);
            return key == null || key == DBNull.Value ? 0 : Convert.ToInt32(key);
        }

        /// <summary>
        /// Gives the saving thread a moment to finish the previous contact (its completion runs on
        /// this thread, so messages are pumped meanwhile). If it is still busy, the contact about
        /// to be handed to it cannot be saved, and the dialogue says so.
        /// </summary>
        public static void CheckStatusOfSavingThread(BackgroundWorker worker, Label dialogue)
        {
            System.Diagnostics.Stopwatch waited = System.Diagnostics.Stopwatch.StartNew();
            while (worker.IsBusy && waited.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            if (worker.IsBusy)
            {
                dialogue.Text = "The log file is still busy saving the previous contact: this contact is listed but was NOT saved to the log file!";
            }
        }

        // The columns of tblContacts: one per fld* field of VariablesQSORecord.
        private static readonly System.Reflection.FieldInfo[] QSOFields = Array.FindAll(typeof(VariablesQSORecord).GetFields(), f => f.Name.StartsWith("fld"));

        /// <summary>
        /// Runs a query on tblContacts and reads each row into a record.
        /// </summary>
        internal static System.Collections.Generic.List<VariablesQSORecord> ReadRecords(string path, string sql, params object[] values)
        {
            return AccessDatabaseManager.ReadRows(path, sql, RecordFromRow, values);
        }

        internal static VariablesQSORecord RecordFromRow(System.Data.OleDb.OleDbDataReader row)
        {
            VariablesQSORecord record = new VariablesQSORecord();
            foreach (System.Reflection.FieldInfo field in QSOFields)
            {
                object value = row[field.Name];
                if (field.FieldType == typeof(string))
                {
                    field.SetValue(record, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                }
                else if (value != DBNull.Value)
                {
                    field.SetValue(record, Convert.ChangeType(value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            return record;
        }

        /// <summary>
        /// Great-circle bearing in degrees (0 to 360) from the station to the place.
        /// </summary>
        public static double CalculateBearing(double latitude, double longitude, double userLatitude, double userLongitude)
        {
            double f1 = Radians(userLatitude), f2 = Radians(latitude), dl = Radians(longitude - userLongitude);
            double bearing = Math.Atan2(Math.Sin(dl) * Math.Cos(f2), Math.Cos(f1) * Math.Sin(f2) - Math.Sin(f1) * Math.Cos(f2) * Math.Cos(dl));
            return (bearing * 180 / Math.PI + 360) % 360;
        }

        /// <summary>
        /// Great-circle distance in miles from the station to the place.
        /// </summary>
        public static double CalculateDistance(double latitude, double longitude, double userLatitude, double userLongitude)
        {
            double a = Math.Pow(Math.Sin(Radians(latitude - userLatitude) / 2), 2)
                + Math.Cos(Radians(userLatitude)) * Math.Cos(Radians(latitude)) * Math.Pow(Math.Sin(Radians(longitude - userLongitude) / 2), 2);
            return 2 * 3958.8 * Math.Asin(Math.Sqrt(a));
        }

        /// <summary>
        /// The checks before Form1's own: the station's call is set and a contest band is chosen.
        /// </summary>
        public static bool PreLogCheck(TextBox call, Label dialogue, Label possibleDupes)
        {
            string problem = "";
            if (Variables.userCall.Length == 0)
            {
                problem = "Please enter your call sign in Settings > Setup before logging.";
            }
            else if (Array.IndexOf(new[] { "160", "80", "40", "20", "15", "10" }, Variables.currentBand) < 0)
            {
                problem = "Please select your band (160, 80, 40, 20, 15 or 10 meters) from the menu options before logging.";
            }
            if (problem.Length == 0) return true;
            dialogue.Text = problem;
            FormFunctions.Beep();
            return false;
        }

        /// <summary>
        /// Leaving the call: it is put in capitals and a call that cannot be complete is pointed
        /// out, unless the dialogue already shows a dupe (red).
        /// </summary>
        public static void CallTab(TextBox call, Label dialogue, Label possibleDupes, Label smallDialogue)
        {
            if (call.TextLength == 0) return;
            if (call.Text != call.Text.ToUpper()) call.Text = call.Text.ToUpper();
            if (dialogue.BackColor != Color.Red && CallProblem(call.Text).Length > 0) dialogue.Text = CallProblem(call.Text);
        }

        /// <summary>
        /// Entering the received report: the call is checked as when leaving it, and an empty
        /// call is asked for.
        /// </summary>
        public static void SecondFieldEntry(Form f, TextBox call, Label dialogue, Label possibleDupes, Label smallDialogue)
        {
            string text = FormFunctions.ReadTextBoxTextSafe(f, call);
            string problem = text.Length == 0 ? "Please type the call sign first." : CallProblem(text);
            if (text != text.ToUpper()) FormFunctions.SetTextToControl(f, call, text.ToUpper(), 0, true);
            if (problem.Length > 0 && dialogue.BackColor != Color.Red) FormFunctions.SetTextToControl(f, dialogue, problem, 0, true);
        }

        private static string CallProblem(string call)
        {
            bool digit = false, letter = false;
            foreach (char c in call)
            {
                digit |= char.IsDigit(c);
                letter |= char.IsLetter(c);
            }
            return (call.Length < 3 || !digit || !letter) ? call + " doesn't look like a complete call sign.  Please check it." : "";
        }

        /// <summary>
        /// A contact whose mode class (the mode box, else the current mode) is not the contest's
        /// is refused with a message. No contest mode set means no check.
        /// </summary>
        public static bool CheckCorrectModeSingleModeContest(TextBox mode)
        {
            string contest = RigInterface.PH_CWorDig(Variables.ModeForThisContest);
            // The mode logged is the override's when one is set (OverrideMode puts it in the box later).
            string contact = RigInterface.PH_CWorDig(OverrideModeValue.Length > 0 ? OverrideModeValue : mode.TextLength > 0 ? mode.Text : Variables.currentMode);
            if (contest.Length == 0 || contact == contest) return true;
            FormFunctions.Beep();
            MessageBox.Show("This is a " + Variables.ModeForThisContest + " contest, but this contact is in " + (contact.Length > 0 ? contact : mode.Text) + " mode, so it was not logged.\r\n\r\nPlease change the mode from the Mode menu, or the contest mode in Settings > Setup.", "Wrong Mode for This Contest", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        /// <summary>
        /// Puts the override mode (OverrideModeValue) into the mode box when one is set.
        /// </summary>
        public static void OverrideMode(TextBox mode)
        {
            if (OverrideModeValue.Length > 0) mode.Text = OverrideModeValue;
        }

        /// <summary>
        /// The serial number of the next contact (next), or of the last one.
        /// </summary>
        public static string DetermineSerialNumberSent(bool next)
        {
            return (QSOList.QSOlist.Count + (next ? 1 : 0)).ToString();
        }

        /// <summary>
        /// Lists the log newest first: all contacts when listAll, otherwise the last count (20
        /// for -1); only the current band's when ListCurrentBandOnly.
        /// </summary>
        public static void ListCallsInMainList(Form f, ListView lv, int count = 20)
        {
            if (f.InvokeRequired)
            {
                f.Invoke(new Action(() => ListCallsInMainList(f, lv, count)));
                return;
            }
            ListingNow = true;
            int limit = listAll ? int.MaxValue : (count > 0 ? count : 20);
            System.Collections.Generic.List<VariablesQSORecord> records = new System.Collections.Generic.List<VariablesQSORecord>();
            for (int i = QSOList.QSOlist.Count - 1; i > -1 && records.Count < limit; i--)
            {
                if (!ListCurrentBandOnly || QSOList.QSOlist[i].fldBand == Variables.currentBand)
                {
                    records.Add(QSOList.QSOlist[i]);
                }
            }
            MainListShow(lv, records);
            NeedToList = false;
            ListingNow = false;
        }

        /// <summary>
        /// Puts a new contact at the top of the list, keeping the last count (20 for -1) unless
        /// listAll.
        /// </summary>
        public static void InsertCallInMainList(Form f, ListView lv, int count, VariablesQSORecord record)
        {
            if (f.InvokeRequired)
            {
                f.Invoke(new Action(() => InsertCallInMainList(f, lv, count, record)));
                return;
            }
            if (ListCurrentBandOnly && record.fldBand != Variables.currentBand) return;
            lv.Items.Insert(0, MainListRow(record));
            while (!listAll && lv.Items.Count > (count > 0 ? count : 20))
            {
                lv.Items.RemoveAt(lv.Items.Count - 1);
            }
        }

        /// <summary>
        /// Adds a contact's points and counts it in its mode class.
        /// </summary>
        public static void UpdateScoreTotals(VariablesQSORecord record)
        {
            TotalContactPoints += record.fldPoints;
            CountModeClass(record.fldModeContest, 1);
        }

        public static void ScoreTotalsRefreshFromRam()
        {
            TotalContactPoints = 0;
            CWContactCount = 0;
            PHContactCount = 0;
            DIGContactCount = 0;
            foreach (VariablesQSORecord record in QSOList.QSOlist)
            {
                UpdateScoreTotals(record);
            }
        }

        /// <summary>
        /// One contact fewer in the mode class (the caller takes off its points).
        /// </summary>
        public static void ReduceScoreTotalsForPartialUpdateFromFile(string modeContest)
        {
            CountModeClass(modeContest, -1);
        }

        private static void CountModeClass(string modeContest, int step)
        {
            switch (RigInterface.PH_CWorDig(modeContest))
            {
                case "CW": CWContactCount += step; break;
                case "PH": PHContactCount += step; break;
                case "DIG": DIGContactCount += step; break;
            }
        }

        /// <summary>
        /// The contacts in a CQ zone on each band, for the zone label's hover text.
        /// </summary>
        public static string SectionContactTotals(string zone)
        {
            string text = "Contacts:";
            foreach (string band in new[] { "160", "80", "40", "20", "15", "10" })
            {
                int n = 0;
                foreach (VariablesQSORecord r in QSOList.QSOlist)
                {
                    if (r.fldCQZone == zone && r.fldBand == band) n++;
                }
                text += "  " + band + ": " + n;
            }
            return text;
        }

        public static void PlayDuplicateSound()
        {
            FormFunctions.Beep();
        }

        /// <summary>
        /// The last contact as one line: date, time, band, mode, call, reports sent and received,
        /// zone, country and points.
        /// </summary>
        public static void CopyLastContactToClipboard()
        {
            if (QSOList.QSOlist.Count == 0) return;
            VariablesQSORecord r = QSOList.QSOlist[QSOList.QSOlist.Count - 1];
            Clipboard.SetText(string.Join(" ", r.fldDateStr, r.fldTimeOnStr, r.fldBand, r.fldMode, r.fldCall, r.fldRstS, r.fldRstR, r.fldCQZone, r.fldCountryWorked, r.fldPoints));
        }

        /// <summary>
        /// Set by the mode override: the mode every new contact is logged with ("" for none).
        /// </summary>
        public static string OverrideModeValue = "";

        private static double Radians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        /// <summary>
        /// Shows the contacts in the main list, in the order given.
        /// </summary>
        public static void MainListShow(ListView lv, System.Collections.Generic.IEnumerable<VariablesQSORecord> records)
        {
            lv.BeginUpdate();
            lv.Items.Clear();
            foreach (VariablesQSORecord r in records)
            {
                lv.Items.Add(MainListRow(r));
            }
            lv.EndUpdate();
        }

        /// <summary>
        /// One row of the main list: the 65 columns of Form1_Load's header order, the record key
        /// in column 0.
        /// </summary>
        public static ListViewItem MainListRow(VariablesQSORecord r)
        {
            return new ListViewItem(new[]
            {
                r.fldPrimaryKey.ToString(), r.fldAge, r.fldARCI, r.fldBand, r.fldCall, r.fldCategory, r.fldCheck, r.fldClass,
                r.fldComments, r.fldComputerName, r.fldContestID, r.fldContinent, r.fldCountryDXCC, r.fldCountryWorked,
                r.fldCountyR, r.fldCountyS, r.fldCQZone, r.fldDateStr + " " + r.fldTimeOnStr, r.fldFists, r.fldFrequency,
                r.fldFuture1, r.fldFuture2, r.fldGridR, r.fldGridS, r.fldIARUZone, r.fldInitials, r.fldIOTA, r.fldITUZone,
                r.fldLightHouse, r.fldMode, r.fldModeContest, r.fldNameR, r.fldNameS, r.fldOperator, r.fldOther1, r.fldOther2,
                r.fldOther3, r.fldOther4, r.fldOther5, r.fldOther6, r.fldOther7, r.fldOther8, r.fldPoints.ToString(), r.fldPower,
                r.fldPrecedence, r.fldPrefix, r.fldPropMode, r.fldQSLConfByR, r.fldQSLConfByS, r.fldQSLR, r.fldQSLS, r.fldQTHGroup,
                r.fldRstR, r.fldRstS, r.fldSatName, r.fldSection, r.fldSerialNoR, r.fldSerialNoS, r.fldSPC, r.fldSPCNum, r.fldState,
                r.fldStation, r.fldTenTen, r.fldTimeOffStr, r.fldTransmitterID
            });
        }

        #endregion

        #region File menu and upkeep [file]

        /// <summary>
        /// The time (UTC, "yyyy/MM/dd HH:mm:ss") of the last edit or delete this station has made
        /// or picked up; fileTimer_Tick reloads when the marker beside the log file says otherwise.
        /// </summary>
        public static string LastEditDeleteWriteDateString = "";

        /// <summary>
        /// Writes the record's fields over the file's record with this key, and copies them onto
        /// the listed record with that key.
        /// </summary>
        public static void EditExistingRecord(string path, VariablesQSORecord record, int primaryKey)
        {
            string columns = "";
            System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>();
            foreach (System.Reflection.FieldInfo field in QSOFields)
            {
                if (field.Name == "fldPrimaryKey")
                {
                    continue;
                }
                columns += (columns.Length > 0 ? ", " : "") + field.Name + " = ?";
                values.Add(field.GetValue(record));
            }
            values.Add(primaryKey);
            AccessDatabaseManager.ExecuteNonQuery(path, "UPDATE tblContacts SET " + columns + " WHERE fldPrimaryKey = ?", values.ToArray());
            lock (QSOList.QSOlist)
            {
                VariablesQSORecord listed = QSOList.QSOlist.Find(q => q.fldPrimaryKey == primaryKey);
                if (listed != null && listed != record)
                {
                    foreach (System.Reflection.FieldInfo field in QSOFields)
                    {
                        field.SetValue(listed, field.GetValue(record));
                    }
                    listed.fldPrimaryKey = primaryKey;
                }
            }
            Backup.needToBackup = true;
        }

        /// <summary>
        /// The number of contacts in the log file: -2 when the file is not there, -1 when it cannot
        /// be read (locked by another station's write, or not a log file).
        /// </summary>
        public static int CheckQSOCount(string path)
        {
            if (!ApplicationPath.FileExists(path))
            {
                return -2;
            }
            try
            {
                return Convert.ToInt32(AccessDatabaseManager.ExecuteScalar(path, "SELECT COUNT(*) FROM tblContacts"));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads the query's records into QSOListTemp, numbered 1, 2, 3... in the query's order, so
        /// a file rebuilt from the list (AddRecord mode 1) keeps that order.
        /// </summary>
        public static void RetrieveTempRecordsQuery(string path, string sql)
        {
            QSOListTemp.QSOlistTemp = ReadRecords(path, sql);
            for (int i = 0; i < QSOListTemp.QSOlistTemp.Count; i++)
            {
                QSOListTemp.QSOlistTemp[i].fldPrimaryKey = i + 1;
            }
        }

        /// <summary>
        /// True once when the edit/delete marker beside the log file holds another time than the
        /// last one this station wrote or picked up: another station edited or deleted records.
        /// </summary>
        public static bool CheckForEditDeleteUpdate(string path)
        {
            string stamp = ReadEditDeleteMarker(path);
            if (stamp.Length == 0 || stamp == LastEditDeleteWriteDateString)
            {
                return false;
            }
            LastEditDeleteWriteDateString = stamp;
            return true;
        }

        /// <summary>
        /// Writes the current UTC time to the edit/delete marker beside the log file, after this
        /// station edited or deleted records, so the other stations sharing the file reload it.
        /// </summary>
        public static void WriteEditDeleteFile(string path, bool unused)
        {
            LastEditDeleteWriteDateString = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");
            try
            {
                File.WriteAllText(EditDeleteMarker(path), LastEditDeleteWriteDateString);
            }
            catch (IOException)
            {
                // Another station writing the marker at the same moment has told the others.
            }
            Backup.needToBackup = true;
        }

        /// <summary>
        /// Takes the marker's time of the log file just opened as already seen.
        /// </summary>
        public static void GetEditDeleteDateFromFileAttibute(string path)
        {
            LastEditDeleteWriteDateString = ReadEditDeleteMarker(path);
        }

        private static string EditDeleteMarker(string path)
        {
            return path + ".lastedit";
        }

        private static string ReadEditDeleteMarker(string path)
        {
            try
            {
                return File.Exists(EditDeleteMarker(path)) ? File.ReadAllText(EditDeleteMarker(path)).Trim() : "";
            }
            catch (IOException)
            {
                return "";
            }
        }

        #endregion

        #region CW [cw]

        /// <summary>
        /// Auto CW (Ctrl+Shift+G): in CW mode Enter in the call box keys the F2 message (the call and
        /// the exchange) instead of logging; Enter in the other fields logs as before.
        /// </summary>
        public static bool AutoCW;

        public static void GoAutoCWToggle(Label dialogue)
        {
            AutoCW = !AutoCW;
            dialogue.Text = "Auto CW = " + AutoCW.ToString();
        }

        /// <summary>
        /// Keys beyond Form1's own: in CW mode Page Up/Page Down change the speed (also while a list
        /// has the focus), and with Auto CW on, Enter in the call box sends F2. Others return false.
        /// </summary>
        public static bool KeyDownMainFormAdditionalCommands(Form f, object sender, KeyEventArgs e)
        {
            if (Variables.currentMode != "CW" || CW.KeyingOption < 1) return false;
            Label smallDialogue = (Label)f.Controls.Find("lblSmallDialogue", true)[0];
            if (e.KeyData == Keys.PageUp || e.KeyData == Keys.PageDown)
            {
                if (e.KeyData == Keys.PageUp) CW.CWSpeedFaster(1);
                else CW.CWSpeedSlower(1);
                smallDialogue.Text = "WPM = " + CW.WordsPerMinute;
                smallDialogue.Visible = true;
                return true;
            }
            if (AutoCW && e.KeyData == Keys.Enter && f.ActiveControl.Name == "txtEntryCall" && f.ActiveControl.Text.Length > 0)
            {
                CW.SendBuffer(CW.F2String, smallDialogue);
                e.SuppressKeyPress = true;
                return true;
            }
            return false;
        }

        #endregion

        #region Rig [rig]

        /// <summary>
        /// Ctrl+F: shows the frequency change form (one at a time) with the focus in its box.
        /// </summary>
        public static void DisplayFreqChangeForm(Form f, TextBox call)
        {
            frmFrequencyChange form = null;
            foreach (Form open in Application.OpenForms)
            {
                if (open is frmFrequencyChange) form = (frmFrequencyChange)open;
            }
            if (form == null)
            {
                form = new frmFrequencyChange(call);
                form.Owner = f;
                form.Show();
            }
            form.FocusFrequency();
        }

        #endregion

        #region DX spotting [dx]

        private static int dxRecordCounter;

        /// <summary>
        /// Puts the newest spot (the last of DXSpotsList) at row index of the spot list, in the
        /// columns Form1_Load names (Rec, Call, Frequency, QTH, Status, Comments, Prefix, Time,
        /// Continent, Bearing, Distance); a needed spot in the needed-spot colour. The large spots
        /// form follows.
        /// </summary>
        public static void InsertCallInDXList(Form f, ListView lv, int index)
        {
            if (f.InvokeRequired)
            {
                f.Invoke(new Action(() => InsertCallInDXList(f, lv, index)));
                return;
            }
            lv.Items.Insert(index, DXListItem(DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1]));
            if (DXFiltering.SeparateDXForm != null) DXFiltering.SeparateDXForm.CopySpots();
        }

        private static ListViewItem DXListItem(VariablesDXSpotRecord s)
        {
            ListViewItem item = new ListViewItem(new[] { (++dxRecordCounter).ToString(), s.dxCall, s.dxFrequency, s.dxQTH, s.dxStatus, s.dxComments, s.dxPrefix, s.dxDateTime2, s.dxContinent, s.dxBearing, s.dxDistance });
            if (s.dxStatus.Length > 0) item.ForeColor = Variables.MultiplierColorNeededSpot;
            return item;
        }

        public static void PlayDXSound()
        {
            System.Media.SystemSounds.Asterisk.Play();
        }

        public static void PlayNeededSpotSound()
        {
            System.Media.SystemSounds.Exclamation.Play();
        }

        /// <summary>
        /// Spot Last: sends a spot of the last contact to the cluster and says so.
        /// </summary>
        public static void SpotLast(Label dialogue)
        {
            string spot = SpotOfLastContact();
            if (spot == null)
            {
                dialogue.Text = "There is no contact with a frequency to spot yet.";
            }
            else
            {
                dialogue.Text = MainWorker.telnetWorker.Send(spot) ? "Spotted: " + spot : "Not connected to a DX cluster: Settings > DX Spotting.";
            }
        }

        /// <summary>
        /// "DX &lt;kHz&gt; &lt;call&gt; &lt;comment, else mode&gt;" for the last contact; null when
        /// there is none or it has no frequency.
        /// </summary>
        private static string SpotOfLastContact()
        {
            VariablesQSORecord last;
            lock (QSOList.QSOlist)
            {
                if (QSOList.QSOlist.Count == 0) return null;
                last = QSOList.QSOlist[QSOList.QSOlist.Count - 1];
            }
            double mhz;
            if (!double.TryParse(last.fldFrequency, out mhz) || mhz <= 0) return null;
            return "DX " + (mhz * 1000).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + " " + last.fldCall + " " + (last.fldComments.Length > 0 ? last.fldComments : last.fldMode);
        }

        /// <summary>
        /// After a contact (on the saving thread): spots it when spot-on-entry is on, and jumps to
        /// the next spot up from its frequency when jump-on-entry is on.
        /// </summary>
        public static void PostEnterProcessing(Form f, TextBox call, TextBox frequency)
        {
            string spot = SpotOfLastContact();
            if (Variables.SpotStationsOnEntry && spot != null)
            {
                MainWorker.telnetWorker.Send(spot);
            }
            if (DXFiltering.JumpToNextDXSpotOnEntry)
            {
                double from = 0;
                lock (QSOList.QSOlist)
                {
                    if (QSOList.QSOlist.Count > 0) double.TryParse(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency, out from);
                }
                f.BeginInvoke(new Action(() => DXFiltering.JumpToNextSpot(f, call, frequency, from)));
            }
        }

        /// <summary>
        /// The same, when a contact comes back from the network server: only for this station's own.
        /// </summary>
        public static void PostEnterProcessingTCP(Form f, TextBox call, TextBox frequency)
        {
            VariablesQSORecord last = QSOList.QSOlist.Count > 0 ? QSOList.QSOlist[QSOList.QSOlist.Count - 1] : null;
            if (last != null && last.fldStation == NetworkBandAndChat.thisClientName)
            {
                PostEnterProcessing(f, call, frequency);
            }
        }

        /// <summary>
        /// After a spot was removed: the spot list (and the large spots form) shows DXSpotsList again.
        /// </summary>
        public static void OnCompletedEnter()
        {
            ListView lv = ResizeDXSpotting.c;
            lv.BeginUpdate();
            lv.Items.Clear();
            for (int i = DXSpotsList.DXSpotslist.Count - 1; i > -1; i--)
            {
                lv.Items.Add(DXListItem(DXSpotsList.DXSpotslist[i]));
            }
            lv.EndUpdate();
            if (DXFiltering.SeparateDXForm != null) DXFiltering.SeparateDXForm.CopySpots();
        }

        public static void ToggleSpotStationsOnEntry(Form f, Label dialogue, ToolStripMenuItem menuItem)
        {
            Variables.SpotStationsOnEntry = !Variables.SpotStationsOnEntry;
            menuItem.Checked = Variables.SpotStationsOnEntry;
            dialogue.Text = "Spot stations on entry = " + Variables.SpotStationsOnEntry.ToString();
        }

        public static void ToggleJumpToNextDXSpotOnEntry(Form f, Label dialogue, ToolStripMenuItem menuItem)
        {
            DXFiltering.JumpToNextDXSpotOnEntry = !DXFiltering.JumpToNextDXSpotOnEntry;
            menuItem.Checked = DXFiltering.JumpToNextDXSpotOnEntry;
            dialogue.Text = "Jump to next spot on entry = " + DXFiltering.JumpToNextDXSpotOnEntry.ToString();
        }

        #endregion

        #region Web [web]

        /// <summary>
        /// Asks for the country file's URL (kept in the settings, AD1C's by default), downloads
        /// cty.dat into the shared folder and reloads the country list. A download that fails, or
        /// that does not read as a country file, is reported and the file in use is kept.
        /// </summary>
        public static void DownloadCountryFilesFromAD1C()
        {
            string url = Settings.GetUserPerferences("CountryFileURL", "https://www.country-files.com/cty/cty.dat");
            if (InputBox.Display("Download Country Files", "Download the country file (cty.dat) from this address:", ref url) != DialogResult.OK) return;
            url = url.Trim();
            Settings.UpdateUserPreferences("CountryFileURL", url);
            SaveSettings();

            string countryFile = userPathShared + "\\cty.dat";
            string download = countryFile + ".download";
            int before = CountryList.countryCounterUnique;
            try
            {
                using (System.Net.WebClient web = new System.Net.WebClient())
                {
                    web.DownloadFile(url, download);
                }
                CountryList.OpenCountryFile(download);
                // The shipped file alone holds a few dozen entities: fewer is not a country file.
                if (CountryList.countryCounterUnique < 20) throw new InvalidDataException("It is not a country file.");
                ApplicationPath.CopyFile(download, countryFile);
            }
            catch (Exception ex)
            {
                CountryList.OpenCountryFile(countryFile);
                MessageBox.Show("The country file could not be downloaded from " + url + ":\r\n" + ex.Message + "\r\n\r\nThe country file in use is kept (" + CountryList.countryCounterUnique + " entities).", "Download Country Files", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            finally
            {
                if (ApplicationPath.FileExists(download)) ApplicationPath.DeleteFile(download);
            }
            CountryList.OpenCountryFile(countryFile);
            MessageBox.Show("The country file has been downloaded from " + url + ".\r\n\r\nIt knows " + CountryList.countryCounterUnique + " entities (" + before + " before).", "Download Country Files", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region View and small commands [view]

        // The keys that Form1_KeyPress and Form1_KeyDown handle, with what each does.
        private static readonly string[] shortcuts =
        {
            "Ctrl+A|Write the Cabrillo file", "Ctrl+B|Backup options", "Ctrl+D|DX spotting",
            "Ctrl+E|Band map", "Ctrl+F|Change frequency", "Ctrl+G|Contacts per hour graph",
            "Ctrl+I|Frequency privileges", "Ctrl+K|Keyboard CW", "Ctrl+L|Country list", "Ctrl+M|Map",
            "Ctrl+N|Network", "Ctrl+P|Phone setup", "Ctrl+Q|Go to the contact list",
            "Ctrl+R|Rig interface", "Ctrl+S|Setup", "Ctrl+T|Statistics", "Ctrl+W|CW setup",
            "Ctrl+X|Swap rigs", "Ctrl+Z|Go to the DX spot list",
            "Ctrl+Shift+C|Bearing as compass point on/off", "Ctrl+Shift+D|Separate DX spots window",
            "Ctrl+Shift+E|Jump to the next spot on entry on/off", "Ctrl+Shift+F|Frequency column show/hide",
            "Ctrl+Shift+G|Auto CW on/off", "Ctrl+Shift+M|Mode override",
            "Ctrl+Shift+N|Check for new on any band on/off", "Ctrl+Shift+R|Rig band and mode tracking on/off",
            "Ctrl+Shift+S|Speak the next serial number", "Ctrl+Shift+T|Spot stations on entry on/off",
            "Ctrl+Shift+W|Call check window", "Ctrl+Shift+X|Remove the spot from the spot list",
            "Ctrl+Shift+Z|Jump to the next spot",
            "Esc|Stop sending, or clear the entry fields",
            "F1|CW message 1 (repeats) or voice message 1", "F2|CW or voice message 2", "F3|CW or voice message 3",
            "F4|CW or voice message 4", "F5|CW or voice message 5", "F6|CW or voice message 6",
            "F7|CW or voice message 7", "F8|CW or voice message 8", "F9|CW or voice message 9",
            "F10|CW or voice message 10", "F11|CW or voice message 11", "F12|Keyboard CW on/off",
            "Up|CW faster", "Down|CW slower",
        };

        public static void DisplayShortcutListForm(Form f)
        {
            ListView lv = new ListView { Name = "lvShortcuts", View = View.Details, FullRowSelect = true, GridLines = true, Dock = DockStyle.Fill };
            ListviewManager.SetHeaders(lv, new[] { "Key", "Command" }, true);
            ListviewManager.SetHeaderWidths(lv, new[] { 110, 320 });
            foreach (string shortcut in shortcuts)
            {
                lv.Items.Add(new ListViewItem(shortcut.Split('|')));
            }
            Form list = new Form { Text = "Shortcut List", ClientSize = new Size(460, 780), StartPosition = FormStartPosition.CenterScreen, Owner = f };
            list.Controls.Add(lv);
            list.Show();
        }

        /// <summary>
        /// Shows or hides the main list's Frequency column (19); a width of 0 hides it.
        /// </summary>
        public static void ShowFrequencyColumn(ListView lv)
        {
            lv.Columns[19].Width = lv.Columns[19].Width == 0 ? 120 : 0;
        }

        /// <summary>
        /// True while the bearing label shows the long path. The label keeps the form "Bearing: N"
        /// (or compass letters) that the compass-point option reads; a tooltip names the path.
        /// </summary>
        public static bool BearingLongPath;
        private static string bearingLongPathText = "";
        private static ToolTip bearingTip;

        /// <summary>
        /// Switches the bearing label between the short and the long path (short + 180 modulo 360;
        /// for compass letters the opposite point).
        /// </summary>
        public static void LabelBearingLongPath(Label bearing)
        {
            // A new call puts its short path in the label: the next click gives its long path.
            if (bearing.Text != bearingLongPathText) BearingLongPath = false;
            string path = bearing.Text.Length > 9 ? bearing.Text.Substring(9).Trim() : "";
            double degrees;
            if (double.TryParse(path, out degrees))
            {
                path = ((degrees + 180) % 360).ToString("0");
            }
            else if (path.Length > 0 && path.Trim('N', 'E', 'S', 'W').Length == 0)
            {
                char[] opposite = path.ToCharArray();
                for (int i = 0; i < opposite.Length; i++)
                {
                    opposite[i] = "SWNE"["NESW".IndexOf(opposite[i])];
                }
                path = new string(opposite);
            }
            else
            {
                return;
            }
            BearingLongPath = !BearingLongPath;
            bearing.Text = "Bearing: " + path;
            bearingLongPathText = BearingLongPath ? bearing.Text : "";
            if (bearingTip == null) bearingTip = new ToolTip();
            bearingTip.SetToolTip(bearing, BearingLongPath ? "Long path: click for the short path." : "Short path: click for the long path.");
        }

        /// <summary>
        /// Asks for the operating time (H:MM or H:MM:SS, hours may pass 24) and sets the clock to
        /// it. Cancel or a text that does not parse changes nothing.
        /// </summary>
        public static void UpdateOpTimeClockToRobotQuestion()
        {
            string text = StringFunctions.FormatElapsedTime(new TimeSpan(0, 0, ContestSecondsElapsed));
            if (InputBox.Display("Operating Time", "The operating time so far (H:MM or H:MM:SS):", ref text) != DialogResult.OK) return;
            string[] parts = text.Trim().Split(':');
            int hours, minutes, seconds = 0;
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            System.Globalization.NumberStyles digits = System.Globalization.NumberStyles.None;
            if (parts.Length < 2 || parts.Length > 3 || !int.TryParse(parts[0], digits, c, out hours) || !int.TryParse(parts[1], digits, c, out minutes)
                || (parts.Length == 3 && !int.TryParse(parts[2], digits, c, out seconds)) || minutes > 59 || seconds > 59) return;
            ContestSecondsElapsed = hours * 3600 + minutes * 60 + seconds;
        }

        #endregion
    }
}

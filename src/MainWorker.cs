/*
 * Shared static state and routines behind the main logging form: paths, the settings store, log
 * counters, score totals and the list views. OnStart makes the folders and loads the settings
 * file, then copies stored values into Variables fields by reflection. It makes sure the country
 * file and log database exist and lets each subsystem read its own keys, while SaveSettings writes
 * the same keys back and saves the file last. Contacts are held both in QSOList.QSOlist and in the
 * Access table tblContacts, whose columns are the record's "fld" fields from QSOFields, so insert,
 * update, create and read follow one field list. LastLoadedPrimaryKey and a ".lastedit" marker
 * beside the log let stations sharing one file pick up each other's additions and edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Shared work: start-up, settings, log file, entry rules, lists, score, commands.</summary>
    static class MainWorker
    {
        #region Start, settings, clocks

        /// <summary>
        /// Filled by OnStart from the Documents folder; it holds Settings.xml and the default log
        /// database.
        /// </summary>
        public static string userPathSettings = "";
        /// <summary>
        /// Filled by OnStart; cty.dat lives here, and HistoryFile's default path is built from it.
        /// </summary>
        public static string userPathShared = "";
        /// <summary>
        /// Log database path from the "userPathFile" key; when that file is missing, OnStart
        /// creates an empty database there.
        /// </summary>
        public static string userPathFile = "";

        // Loaded at start; each part reads its keys in LoadSettings and writes them in SaveSettings.
        public static UserPreferencesGeneric Settings = new UserPreferencesGeneric();

        public static clsTelnet telnetWorker = new clsTelnet();
        public static int RefreshRate = 60000;
        /// <summary>
        /// Operating time in seconds, kept in the settings and set through the Operating Time
        /// question.
        /// </summary>
        public static int ContestSecondsElapsed;

        // The main form's CQ zone labels by index: text and label.
        public static string[] lblSecAbbr = new string[40];
        /// <summary>
        /// Same 40 slots as lblSecAbbr: index i of both arrays describes one zone label.
        /// </summary>
        public static Label[] lblSecCtl = new Label[40];
        public static int SectionCounter;

        /// <summary>
        /// Built on every read, so it follows userPathSettings once OnStart has set it.
        /// </summary>
        private static string SettingsFile
        {
            get { return userPathSettings + "\\Settings.xml"; }
        }

        /// <summary>
        /// Order matters here. The folders exist before the settings file is loaded from them, and
        /// MainListFont is read among KeptVariables before the appearance test needs it. The
        /// country and log files are ensured before anything opens them, and the subsystems load
        /// last because they read from Settings.
        /// </summary>
        public static void OnStart()
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            userPathSettings = documents + "\\FENVIDEX Software\\CQ WW";
            userPathShared = documents + "\\FENVIDEX Software\\Shared";
            // CreateDirectory also builds missing parent folders and does nothing for a folder
            // that already exists.
            Directory.CreateDirectory(userPathSettings);
            Directory.CreateDirectory(userPathShared);

            // A new store replaces the one the field started with, so a second call does not mix
            // in keys held from before.
            Settings = new UserPreferencesGeneric();
            Settings.LoadSettingsFile(SettingsFile);
            UserPreferencesGeneric p = Settings;

            userPathFile = p.GetUserPerferences("userPathFile", userPathSettings + "\\LogData.mdb");
            // A missing or non-numeric value gives 60000, the same as the field's initial value.
            RefreshRate = ReadInt(p, "RefreshRate", 60000);
            ContestSecondsElapsed = ReadInt(p, "ContestSecondsElapsed", 0);
            AllowDuplicates = ReadBool(p, "AllowDuplicates", false);

            // Each name must be a public static field of Variables and a key of
            // Variables.Defaults; ReadVariable puts the default in when the key is absent.
            foreach (string name in KeptVariables)
            {
                ReadVariable(name);
            }
            // CheckCorrectModeSingleModeContest compares each contact's mode class with this
            // value.
            Variables.ModeForThisContest = p.GetUserPerferences("ModeForThisContest", "CW");
            Variables.ResetFormWidthandHeight = false;
            // Never read from the file: the kept call and password are checked at every start.
            Variables.userPasswordStatus = frmSplash.PasswordIsValid(Variables.RegistrationCall, p.GetUserPerferences("RegistrationPassword", "")) ? "7.8" : "";
            // Kept once a set exists (Form1_Load stores the designer's at first start); until then MainListFont is null.
            if (Variables.MainListFont != null)
            {
                // With MainListFont still null, the appearance fields are not read and keep their
                // current values.
                foreach (string name in KeptAppearance)
                {
                    ReadVariable(name);
                }
            }

            // A first start copies the cty.dat shipped beside the program into the shared folder,
            // so the line below opens the shared copy.
            if (!ApplicationPath.FileExists(userPathShared + "\\cty.dat"))
            {
                ApplicationPath.CopyFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cty.dat"), userPathShared + "\\cty.dat");
            }
            CountryList.OpenCountryFile(userPathShared + "\\cty.dat");
            // A missing log gets a new database with an empty tblContacts built from QSOFields.
            if (!ApplicationPath.FileExists(userPathFile))
            {
                CreateNewAccessDatabase(userPathFile);
            }

            // Each subsystem reads its own keys from Settings, so these calls must stay after
            // LoadSettingsFile.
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
        /// Updates the keys in the same groups OnStart reads them, then saves the file once at the
        /// end.
        /// </summary>
        public static void SaveSettings()
        {
            UserPreferencesGeneric p = Settings;
            p.UpdateUserPreferences("userPathFile", userPathFile);
            p.UpdateUserPreferences("RefreshRate", RefreshRate.ToString());
            p.UpdateUserPreferences("ContestSecondsElapsed", ContestSecondsElapsed.ToString());
            p.UpdateUserPreferences("AllowDuplicates", AllowDuplicates.ToString());

            p.UpdateUserPreferences("ModeForThisContest", Variables.ModeForThisContest);
            foreach (string name in KeptVariables)
            {
                WriteVariable(name);
            }
            // Same test as OnStart: appearance keys are written only once a font exists.
            if (Variables.MainListFont != null)
            {
                foreach (string name in KeptAppearance)
                {
                    WriteVariable(name);
                }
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
            // Only the save side of WebContestStatusUploader is called here.
            WebContestStatusUploader.SavePreferences();

            // Written after every key above has been updated in the store.
            p.SaveSettingsFile(SettingsFile);
        }

        /// <summary>
        /// A missing key reads as "", which fails to parse and gives the default; so does any
        /// non-integer such as "12.5".
        /// </summary>
        public static int ReadInt(UserPreferencesGeneric p, string key, int defaultValue)
        {
            int value;
            return int.TryParse(p.GetUserPerferences(key, ""), out value) ? value : defaultValue;
        }

        /// <summary>
        /// bool.TryParse ignores case, so the "True" or "False" that bool.ToString writes reads
        /// back; anything else gives the default.
        /// </summary>
        public static bool ReadBool(UserPreferencesGeneric p, string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(p.GetUserPerferences(key, ""), out value) ? value : defaultValue;
        }

        /// <summary>
        /// The invariant culture keeps "51.5" meaning 51.5 on systems whose decimal separator is a
        /// comma.
        /// </summary>
        public static double ReadDouble(UserPreferencesGeneric p, string key, double defaultValue)
        {
            double value;
            return double.TryParse(p.GetUserPerferences(key, ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Colours are stored as signed ARGB integers: "-16777216" reads back as opaque black, the
        /// value Color.Black.ToArgb() gives.
        /// </summary>
        public static Color ReadColor(UserPreferencesGeneric p, string key, Color defaultValue)
        {
            int value;
            return int.TryParse(p.GetUserPerferences(key, ""), out value) ? Color.FromArgb(value) : defaultValue;
        }

        // Kept under their own names; the appearance ones once a set exists.
        private static readonly string[] KeptVariables = { "userCall", "userOperator", "userInitials", "userTransmitterID", "userCQZone",
            "userContinent", "userCountry", "userLatitude", "userLongitude", "userShowSettingsFormOnStartup", "RegistrationCall",
            "currentBand", "currentMode", "RSTDefaultCW", "RSTDefaultPH", "RSTDefaultDIG", "RecordRST", "LeapOverRSTFields",
            "ListPreviousMatchesOnCallTab", "FillFieldsWhenTabbingFromCall", "BearingAsCompassPoint", "VoiceNavigationEnabled",
            "SpotStationsOnEntry", "PlayAudioAlertWhenMyCallSpotted", "N3FJPTCPEnabled", "ShowBandMapOnStart",
            "ShowFrequencyChangeFormOnStart", "ShowSeparateDXFormOnStart", "DisplayDXSpotsSumGraphOnStartUp", "userFormSize",
            "FormLocationX", "FormLocationY", "FormWidth", "FormHeight", "MultiplierColorWorked", "MultiplierColorRemaining",
            "MultiplierColorNeededSpot", "MainListFont" };
        /// <summary>
        /// Read and written only when MainListFont is not null, as OnStart and SaveSettings test.
        /// </summary>
        private static readonly string[] KeptAppearance = { "FormColor", "FormForeColor", "FormFont", "LabelBackColor", "LabelForeColor",
            "LabelFont", "TextBoxBackColor", "TextBoxForeColor", "TextBoxFont", "ActiveTextBoxBackColor", "MainListBackcolor",
            "MainListForecolor", "DXListBackcolor", "DXListForecolor", "DXListFont" };

        /// <summary>Colours as ARGB numbers, others as invariant text; no key gives the default.</summary>
        private static void ReadVariable(string name)
        {
            // The name must match a public static field of Variables and a key of
            // Variables.Defaults, or this method throws.
            System.Reflection.FieldInfo field = typeof(Variables).GetField(name);
            string stored = Settings.GetUserPerferences(name, "");
            object value = Variables.Defaults[name];
            // An empty stored text counts as no key, so the default wins.
            if (stored.Length > 0)
            {
                // Colours go through int.Parse, so a stored colour must be the integer text
                // WriteVariable writes. Other types use their TypeConverter, e.g. a double as
                // "51.5" or a bool as "True".
                value = field.FieldType == typeof(Color) ? Color.FromArgb(int.Parse(stored)) : TypeDescriptor.GetConverter(field.FieldType).ConvertFromInvariantString(stored);
            }
            // The target is null because the Variables fields are static.
            field.SetValue(null, value);
        }

        private static void WriteVariable(string name)
        {
            System.Reflection.FieldInfo field = typeof(Variables).GetField(name);
            object value = field.GetValue(null);
            // The inverse of ReadVariable: a Color becomes its ARGB integer text and anything else
            // its converter's invariant text, which ReadVariable parses back.
            Settings.UpdateUserPreferences(name, value is Color ? ((Color)value).ToArgb().ToString() : TypeDescriptor.GetConverter(field.FieldType).ConvertToInvariantString(value));
        }

        /// <summary>
        /// Adds hover texts to the main form's labels and starts the backup timer once the form has
        /// loaded.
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
        /// Local time uses the 12-hour "h" with AM/PM from the invariant culture, so 14:05:09 shows
        /// "2:05:09" and "PM" in any locale. UTC uses the 24-hour "HH:mm".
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

        #region Log a contact

        /// <summary>
        /// Number of contacts in the list, set after each full or partial load.
        /// </summary>
        public static int CCounter;
        /// <summary>
        /// Highest key loaded from the file; UpdateLogFile asks only for rows above it.
        /// </summary>
        public static int LastLoadedPrimaryKey;
        public static int LastLoadedPrimaryKeyNumberIncrement;
        public static bool AllowDuplicates;
        public static bool listAll;
        public static bool ListCurrentBandOnly;
        /// <summary>
        /// Cleared once ListCallsInMainList has relisted the contacts.
        /// </summary>
        public static bool NeedToList;
        /// <summary>
        /// True only while ListCallsInMainList is building its rows.
        /// </summary>
        public static bool ListingNow;
        /// <summary>
        /// Sum of fldPoints over the listed contacts, kept up by UpdateScoreTotals and the partial
        /// reload.
        /// </summary>
        public static double TotalContactPoints;
        public static double DeductedPoints;
        public static double TotalScore;
        /// <summary>
        /// These three count contacts by mode class; a contact whose class is none of CW, PH or DIG
        /// is in none of them.
        /// </summary>
        public static int CWContactCount;
        public static int PHContactCount;
        public static int DIGContactCount;

        /// <summary>A missing or unreadable file gives an empty list.</summary>
        public static void OpenLogFile(string path)
        {
            System.Collections.Generic.List<VariablesQSORecord> records;
            try
            {
                // Ordered by key, so the last record carries the highest key.
                records = ReadRecords(path, "SELECT * FROM tblContacts ORDER BY fldPrimaryKey");
            }
            catch
            {
                // Any failure, a missing file included, leaves an empty list and counters of zero.
                records = new System.Collections.Generic.List<VariablesQSORecord>();
            }
            // Other readers, such as SpotOfLastContact, take this same lock.
            lock (QSOList.QSOlist)
            {
                QSOList.QSOlist.Clear();
                QSOList.QSOlist.AddRange(records);
            }
            CCounter = records.Count;
            // For example, keys 1 to 57 give 57; an empty log gives 0, so the next UpdateLogFile
            // reads every row.
            LastLoadedPrimaryKey = records.Count > 0 ? records[records.Count - 1].fldPrimaryKey : 0;
            LastLoadedPrimaryKeyNumberIncrement = LastLoadedPrimaryKey;
            // Totals are rebuilt from the new list rather than adjusted.
            ScoreTotalsRefreshFromRam();
        }

        /// <summary>Loads the records other stations added. Ones listed here above the last key are in
        /// the file by now, maybe under other keys: the file's replace them.</summary>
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
                // FindAll returns a separate list, so removing from QSOlist inside this loop is
                // allowed. Each removed record's mode count and points are taken off first, which
                // keeps the totals equal to the list.
                foreach (VariablesQSORecord listed in QSOList.QSOlist.FindAll(q => q.fldPrimaryKey > LastLoadedPrimaryKey))
                {
                    ReduceScoreTotalsForPartialUpdateFromFile(listed.fldModeContest);
                    TotalContactPoints -= listed.fldPoints;
                    QSOList.QSOlist.Remove(listed);
                }
                foreach (VariablesQSORecord record in records)
                {
                    // The file's rows arrive in key order and are appended, each adding its own
                    // points and count.
                    QSOList.QSOlist.Add(record);
                    UpdateScoreTotals(record);
                }
                // For example, with last key 57, three contacts listed here under keys 58 to 60,
                // and the file returning 58 to 62: the three are removed, five are added, and the
                // last key becomes 62.
                CCounter = QSOList.QSOlist.Count;
            }
            // No new rows keeps the last key, so local contacts above it stay listed until a later
            // call replaces them.
            if (records.Count > 0)
            {
                LastLoadedPrimaryKey = records[records.Count - 1].fldPrimaryKey;
                LastLoadedPrimaryKeyNumberIncrement = LastLoadedPrimaryKey;
            }
        }

        /// <summary>The file gives the key (AutoNumber): mode 0, a new contact, whose key the saving thread
        /// checks; mode 1, a file rebuilt from a list, numbered afresh in the list's order.</summary>
        public static void AddRecord(VariablesQSORecord record, int mode)
        {
            string columns = "";
            string marks = "";
            System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>();
            foreach (System.Reflection.FieldInfo field in QSOFields)
            {
                if (field.Name == "fldPrimaryKey")
                {
                    continue;
                }
                columns += (columns.Length > 0 ? ", " : "") + field.Name;
                marks += (marks.Length > 0 ? ", " : "") + "?";
                values.Add(field.GetValue(record));
            }
            // The insert always targets userPathFile.
            AccessDatabaseManager.ExecuteNonQuery(userPathFile, "INSERT INTO tblContacts (" + columns + ") VALUES (" + marks + ")", values.ToArray());
        }

        /// <summary>
        /// Closes AccessDatabaseManager's connection first so the old file can be deleted, then
        /// creates an empty database and its table.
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
                // fldPrimaryKey becomes the AutoNumber key, double fields become DOUBLE, and every
                // other field becomes TEXT, in QSOFields order.
                columns += (columns.Length > 0 ? ", " : "") + field.Name + (field.Name == "fldPrimaryKey" ? " COUNTER PRIMARY KEY" : field.FieldType == typeof(double) ? " DOUBLE" : " TEXT");
            }
            AccessDatabaseManager.ExecuteNonQuery(path, "CREATE TABLE tblContacts (" + columns + ")");
        }

        /// <summary>The highest key for this call, date and time; 0 for none.</summary>
        public static int DetermineLastIndexNumberEntered(string path, string call, string date, string time)
        {
            // MAX over no matching rows yields DBNull, which maps to 0 like a null result; date
            // and time must equal the stored text exactly.
            object key = AccessDatabaseManager.ExecuteScalar(path, "SELECT MAX(fldPrimaryKey) FROM tblContacts WHERE fldCall = ? AND fldDateStr = ? AND fldTimeOnStr = ?", call, date, time);
            return key == null || key == DBNull.Value ? 0 : Convert.ToInt32(key);
        }

        /// <summary>Waits for the previous save (its completion runs on this thread, so messages are
        /// pumped); if still busy, the next contact cannot be saved and the dialogue says so.</summary>
        public static void CheckStatusOfSavingThread(BackgroundWorker worker, Label dialogue)
        {
            System.Diagnostics.Stopwatch waited = System.Diagnostics.Stopwatch.StartNew();
            // The wait is capped at five seconds, and the 10 ms naps keep the loop from spinning.
            while (worker.IsBusy && waited.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // The method returns either way and does not cancel the worker; only the dialogue
            // tells the operator.
            if (worker.IsBusy)
            {
                dialogue.Text = "The log file is still busy saving the previous contact: this contact is listed but was NOT saved to the log file!";
            }
        }

        /// <summary>
        /// Public fields whose names start with "fld"; insert, update, create and read all walk
        /// this one array, so columns and values line up within each statement.
        /// </summary>
        internal static readonly System.Reflection.FieldInfo[] QSOFields = Array.FindAll(typeof(VariablesQSORecord).GetFields(), f => f.Name.StartsWith("fld"));

        internal static System.Collections.Generic.List<VariablesQSORecord> ReadRecords(string path, string sql, params object[] values)
        {
            // The values fill the "?" marks by position, as OleDb parameters do.
            return AccessDatabaseManager.ReadRows(path, sql, RecordFromRow, values);
        }

        /// <summary>
        /// Each fld field is read from the column of the same name, so every such field must exist
        /// as a column.
        /// </summary>
        internal static VariablesQSORecord RecordFromRow(System.Data.OleDb.OleDbDataReader row)
        {
            VariablesQSORecord record = new VariablesQSORecord();
            foreach (System.Reflection.FieldInfo field in QSOFields)
            {
                object value = row[field.Name];
                if (field.FieldType == typeof(string))
                {
                    // Convert.ToString turns DBNull into "", so string fields are never null after
                    // a read.
                    field.SetValue(record, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                }
                else if (value != DBNull.Value)
                {
                    // A non-string field keeps its initial value for a DBNull column; otherwise
                    // ChangeType converts the stored value, e.g. a stored integer into a double
                    // field.
                    field.SetValue(record, Convert.ChangeType(value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            return record;
        }

        /// <summary>Great-circle bearing in degrees.</summary>
        public static double CalculateBearing(double latitude, double longitude, double userLatitude, double userLongitude)
        {
            double f1 = Radians(userLatitude), f2 = Radians(latitude), dl = Radians(longitude - userLongitude);
            double bearing = Math.Atan2(Math.Sin(dl) * Math.Cos(f2), Math.Cos(f1) * Math.Sin(f2) - Math.Sin(f1) * Math.Cos(f2) * Math.Cos(dl));
            // Atan2 gives -180 to 180 degrees, and adding 360 before the remainder maps that to 0
            // up to 360: -90 becomes 270 and 45 stays 45.
            return (bearing * 180 / Math.PI + 360) % 360;
        }

        /// <summary>Great-circle distance in miles.</summary>
        public static double CalculateDistance(double latitude, double longitude, double userLatitude, double userLongitude)
        {
            // Haversine formula: a is the squared half-chord, so identical points give a = 0 and 0
            // miles.
            double a = Math.Pow(Math.Sin(Radians(latitude - userLatitude) / 2), 2)
                + Math.Cos(Radians(userLatitude)) * Math.Cos(Radians(latitude)) * Math.Pow(Math.Sin(Radians(longitude - userLongitude) / 2), 2);
            // 3958.8 is the Earth's mean radius in miles; a = 1, for opposite points, gives about
            // 12437 miles.
            return 2 * 3958.8 * Math.Asin(Math.Sqrt(a));
        }

        /// <summary>Before Form1's checks: own call set, contest band chosen.</summary>
        public static bool PreLogCheck(TextBox call, Label dialogue, Label possibleDupes)
        {
            // The first failing check sets the dialogue and beeps; when both pass, nothing on the
            // form changes.
            string problem = "";
            if (Variables.userCall.Length == 0)
            {
                problem = "Please enter your call sign in Settings > Setup before logging.";
            }
            else if (Array.IndexOf(Constants.ContestBands, Variables.currentBand) < 0)
            {
                problem = "Please select your band (160, 80, 40, 20, 15 or 10 meters) from the menu options before logging.";
            }
            if (problem.Length == 0) return true;
            dialogue.Text = problem;
            FormFunctions.Beep();
            return false;
        }

        /// <summary>Leaving the call: capitals, and an incomplete call is pointed out unless a dupe shows.</summary>
        public static void CallTab(TextBox call, Label dialogue, Label possibleDupes, Label smallDialogue)
        {
            // An empty call is left alone, with no message.
            if (call.TextLength == 0) return;
            // Assigning only when the case differs leaves an already upper-case box untouched.
            if (call.Text != call.Text.ToUpper()) call.Text = call.Text.ToUpper();
            // Only the red background decides whether the current message is kept; its text is not
            // compared.
            if (dialogue.BackColor != Color.Red && CallProblem(call.Text).Length > 0) dialogue.Text = CallProblem(call.Text);
        }

        public static void SecondFieldEntry(Form f, TextBox call, Label dialogue, Label possibleDupes, Label smallDialogue)
        {
            // Reads and writes go through FormFunctions with the form passed in, whereas CallTab
            // sets the controls directly.
            string typed = FormFunctions.ReadTextBoxTextSafe(f, call);
            // An empty box gets its own message; otherwise CallProblem decides.
            string problem = typed.Length == 0 ? "Please type the call sign first." : CallProblem(typed);
            if (typed != typed.ToUpper()) FormFunctions.SetTextToControl(f, call, typed.ToUpper(), 0, true);
            // Same rule as CallTab: a red dialogue keeps its message.
            if (problem.Length > 0 && dialogue.BackColor != Color.Red) FormFunctions.SetTextToControl(f, dialogue, problem, 0, true);
        }

        /// <summary>
        /// Complete means at least three characters with at least one digit and one letter. "W1A"
        /// passes, "DL" is too short and "DLABC" has no digit; char.IsLetter accepts any Unicode
        /// letter.
        /// </summary>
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

        /// <summary>Refuses a contact outside the contest's mode class; no contest mode, no check.</summary>
        public static bool CheckCorrectModeSingleModeContest(TextBox mode)
        {
            // Both sides are reduced to a class by PH_CWorDig. An empty contest class lets
            // everything through, and an empty contact class is refused whenever a contest class
            // is set.
            string contest = RigInterface.PH_CWorDig(Variables.ModeForThisContest);
            // The override's mode is logged when set (OverrideMode puts it in the box later).
            string contact = RigInterface.PH_CWorDig(OverrideModeValue.Length > 0 ? OverrideModeValue : mode.TextLength > 0 ? mode.Text : Variables.currentMode);
            if (contest.Length == 0 || contact == contest) return true;
            FormFunctions.Beep();
            // Names the contact's class when known, otherwise the raw text of the mode box.
            MessageBox.Show("This is a " + Variables.ModeForThisContest + " contest, but this contact is in " + (contact.Length > 0 ? contact : mode.Text) + " mode, so it was not logged.\r\n\r\nPlease change the mode from the Mode menu, or the contest mode in Settings > Setup.", "Wrong Mode for This Contest", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        public static void OverrideMode(TextBox mode)
        {
            // An empty override leaves the box as it is.
            if (OverrideModeValue.Length > 0) mode.Text = OverrideModeValue;
        }

        public static string DetermineSerialNumberSent(bool next)
        {
            // Based on the list's count, so it drops when contacts are deleted: 41 contacts give
            // "41", or "42" with next.
            return (QSOList.QSOlist.Count + (next ? 1 : 0)).ToString();
        }

        /// <summary>Newest first: all when listAll, else the last count (20 for -1).</summary>
        public static void ListCallsInMainList(Form f, ListView lv, int count = 20)
        {
            // Off the UI thread the call goes through Invoke, which runs it there and waits until
            // it finishes.
            if (f.InvokeRequired)
            {
                f.Invoke(new Action(() => ListCallsInMainList(f, lv, count)));
                return;
            }
            ListingNow = true;
            // listAll removes the limit, and a count of 0 or below means 20.
            int limit = listAll ? int.MaxValue : (count > 0 ? count : 20);
            System.Collections.Generic.List<VariablesQSORecord> records = new System.Collections.Generic.List<VariablesQSORecord>();
            // Walks back from the newest record and stops once the limit is reached. For example,
            // with the band filter on, 100 contacts, a limit of 20 and five contacts on the
            // current band give five rows.
            for (int i = QSOList.QSOlist.Count - 1; i > -1 && records.Count < limit; i--)
            {
                if (!ListCurrentBandOnly || QSOList.QSOlist[i].fldBand == Variables.currentBand)
                {
                    records.Add(QSOList.QSOlist[i]);
                }
            }
            // Replaces every row, so the list shows only these records.
            MainListShow(lv, records);
            NeedToList = false;
            ListingNow = false;
        }

        public static void InsertCallInMainList(Form f, ListView lv, int count, VariablesQSORecord record)
        {
            if (f.InvokeRequired)
            {
                f.Invoke(new Action(() => InsertCallInMainList(f, lv, count, record)));
                return;
            }
            // With the band filter on, a contact on another band adds no row.
            if (ListCurrentBandOnly && record.fldBand != Variables.currentBand) return;
            // Row 0 is the top, matching the newest-first order of ListCallsInMainList.
            lv.Items.Insert(0, MainListRow(record));
            // Trims the oldest rows from the bottom down to the limit ListCallsInMainList uses;
            // with listAll nothing is trimmed.
            while (!listAll && lv.Items.Count > (count > 0 ? count : 20))
            {
                lv.Items.RemoveAt(lv.Items.Count - 1);
            }
        }

        public static void UpdateScoreTotals(VariablesQSORecord record)
        {
            TotalContactPoints += record.fldPoints;
            CountModeClass(record.fldModeContest, 1);
        }

        public static void ScoreTotalsRefreshFromRam()
        {
            // Resets and recounts the points and the three mode counts; DeductedPoints and
            // TotalScore are not touched here.
            TotalContactPoints = 0;
            CWContactCount = 0;
            PHContactCount = 0;
            DIGContactCount = 0;
            foreach (VariablesQSORecord record in QSOList.QSOlist)
            {
                UpdateScoreTotals(record);
            }
        }

        /// <summary>The caller takes off the points.</summary>
        public static void ReduceScoreTotalsForPartialUpdateFromFile(string modeContest)
        {
            // Mirrors the count step of UpdateScoreTotals with -1.
            CountModeClass(modeContest, -1);
        }

        private static void CountModeClass(string modeContest, int step)
        {
            // Any class other than CW, PH or DIG, "" included, changes no count.
            switch (RigInterface.PH_CWorDig(modeContest))
            {
                case "CW": CWContactCount += step; break;
                case "PH": PHContactCount += step; break;
                case "DIG": DIGContactCount += step; break;
            }
        }

        /// <summary>Contacts in a CQ zone per band, for the zone label's hover text.</summary>
        public static string SectionContactTotals(string zone)
        {
            // One entry per contest band, as "Contacts:  <band>: 3  <band>: 0 …". Zones are
            // compared as exact text, so "5" and "05" differ, and contacts on other bands are left
            // out.
            string totals = "Contacts:";
            foreach (string band in Constants.ContestBands)
            {
                int count = 0;
                foreach (VariablesQSORecord r in QSOList.QSOlist)
                {
                    if (r.fldCQZone == zone && r.fldBand == band) count++;
                }
                totals += "  " + band + ": " + count;
            }
            return totals;
        }

        public static void PlayDuplicateSound()
        {
            FormFunctions.Beep();
        }

        public static void CopyLastContactToClipboard()
        {
            // An empty log copies nothing and leaves the clipboard as it was.
            if (QSOList.QSOlist.Count == 0) return;
            VariablesQSORecord r = QSOList.QSOlist[QSOList.QSOlist.Count - 1];
            // Ten values joined by single spaces; an empty field leaves two spaces side by side.
            Clipboard.SetText(string.Join(" ", r.fldDateStr, r.fldTimeOnStr, r.fldBand, r.fldMode, r.fldCall, r.fldRstS, r.fldRstR, r.fldCQZone, r.fldCountryWorked, r.fldPoints));
        }

        /// <summary>The mode every new contact is logged with ("" for none).</summary>
        public static string OverrideModeValue = "";

        private static double Radians(double degrees)
        {
            // For example, 180 degrees gives π.
            return degrees * Math.PI / 180;
        }

        public static void MainListShow(ListView lv, System.Collections.Generic.IEnumerable<VariablesQSORecord> records)
        {
            // BeginUpdate and EndUpdate hold off repainting while all rows are swapped.
            lv.BeginUpdate();
            lv.Items.Clear();
            foreach (VariablesQSORecord r in records)
            {
                lv.Items.Add(MainListRow(r));
            }
            lv.EndUpdate();
        }

        /// <summary>Form1_Load's 65 columns; the record key in column 0.</summary>
        public static ListViewItem MainListRow(VariablesQSORecord r)
        {
            // Column 17 joins date and time, and column 19 is the frequency, the column
            // ShowFrequencyColumn shows and hides.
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

        #region File menu and upkeep

        /// <summary>UTC time of the last edit/delete made or picked up here; fileTimer_Tick reloads
        /// when the marker beside the log file says otherwise.</summary>
        public static string LastEditDeleteWriteDateString = "";

        /// <summary>Updates the file's record with this key and the listed one.</summary>
        public static void EditExistingRecord(string path, VariablesQSORecord record, int primaryKey)
        {
            // The UPDATE lists every fld field but the key, each with "?", and the key goes last
            // to fill the WHERE mark. The listed record with that key then receives the same
            // values.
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
                // When the record found is the one passed in, it already holds the values; when
                // none is found, only the file changes.
                VariablesQSORecord listed = QSOList.QSOlist.Find(q => q.fldPrimaryKey == primaryKey);
                if (listed != null && listed != record)
                {
                    foreach (System.Reflection.FieldInfo field in QSOFields)
                    {
                        field.SetValue(listed, field.GetValue(record));
                    }
                    // The copy loop also copied the passed record's own key, so the listed record
                    // gets primaryKey back.
                    listed.fldPrimaryKey = primaryKey;
                }
            }
            // Flags the change for Backup.
            Backup.needToBackup = true;
        }

        /// <summary>-2 when the file is not there, -1 when unreadable (another station's write, or not a log).</summary>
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

        public static void RetrieveTempRecordsQuery(string path, string sql)
        {
            // Nothing is caught here: a failing read leaves the old temporary list in place and
            // the exception reaches the caller.
            QSOListTemp.QSOlistTemp = ReadRecords(path, sql);
        }

        /// <summary>True once when the marker holds another time: another station edited or deleted.</summary>
        public static bool CheckForEditDeleteUpdate(string path)
        {
            // An absent or unreadable marker reads as "", which never counts as a change.
            string stamp = ReadEditDeleteMarker(path);
            if (stamp.Length == 0 || stamp == LastEditDeleteWriteDateString)
            {
                return false;
            }
            // Remembered, so the same marker text reports true only once.
            LastEditDeleteWriteDateString = stamp;
            return true;
        }

        /// <summary>So the other stations sharing the file reload it.</summary>
        public static void WriteEditDeleteFile(string path, bool unused)
        {
            // Set before the write, so this station's next CheckForEditDeleteUpdate sees its own
            // stamp and does not reload.
            LastEditDeleteWriteDateString = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");
            try
            {
                // Readers compare only the text: any text that differs from what they hold means a
                // reload.
                File.WriteAllText(EditDeleteMarker(path), LastEditDeleteWriteDateString);
            }
            catch (IOException)
            {
                // Another station writing the marker at the same moment has told the others.
            }
            Backup.needToBackup = true;
        }

        /// <summary>The opened file's marker time counts as seen.</summary>
        public static void GetEditDeleteDateFromFileAttibute(string path)
        {
            // A missing marker stores "", so the first marker written later counts as new.
            LastEditDeleteWriteDateString = ReadEditDeleteMarker(path);
        }

        private static string EditDeleteMarker(string path)
        {
            // For example, "LogData.mdb" gives "LogData.mdb.lastedit" in the same folder.
            return path + ".lastedit";
        }

        private static string ReadEditDeleteMarker(string path)
        {
            try
            {
                // Trimmed, so surrounding white space does not count as a change.
                return File.Exists(EditDeleteMarker(path)) ? File.ReadAllText(EditDeleteMarker(path)).Trim() : "";
            }
            catch (IOException)
            {
                // An IOException gives "", which counts as no change, so the next check tries
                // again.
                return "";
            }
        }

        #endregion

        #region CW

        /// <summary>Ctrl+Shift+G: in CW mode Enter in the call box sends F2 instead of logging.</summary>
        public static bool AutoCW;

        public static void GoAutoCWToggle(Label dialogue)
        {
            AutoCW = !AutoCW;
            // Shows "Auto CW = True" or "Auto CW = False".
            dialogue.Text = "Auto CW = " + AutoCW.ToString();
        }

        /// <summary>In CW mode: Page Up/Down change the speed (lists too); Auto CW's Enter sends F2.</summary>
        public static bool KeyDownMainFormAdditionalCommands(Form f, object sender, KeyEventArgs e)
        {
            // Outside CW mode, or with CW.KeyingOption below 1, no key is handled and the caller
            // goes on.
            if (Variables.currentMode != "CW" || CW.KeyingOption < 1) return false;
            // Searches the whole control tree under the form; a control with this name must exist.
            Label smallDialogue = (Label)f.Controls.Find("lblSmallDialogue", true)[0];
            // KeyData includes modifiers, so only the bare keys match; Shift+PageUp is not handled
            // here.
            if (e.KeyData == Keys.PageUp || e.KeyData == Keys.PageDown)
            {
                if (e.KeyData == Keys.PageUp) CW.CWSpeedFaster(1);
                else CW.CWSpeedSlower(1);
                smallDialogue.Text = "WPM = " + CW.WordsPerMinute;
                smallDialogue.Visible = true;
                return true;
            }
            // Applies only with the call box focused and not empty.
            if (AutoCW && e.KeyData == Keys.Enter && f.ActiveControl.Name == "txtEntryCall" && f.ActiveControl.Text.Length > 0)
            {
                CW.SendBuffer(CW.F2String, smallDialogue);
                // SuppressKeyPress also drops the KeyPress that would follow this Enter.
                e.SuppressKeyPress = true;
                // True tells the caller the key has been used.
                return true;
            }
            return false;
        }

        #endregion

        #region Rig

        /// <summary>Ctrl+F: one form at a time, focus in its box.</summary>
        public static void DisplayFreqChangeForm(Form f, TextBox call)
        {
            frmFrequencyChange form = null;
            // Takes the last frequency-change form found among the open forms; a new one is made
            // only when there is none.
            foreach (Form open in Application.OpenForms)
            {
                if (open is frmFrequencyChange) form = (frmFrequencyChange)open;
            }
            if (form == null)
            {
                form = new frmFrequencyChange(call);
                // Owned by the main form, so it stays in front of it.
                form.Owner = f;
                form.Show();
            }
            // An existing form and a new one both get focus in their frequency box.
            form.FocusFrequency();
        }

        #endregion

        #region DX spotting

        /// <summary>
        /// Numbers every spot row built and is never reset, so a relist by OnCompletedEnter gives
        /// new, higher numbers.
        /// </summary>
        private static int dxRecordCounter;

        /// <summary>The newest spot at row index, in Form1_Load's columns; the large form follows.</summary>
        public static void InsertCallInDXList(Form f, ListView lv, int index)
        {
            if (f.InvokeRequired)
            {
                f.Invoke(new Action(() => InsertCallInDXList(f, lv, index)));
                return;
            }
            // Always the last spot of DXSpotslist, the newest; index 0 puts it at the top.
            lv.Items.Insert(index, DXListItem(DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1]));
            // The separate spots window, when open, copies the list again.
            if (DXFiltering.SeparateDXForm != null) DXFiltering.SeparateDXForm.CopySpots();
        }

        private static ListViewItem DXListItem(VariablesDXSpotRecord s)
        {
            // Pre-increment, so the first row ever built is numbered 1.
            ListViewItem item = new ListViewItem(new[] { (++dxRecordCounter).ToString(), s.dxCall, s.dxFrequency, s.dxQTH, s.dxStatus, s.dxComments, s.dxPrefix, s.dxDateTime2, s.dxContinent, s.dxBearing, s.dxDistance });
            // A spot with any status text is drawn in the needed-spot colour.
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

        public static void SpotLast(Label dialogue)
        {
            string spot = SpotOfLastContact();
            if (spot == null)
            {
                dialogue.Text = "There is no contact with a frequency to spot yet.";
            }
            else
            {
                // A false from Send is reported as no cluster connection.
                dialogue.Text = MainWorker.telnetWorker.Send(spot) ? "Spotted: " + spot : "Not connected to a DX cluster: Settings > DX Spotting.";
            }
        }

        /// <summary>"DX kHz call comment-or-mode"; null without a contact with a frequency.</summary>
        private static string SpotOfLastContact()
        {
            VariablesQSORecord last;
            lock (QSOList.QSOlist)
            {
                // The lock covers only picking the last record; the spot text is built after it.
                if (QSOList.QSOlist.Count == 0) return null;
                last = QSOList.QSOlist[QSOList.QSOlist.Count - 1];
            }
            double mhz;
            // fldFrequency is taken as MHz; an empty, unreadable, zero or negative value gives no
            // spot.
            if (!double.TryParse(last.fldFrequency, out mhz) || mhz <= 0) return null;
            // For example, frequency "14.025", empty comments and mode "CW" give "DX 14025.0
            // <call> CW"; the kHz value is written with a decimal point whatever the locale.
            return "DX " + (mhz * 1000).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + " " + last.fldCall + " " + (last.fldComments.Length > 0 ? last.fldComments : last.fldMode);
        }

        /// <summary>Runs on the saving thread: spot on entry, jump to the next spot up.</summary>
        public static void PostEnterProcessing(Form f, TextBox call, TextBox frequency)
        {
            string spot = SpotOfLastContact();
            // The spot is built in every case but sent only when spotting on entry is on and there
            // is a spot.
            if (Variables.SpotStationsOnEntry && spot != null)
            {
                MainWorker.telnetWorker.Send(spot);
            }
            if (DXFiltering.JumpToNextDXSpotOnEntry)
            {
                double from = 0;
                lock (QSOList.QSOlist)
                {
                    // from stays 0 when the log is empty or the frequency is unreadable.
                    if (QSOList.QSOlist.Count > 0) double.TryParse(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency, out from);
                }
                // BeginInvoke queues the jump on the form's thread and returns at once, so the
                // saving thread does not wait for it.
                f.BeginInvoke(new Action(() => DXFiltering.JumpToNextSpot(f, call, frequency, from)));
            }
        }

        /// <summary>For a contact back from the network server: only this station's own.</summary>
        public static void PostEnterProcessingTCP(Form f, TextBox call, TextBox frequency)
        {
            // Taken without the lock; contacts logged by other stations on the network are
            // skipped.
            VariablesQSORecord last = QSOList.QSOlist.Count > 0 ? QSOList.QSOlist[QSOList.QSOlist.Count - 1] : null;
            if (last != null && last.fldStation == NetworkBandAndChat.thisClientName)
            {
                PostEnterProcessing(f, call, frequency);
            }
        }

        /// <summary>After a spot was removed: relists DXSpotsList.</summary>
        public static void OnCompletedEnter()
        {
            // Rebuilds the list newest first by walking DXSpotslist backwards, with row numbers
            // continuing from dxRecordCounter.
            ListView lv = ResizeDXSpotting.spotList;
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
            // Flips the setting and keeps the menu tick and the dialogue in step with it.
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

        #region Web

        /// <summary>URL kept in the settings (AD1C's by default). A failed download, or one that does not
        /// read as a country file, is reported and the file in use is kept.</summary>
        public static void DownloadCountryFilesFromAD1C()
        {
            // The last address used is kept under "CountryFileURL" and offered again.
            string url = Settings.GetUserPerferences("CountryFileURL", "https://www.country-files.com/cty/cty.dat");
            // Cancel, or closing the prompt, leaves everything as it was.
            if (InputBox.Display("Download Country Files", "Download the country file (cty.dat) from this address:", ref url) != DialogResult.OK) return;
            url = url.Trim();
            Settings.UpdateUserPreferences("CountryFileURL", url);
            // Saves all settings now, so the address is kept even when the download fails.
            SaveSettings();

            string countryFile = userPathShared + "\\cty.dat";
            // The download lands beside the file in use as cty.dat.download, so the file in use
            // stays whole until the check passes.
            string download = countryFile + ".download";
            // Entity count of the list in use, shown afterwards for comparison.
            int before = CountryList.countryCounterUnique;
            try
            {
                using (System.Net.WebClient web = new System.Net.WebClient())
                {
                    web.DownloadFile(url, download);
                }
                // Opening the download replaces CountryList's tables; that is how the file is
                // checked, and why a failure reopens the file in use.
                CountryList.OpenCountryFile(download);
                // The shipped file alone holds a few dozen entities: fewer is not a country file.
                if (CountryList.countryCounterUnique < 20) throw new InvalidDataException("It is not a country file.");
                ApplicationPath.CopyFile(download, countryFile);
            }
            catch (Exception ex)
            {
                // Restores the tables from the file in use before the message reports their count.
                CountryList.OpenCountryFile(countryFile);
                MessageBox.Show("The country file could not be downloaded from " + url + ":\r\n" + ex.Message + "\r\n\r\nThe country file in use is kept (" + CountryList.countryCounterUnique + " entities).", "Download Country Files", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            finally
            {
                // Runs on success and on failure alike, after the return too, so the temporary
                // file is removed in both cases.
                if (ApplicationPath.FileExists(download)) ApplicationPath.DeleteFile(download);
            }
            // Reopened from its final place, so CountryList reads the copy in the shared folder.
            CountryList.OpenCountryFile(countryFile);
            MessageBox.Show("The country file has been downloaded from " + url + ".\r\n\r\nIt knows " + CountryList.countryCounterUnique + " entities (" + before + " before).", "Download Country Files", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region View and small commands

        // The keys Form1_KeyPress and Form1_KeyDown handle.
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

        /// <summary>
        /// Each shortcut text splits at '|' into the Key and Command columns. Every call opens a
        /// new non-modal window owned by f.
        /// </summary>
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

        public static void ShowFrequencyColumn(ListView lv)
        {
            // Index 19 is the frequency in MainListRow; a visible column goes to width 0 and a
            // hidden one back to 120.
            lv.Columns[19].Width = lv.Columns[19].Width == 0 ? 120 : 0;
        }

        /// <summary>The label keeps "Bearing: N" (or compass letters), which the compass option reads.</summary>
        public static bool BearingLongPath;
        /// <summary>
        /// The label text last set to a long path, or "" otherwise; a label text that differs from
        /// it means another call was looked up.
        /// </summary>
        private static string bearingLongPathText = "";
        /// <summary>
        /// Created on the first click and reused afterwards.
        /// </summary>
        private static ToolTip bearingTip;

        /// <summary>Long path: short + 180 modulo 360, or the opposite compass point.</summary>
        public static void LabelBearingLongPath(Label bearing)
        {
            // A new call puts its short path in the label: the next click gives its long path.
            if (bearing.Text != bearingLongPathText) BearingLongPath = false;
            // "Bearing: " is nine characters, so Substring(9) keeps the value. "Bearing: 45" gives
            // "45", which becomes 225, and a second click takes 225 to 405 % 360 = 45.
            string path = bearing.Text.Length > 9 ? bearing.Text.Substring(9).Trim() : "";
            double degrees;
            if (double.TryParse(path, out degrees))
            {
                path = ((degrees + 180) % 360).ToString("0");
            }
            else if (path.Length > 0 && path.Trim('N', 'E', 'S', 'W').Length == 0)
            {
                // Compass letters are swapped one at a time: "NE" becomes "SW" and "W" becomes
                // "E".
                char[] opposite = path.ToCharArray();
                for (int i = 0; i < opposite.Length; i++)
                {
                    // The letter's index in "NESW" picks the letter two places on, its opposite
                    // point.
                    opposite[i] = "SWNE"["NESW".IndexOf(opposite[i])];
                }
                path = new string(opposite);
            }
            else
            {
                // Any other text, an empty label included, changes nothing, not even the path
                // flag.
                return;
            }
            // The flag flips with each successful change, so clicks alternate between long and
            // short path.
            BearingLongPath = !BearingLongPath;
            bearing.Text = "Bearing: " + path;
            // Stored only while the long path shows, so the next call's text resets the flag.
            bearingLongPathText = BearingLongPath ? bearing.Text : "";
            if (bearingTip == null) bearingTip = new ToolTip();
            bearingTip.SetToolTip(bearing, BearingLongPath ? "Long path: click for the short path." : "Short path: click for the long path.");
        }

        /// <summary>H:MM or H:MM:SS, hours may pass 24; Cancel or bad text changes nothing.</summary>
        public static void UpdateOpTimeClockToRobotQuestion()
        {
            // Prefilled with the operating time kept so far.
            string opTime = StringFunctions.FormatElapsedTime(new TimeSpan(0, 0, ContestSecondsElapsed));
            if (InputBox.Display("Operating Time", "The operating time so far (H:MM or H:MM:SS):", ref opTime) != DialogResult.OK) return;
            string[] parts = opTime.Trim().Split(':');
            int hours, minutes, seconds = 0;
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            // NumberStyles.None allows digits only, with no sign, spaces or separators, so "-1:00"
            // and "1: 30" are refused.
            System.Globalization.NumberStyles digits = System.Globalization.NumberStyles.None;
            if (parts.Length < 2 || parts.Length > 3 || !int.TryParse(parts[0], digits, invariant, out hours) || !int.TryParse(parts[1], digits, invariant, out minutes)
                || (parts.Length == 3 && !int.TryParse(parts[2], digits, invariant, out seconds)) || minutes > 59 || seconds > 59) return;
            // For example, "26:30" gives 95400 seconds and "1:05:07" gives 3907; "1:75" was
            // refused above because its minutes exceed 59.
            ContestSecondsElapsed = hours * 3600 + minutes * 60 + seconds;
        }

        #endregion
    }
}

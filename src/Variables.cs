using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZalleDor
{
    /// <summary>Shared settings and state; MainWorker.OnStart reads them, SaveSettings writes them.</summary>
    static class Variables
    {
        // Station and registration
        public static string userCall = "";
        /// <summary>
        /// Strings start as "" rather than null, so callers can test Length without a null check,
        /// as the web uploader does.
        /// </summary>
        public static string userOperator = "";
        public static string userInitials = "";
        public static string userTransmitterID = "0";
        public static string userCQZone = "";
        public static string userContinent = "";
        public static string userCountry = "";
        public static double userLatitude;
        public static double userLongitude;
        public static string userPasswordStatus = "";
        public static string RegistrationCall = "";
        public static bool userShowSettingsFormOnStartup;

        // Band, mode and entry options
        public static string currentBand = "20";
        public static string currentMode = "CW";
        public static string ModeForThisContest = "";
        public static string RSTDefaultCW = "599";
        public static string RSTDefaultPH = "59";
        public static string RSTDefaultDIG = "599";
        public static bool RecordRST = true;
        public static bool LeapOverRSTFields;
        public static bool ListPreviousMatchesOnCallTab;
        public static bool FillFieldsWhenTabbingFromCall;
        public static bool BearingAsCompassPoint;
        public static int VoiceNavigationEnabled;
        public static bool SpotStationsOnEntry;
        public static bool PlayAudioAlertWhenMyCallSpotted = true;
        public static bool N3FJPTCPEnabled;

        // Windows shown at start
        public static bool ShowBandMapOnStart;
        public static bool ShowFrequencyChangeFormOnStart;
        public static bool ShowSeparateDXFormOnStart;
        public static bool DisplayDXSpotsSumGraphOnStartUp;

        // Window size and place
        public static double userFormSize = 1;
        public static bool ResetFormWidthandHeight;
        public static int FormLocationX;
        public static int FormLocationY;
        public static int FormWidth;
        public static int FormHeight;

        // Colours and fonts (MainListFont stays null until a set has been kept)
        public static Color FormColor;
        public static Color FormForeColor;
        public static Font FormFont;
        public static Color LabelBackColor;
        public static Color LabelForeColor;
        public static Font LabelFont;
        public static Color TextBoxBackColor;
        public static Color TextBoxForeColor;
        public static Font TextBoxFont;
        public static Color ActiveTextBoxBackColor;
        /// <summary>
        /// SystemColors are read when the class is first used, so Defaults holds the system colours
        /// of that moment.
        /// </summary>
        public static Color MainListBackcolor = SystemColors.Window;
        public static Color MainListForecolor = SystemColors.WindowText;
        public static Font MainListFont;
        public static Color DXListBackcolor = SystemColors.Window;
        public static Color DXListForecolor = SystemColors.WindowText;
        public static Font DXListFont;
        public static Color MultiplierColorWorked = Color.Blue;
        public static Color MultiplierColorRemaining = Color.DarkGray;
        public static Color MultiplierColorNeededSpot = Color.Red;

        // Fonts as scaled at load, restored after later resizing
        public static Font RestoreTextBoxFont;
        public static Font RestoreFormFont;
        public static Font RestoreMainListFont;
        public static Font RestoreDXListFont;
        public static Font RestoreLabelFont;

        // The starting values above (this must stay the last field), which a setting missing from
        // the settings file goes back to.
        internal static readonly Dictionary<string, object> Defaults = typeof(Variables).GetFields().ToDictionary(f => f.Name, f => f.GetValue(null));
    }
}

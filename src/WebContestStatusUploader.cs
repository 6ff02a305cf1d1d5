using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ZalleDor
{
    /// <summary>Posts the status to an online score site as &lt;dynamicresults&gt; XML, on a worker
    /// thread: every Interval minutes (the main form's minute tick) when enabled, and on Upload Now.</summary>
    static class WebContestStatusUploader
    {
        public static string LabelScore1 = "";
        public static string LabelScore2 = "";
        public static string LabelScore3 = "";
        public static string LabelScore4 = "";
        public static string ValueScore1 = "";
        public static string ValueScore2 = "";
        public static string ValueScore3 = "";
        public static string ValueScore4 = "";
        public static string Q20 = "";
        public static string Q60 = "";

        public static bool Enabled;
        public static string URL = "";
        // Blank reports Variables.userCall.
        public static string StationCall = "";
        public static string Club = "";
        // The category, as Cabrillo names it.
        public static string Power = "HIGH";
        public static string Assisted = "NON-ASSISTED";
        public static string Transmitter = "ONE";
        public static int Interval = 10;
        // The reply (or the error) of the last upload, with its time.
        public static string LastResult = "";

        /// <summary>
        /// Minute ticks since the last upload; Upload and LoadPreferences reset it.
        /// </summary>
        private static int minutesSinceUpload;

        public static void LoadPreferences()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            Enabled = MainWorker.ReadBool(p, "WebUploadEnabled", false);
            URL = p.GetUserPerferences("WebUploadURL", "");
            StationCall = p.GetUserPerferences("WebUploadCall", "");
            Club = p.GetUserPerferences("WebUploadClub", "");
            Power = p.GetUserPerferences("WebUploadPower", "HIGH");
            Assisted = p.GetUserPerferences("WebUploadAssisted", "NON-ASSISTED");
            Transmitter = p.GetUserPerferences("WebUploadTransmitter", "ONE");
            Interval = MainWorker.ReadInt(p, "WebUploadInterval", 10);
            minutesSinceUpload = 0;
        }

        public static void SavePreferences()
        {
            UserPreferencesGeneric p = MainWorker.Settings;
            p.UpdateUserPreferences("WebUploadEnabled", Enabled.ToString());
            p.UpdateUserPreferences("WebUploadURL", URL);
            p.UpdateUserPreferences("WebUploadCall", StationCall);
            p.UpdateUserPreferences("WebUploadClub", Club);
            p.UpdateUserPreferences("WebUploadPower", Power);
            p.UpdateUserPreferences("WebUploadAssisted", Assisted);
            p.UpdateUserPreferences("WebUploadTransmitter", Transmitter);
            p.UpdateUserPreferences("WebUploadInterval", Interval.ToString());
        }

        /// <summary>Once a minute: uploads when enabled and Interval minutes have passed.</summary>
        public static void MinuteTick()
        {
            // While disabled or without a URL the count stands still, and it resumes where it
            // stopped.
            if (!Enabled || URL.Length == 0) return;
            minutesSinceUpload++;
            // With Interval 10 the tenth tick uploads; 0 or less uploads every tick.
            if (minutesSinceUpload >= Interval)
            {
                // The Task is not awaited, so the tick never waits on the network.
                Upload();
            }
        }

        /// <summary>The result (also in LastResult) is the reply or the error.</summary>
        public static Task<string> Upload()
        {
            // URL and body are taken on the calling thread before Task.Run, so the post carries
            // the values of that moment even if settings change while it runs.
            string url = URL;
            string xml = StatusXml();
            // Reset before posting, so Upload Now restarts the interval, and a failed post also
            // waits a full Interval.
            minutesSinceUpload = 0;
            return Task.Run(() => LastResult = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + " UTC  " + Post(url, xml));
        }

        private static string StatusXml()
        {
            // A blank contest mode is reported as CW, giving the contest "CQ-WW-CW".
            string mode = Variables.ModeForThisContest.Length > 0 ? Variables.ModeForThisContest : "CW";
            string call = StationCall.Length > 0 ? StationCall : Variables.userCall;
            string status = LabelScore1 + ": " + ValueScore1 + ", " + LabelScore2 + ": " + ValueScore2 + ", " + LabelScore3 + ": " + ValueScore3 + ", " +
                LabelScore4 + ": " + ValueScore4 + ", rate last 20 min: " + Q20 + "/hr, last 60 min: " + Q60 + "/hr";
            XElement results = new XElement("dynamicresults",
                new XElement("contest", "CQ-WW-" + mode),
                new XElement("call", call),
                new XElement("ops", Variables.userOperator.Length > 0 ? Variables.userOperator : call),
                new XElement("soft", "FENVIDEX's CQ WW DX Contest Log"),
                new XElement("version", Constants.ProgramVersion),
                new XElement("class", new XAttribute("power", Power), new XAttribute("assisted", Assisted), new XAttribute("transmitter", Transmitter),
                    new XAttribute("bands", "ALL"), new XAttribute("mode", mode)),
                new XElement("club", Club),
                new XElement("soapbox", status),
                new XElement("qth", new XElement("cqzone", Variables.userCQZone), new XElement("continent", Variables.userContinent),
                    new XElement("dxcccountry", Variables.userCountry)),
                new XElement("breakdown",
                    Total("qso", ValueScore1, null),
                    Total("point", ValueScore2, null),
                    Total("mult", WebContestUploadOther.MultZones.ToString("0"), "zone"),
                    Total("mult", WebContestUploadOther.MultCountries.ToString("0"), "country")),
                new XElement("score", Number(ValueScore4)),
                new XElement("timestamp", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")));
            // XElement.ToString writes no declaration, so one is added here; the body goes out as
            // UTF-8, the XML default.
            return "<?xml version=\"1.0\"?>\r\n" + results;
        }

        private static XElement Total(string name, string value, string type)
        {
            // E.g. <mult band="total" mode="ALL" type="zone">40</mult>; type is left out when
            // null.
            XElement total = new XElement(name, new XAttribute("band", "total"), new XAttribute("mode", "ALL"), Number(value));
            if (type != null) total.Add(new XAttribute("type", type));
            return total;
        }

        // The labels show group separators ("1,234"): the sites take digits only.
        private static string Number(string text)
        {
            // "1,234" gives "1234"; text with no digits gives "0".
            string digits = new string(text.Where(char.IsDigit).ToArray());
            return digits.Length > 0 ? digits : "0";
        }

        private static string Post(string url, string xml)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "text/xml; charset=utf-8";
                request.Timeout = 20000;
                // Sends the body with the headers instead of waiting for a 100-Continue reply.
                request.ServicePoint.Expect100Continue = false;
                byte[] body = Encoding.UTF8.GetBytes(xml);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // GetResponse throws WebException for error statuses, so those end in the
                    // catch below with its message.
                    return "Sent to " + url + ", reply " + (int)response.StatusCode + " " + response.StatusDescription + ": " + reader.ReadToEnd().Trim();
                }
            }
            catch (Exception ex)
            {
                // Any failure, from a bad URL to a timeout, comes back as this text, so posting
                // never faults the Task.
                return "Upload to " + url + " failed: " + ex.Message;
            }
        }
    }
}

/*
 * Turns a contact record into flat tagged text and back, one element per field in
 * MainWorker.QSOFields, and files a received record into the log. CreateStringRecord and
 * CreateQSORecord walk the same field list and upper-case the names the same way, so text written
 * by one is read back field by field by the other. CheckFileAndSaveRecord adds the record, then
 * compares the key the log file reports for that contact with the record's own key to choose
 * between rereading the whole file and updating from it.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Security;
using System.Text;

namespace ZalleDor
{
    /// <summary>Contacts as TCP logging carries them: every fld* field as &lt;FLDCALL&gt;...&lt;/FLDCALL&gt;,
    /// &lt; &gt; &amp; " ' escaped so a field cannot end the record.</summary>
    static class NetworkLogging
    {
        public static bool TCPNetworkLogging;
        public static bool TCPNetworkClient;

        public static string CreateStringRecord(VariablesQSORecord record)
        {
            StringBuilder text = new StringBuilder();
            foreach (FieldInfo field in MainWorker.QSOFields)
            {
                object value = field.GetValue(record);
                string name = field.Name.ToUpperInvariant();
                text.Append("<" + name + ">");
                // Doubles use the round-trip format, so 0.1 comes back as exactly 0.1; every other
                // value goes through Convert.ToString with the invariant culture, so a decimal
                // point never becomes a comma.
                text.Append(SecurityElement.Escape(value is double ? ((double)value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture)));
                text.Append("</" + name + ">");
            }
            return text.ToString();
        }

        public static VariablesQSORecord CreateQSORecord(string data)
        {
            VariablesQSORecord record = new VariablesQSORecord();
            foreach (FieldInfo field in MainWorker.QSOFields)
            {
                string value = Unescape(StringFunctions.ParseFieldInXMLRecord(data, field.Name.ToUpperInvariant()));
                if (field.FieldType == typeof(string))
                {
                    field.SetValue(record, value);
                }
                else if (field.FieldType == typeof(double))
                {
                    field.SetValue(record, StringFunctions.TryParseStringToDouble(value));
                }
                else
                {
                    int key;
                    // A field that is neither string nor double is filled with an int; text that
                    // does not parse, or an empty element, leaves key at 0.
                    int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out key);
                    field.SetValue(record, key);
                }
            }
            return record;
        }

        /// <summary>As the saving thread does: "None" when the file gave the key the list did; else
        /// "Open" (the file's key is lower: reread all) or "Update" (records above the last key).</summary>
        public static string CheckFileAndSaveRecord(VariablesQSORecord record)
        {
            MainWorker.AddRecord(record, 0);
            int key = MainWorker.DetermineLastIndexNumberEntered(MainWorker.userPathFile, record.fldCall, record.fldDateStr, record.fldTimeOnStr);
            // With a record key of 42, a file that answers 40 gives Open and one that answers 45
            // gives Update.
            if (key == record.fldPrimaryKey)
            {
                return "None";
            }
            if (key < record.fldPrimaryKey)
            {
                MainWorker.OpenLogFile(MainWorker.userPathFile);
                return "Open";
            }
            MainWorker.UpdateLogFile(MainWorker.userPathFile);
            return "Update";
        }

        internal static string Unescape(string text)
        {
            // &amp; is replaced last: "&amp;lt;" must become the text "&lt;", and replacing &amp;
            // first would turn it into "<".
            return text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
        }
    }
}

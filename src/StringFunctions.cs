using System;
using System.Globalization;
using System.Windows.Forms;

namespace ZalleDor
{
    static class StringFunctions
    {
        public static int AsciiValueSingleCharacterString(string s)
        {
            return s.Length > 0 ? s[0] : 0;
        }

        public static void CapitalForce(KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        public static bool CheckValidDateTime(string s)
        {
            DateTime result;
            return DateTime.TryParse(s, out result);
        }

        /// <summary>
        /// Hours, minutes and seconds, the hours counting past 24: "27:05:09".
        /// </summary>
        public static string FormatElapsedTime(TimeSpan ts)
        {
            return ((int)ts.TotalHours).ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");
        }

        public static string GetExceptionDetails(Exception ex)
        {
            return ex.ToString();
        }

        /// <summary>
        /// Completes the typed text from the first of the first count entries of list that starts
        /// with it (case ignored), selecting the completed part so typing goes on over it. A key
        /// that gives no match is left to the box.
        /// </summary>
        public static void InStringKeyPressLookup(KeyPressEventArgs e, TextBox t, string[] list, int count)
        {
            if (char.IsControl(e.KeyChar) || list == null) return;
            string typed = t.Text.Substring(0, t.SelectionStart) + e.KeyChar;
            for (int i = 0; i < count && i < list.Length; i++)
            {
                if (list[i] != null && list[i].StartsWith(typed, StringComparison.OrdinalIgnoreCase))
                {
                    t.Text = list[i];
                    t.SelectionStart = typed.Length;
                    t.SelectionLength = list[i].Length - typed.Length;
                    e.KeyChar = (char)0;
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// True when word stands in s as a whole word: at the start or after a space, and at the
        /// end or before a space.
        /// </summary>
        public static bool InStringSpaceBeginningEndCheck(string s, string word)
        {
            return (" " + s + " ").IndexOf(" " + word + " ", StringComparison.Ordinal) > -1;
        }

        /// <summary>
        /// Lets digits and control keys through, and the decimal point when allowed; any other key
        /// is dropped, with a beep when beep is set.
        /// </summary>
        public static void NumberForce(KeyPressEventArgs e, bool beep, bool allowDecimalPoint)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || (allowDecimalPoint && e.KeyChar == '.')) return;
            if (beep) FormFunctions.Beep();
            e.KeyChar = (char)0;
            e.Handled = true;
        }

        /// <summary>
        /// The same for dates and times: digits, control keys and the separators / - : pass.
        /// </summary>
        public static void NumberForceDateTime(KeyPressEventArgs e, bool beep)
        {
            if (e.KeyChar == '/' || e.KeyChar == '-' || e.KeyChar == ':') return;
            NumberForce(e, beep, false);
        }

        /// <summary>
        /// The text between &lt;FIELD&gt; and &lt;/FIELD&gt;, or "" when the field is missing.
        /// </summary>
        public static string ParseFieldInXMLRecord(string record, string field)
        {
            int start = record.IndexOf("<" + field + ">", StringComparison.Ordinal);
            if (start < 0) return "";
            start += field.Length + 2;
            int end = record.IndexOf("</" + field + ">", start, StringComparison.Ordinal);
            return end < 0 ? "" : record.Substring(start, end - start);
        }

        /// <summary>
        /// Reads a number written with a decimal point; 0 when it does not parse.
        /// </summary>
        public static double TryParseStringToDouble(string s)
        {
            double result;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }
}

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

        /// <summary>Hours past 24 too: "27:05:09".</summary>
        public static string FormatElapsedTime(TimeSpan ts)
        {
            return ((int)ts.TotalHours).ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");
        }

        public static string GetExceptionDetails(Exception ex)
        {
            return ex.ToString();
        }

        /// <summary>Completes the text from the first of list's first count entries starting with it,
        /// selecting the added part; a key with no match is left to the box.</summary>
        public static void InStringKeyPressLookup(KeyPressEventArgs e, TextBox box, string[] list, int count)
        {
            if (char.IsControl(e.KeyChar) || list == null) return;
            string typed = box.Text.Substring(0, box.SelectionStart) + e.KeyChar;
            for (int i = 0; i < count && i < list.Length; i++)
            {
                if (list[i] != null && list[i].StartsWith(typed, StringComparison.OrdinalIgnoreCase))
                {
                    box.Text = list[i];
                    box.SelectionStart = typed.Length;
                    box.SelectionLength = list[i].Length - typed.Length;
                    e.KeyChar = (char)0;
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>word stands in s between spaces or the ends.</summary>
        public static bool InStringSpaceBeginningEndCheck(string s, string word)
        {
            return (" " + s + " ").IndexOf(" " + word + " ", StringComparison.Ordinal) > -1;
        }

        /// <summary>Digits, control keys and an allowed decimal point pass.</summary>
        public static void NumberForce(KeyPressEventArgs e, bool beep, bool allowDecimalPoint)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || (allowDecimalPoint && e.KeyChar == '.')) return;
            if (beep) FormFunctions.Beep();
            e.KeyChar = (char)0;
            e.Handled = true;
        }

        /// <summary>Digits, control keys and / - : pass.</summary>
        public static void NumberForceDateTime(KeyPressEventArgs e, bool beep)
        {
            if (e.KeyChar == '/' || e.KeyChar == '-' || e.KeyChar == ':') return;
            NumberForce(e, beep, false);
        }

        /// <summary>"" when the field is missing.</summary>
        public static string ParseFieldInXMLRecord(string record, string field)
        {
            int start = record.IndexOf("<" + field + ">", StringComparison.Ordinal);
            if (start < 0) return "";
            start += field.Length + 2;
            int end = record.IndexOf("</" + field + ">", start, StringComparison.Ordinal);
            return end < 0 ? "" : record.Substring(start, end - start);
        }

        /// <summary>Decimal point; 0 when it does not parse.</summary>
        public static double TryParseStringToDouble(string s)
        {
            double result;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }
}

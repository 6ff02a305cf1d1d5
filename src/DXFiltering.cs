using System;
using System.Windows.Forms;

namespace ZalleDor
{
    static class DXFiltering
    {
        public delegate void ClickComplete();
        public static event ClickComplete CompletedClicking;

        public static bool JumpToNextDXSpotOnEntry;
        public static frmDXSpotsLarge SeparateDXForm;

        public static string ConvertShowDXToDX(string line)
        {
            return line;
        }

        public static bool PassFilter(DateTime utc, string call, string frequency, string qth, string status, string comments, string from, string prefix, string time, string continent, string bearing, string distance, string cqZone, string ituZone, string extra1, string extra2)
        {
            return true;
        }

        public static void AddDXSpotToArray(string call, string prefix, string frequency, DateTime utc, string status, string extra1, string extra2, string extra3, string extra4)
        {
        }

        public static void RemoveSpotFromList(string call, double frequency)
        {
        }

        public static void JumpToNextSpot(Form f, TextBox call, TextBox frequency)
        {
        }
    }
}

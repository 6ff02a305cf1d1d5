using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    static class SuperCheckPartial
    {
        public static bool SCPEnabled;
        public static bool showResultsOnSeperateForm;
        public static bool currentlyShowingForm;

        public static void LoadSettings()
        {
        }

        public static void SaveSettings()
        {
        }

        public static void OpenSCPFile()
        {
        }

        public static void ListPartials(string call, RichTextBox results, Label possibleDupes, bool anyPortion, Label possibleDupesCaption, Color backColor)
        {
        }
    }
}

using System.Windows.Forms;

namespace ZalleDor
{
    static class DupeCheck
    {
        public static string DupeCheckFromList(string call)
        {
            return "";
        }

        public static string PossibleDupesFromList(string call, bool anyPortion)
        {
            return "";
        }

        public static void ListPrevousContacts(string call, ListView lv)
        {
        }

        public static void ListPrevousContactsIncludingPartials(string call, ListView lv)
        {
        }

        public static void RemoveAllDuplicatesFromFile(ProgressBar progress)
        {
        }
    }
}

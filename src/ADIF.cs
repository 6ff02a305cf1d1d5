using System.Windows.Forms;

namespace ZalleDor
{
    static class ADIF
    {
        public static void FinalCheckBeforeAdding(ref VariablesQSORecord record)
        {
        }

        public static void ImportADIFFile(string path, ProgressBar progress, Label status)
        {
        }

        public static void ExportADIFFile(string path, ProgressBar progress, bool wholeLog, bool unused)
        {
        }
    }
}

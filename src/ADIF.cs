using System.Windows.Forms;

namespace ZalleDor
{
    static class ADIF
    {
        /// <summary>
        /// The last check before a contact is stored: the call trimmed and in capitals, and the
        /// band taken from the frequency when it is missing.
        /// </summary>
        public static void FinalCheckBeforeAdding(ref VariablesQSORecord record)
        {
            record.fldCall = record.fldCall.Trim().ToUpper();
            if (record.fldBand.Length == 0)
            {
                record.fldBand = BandSectionStateLookup.BandFromFrequency(record.fldFrequency);
            }
        }

        public static void ImportADIFFile(string path, ProgressBar progress, Label status)
        {
        }

        public static void ExportADIFFile(string path, ProgressBar progress, bool wholeLog, bool unused)
        {
        }
    }
}

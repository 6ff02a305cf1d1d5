namespace ZalleDor
{
    static class Constants
    {
        public const string ProgramVersion = "1.0";
        public const string FullTitle = "FENVIDEX's CQ WW DX Contest Log " + ProgramVersion;
        // The bands the contest is worked on, lowest first.
        public static readonly string[] ContestBands = { "160", "80", "40", "20", "15", "10" };
        public static readonly string[] Continents = { "AF", "AS", "EU", "NA", "OC", "SA" };
    }
}

namespace ZalleDor
{
    static class Constants
    {
        public const string ProgramVersion = "1.0";
        public const string FullTitle = "FENVIDEX's CQ WW DX Contest Log " + ProgramVersion;
    }
}

namespace ZalleDor
{
    static class BandSectionStateLookup
    {
        public static string BandFromFrequency(string frequency)
        {
            return "";
        }
    }
}

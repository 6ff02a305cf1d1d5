namespace ZalleDor
{
    static class CountryList
    {
        public static string[] countryName = new string[0];
        public static string[] countryPrefix = new string[0];
        public static string[] countryContinent = new string[0];
        public static string[] countryITUZone = new string[0];
        public static string[] countryCQZone = new string[0];
        public static double[] countryLatitude = new double[0];
        public static double[] countryLongitude = new double[0];
        public static int countryCounter;
        public static string[] countryNameUnique = new string[0];
        public static int countryCounterUnique;

        public static void OpenCountryFile(string path)
        {
        }

        public static void CountryLookup(string call, string[] prefixes, int counter, ref int index, ref int count, ref byte found)
        {
        }

        public static string DeterminePrefix(string call)
        {
            return "";
        }
    }
}

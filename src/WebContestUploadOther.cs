/*
 * Two static shared multiplier values, each starting at 0.0.
 */
namespace ZalleDor
{
    static class WebContestUploadOther
    {
        public static double MultZones;
        public static double MultCountries;
    }
}

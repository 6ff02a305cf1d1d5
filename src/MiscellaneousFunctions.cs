namespace ZalleDor
{
    static class MiscellaneousFunctions
    {
        /// <summary>
        /// The nearest of the 16 compass points to a bearing in degrees.
        /// </summary>
        public static string ConvertBearingToLetters(double bearing)
        {
            string[] points = { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW" };
            return points[(int)System.Math.Round(((bearing % 360) + 360) % 360 / 22.5) % 16];
        }

        public static void DisplayHelpAbout()
        {
        }
    }
}

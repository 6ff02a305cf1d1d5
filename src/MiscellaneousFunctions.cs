namespace ZalleDor
{
    static class MiscellaneousFunctions
    {
        public static string ConvertBearingToLetters(double bearing)
        {
            return "";
        }

        public static void DisplayHelpAbout()
        {
        }
    }
}

/*
 * Two helpers: a compass name for a bearing, and the About box.
 */
namespace ZalleDor
{
    static class MiscellaneousFunctions
    {
        /// <summary>The nearest of the 16 compass points.</summary>
        public static string ConvertBearingToLetters(double bearing)
        {
            string[] points = { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW" };
            // Folds the bearing into 0..360 and rounds to 22.5° steps: -10 → 350 → 15.56 → 16, and
            // % 16 → 0, "N"; 11.25 gives exactly 0.5, which Math.Round takes to the even 0.
            return points[(int)System.Math.Round(((bearing % 360) + 360) % 360 / 22.5) % 16];
        }

        public static void DisplayHelpAbout()
        {
            string registration = Variables.userPasswordStatus == "7.8" ? "Registered to " + Variables.RegistrationCall : "Unregistered";
            System.Windows.Forms.MessageBox.Show(Constants.FullTitle + "\r\n\r\nVersion " + Constants.ProgramVersion + "\r\n\r\n" + registration, "About",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
    }
}

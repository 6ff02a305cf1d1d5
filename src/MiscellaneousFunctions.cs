namespace ZalleDor
{
    static class MiscellaneousFunctions
    {
        public static string ConvertBearingToLetters(double bearing)
        {
            return "";
        }

        /// <summary>
        /// The title, the version and whether the program is registered.
        /// </summary>
        public static void DisplayHelpAbout()
        {
            string registration = Variables.userPasswordStatus == "7.8" ? "Registered to " + Variables.RegistrationCall : "Unregistered";
            System.Windows.Forms.MessageBox.Show(Constants.FullTitle + "\r\n\r\nVersion " + Constants.ProgramVersion + "\r\n\r\n" + registration, "About",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
    }
}

using System.Windows.Forms;

namespace ZalleDor
{
    static class DarkMode
    {
        public static void ColorContestConfigurable(Form f, ListView mainList, ListView dxList, bool adjustFonts)
        {
        }

        public static void ResetLightThemeColors()
        {
        }

        public static void ResetDarkThemeColors()
        {
        }

        public static bool VerifyResetMessage(Label dialogue)
        {
            return false;
        }
    }
}

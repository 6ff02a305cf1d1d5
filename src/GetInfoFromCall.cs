using System.Windows.Forms;

namespace ZalleDor
{
    static class GetInfoFromCall
    {
        public static void GetInfoMainForm(string call, TextBox continent, TextBox country, TextBox cqZone, TextBox ituZone, TextBox prefix, Label bearing, Label miles, bool overwrite, bool showBearing)
        {
        }
    }
}

using System.Windows.Forms;

namespace ZalleDor
{
    public class frmBandMap : Form
    {
        public frmBandMap(TextBox call, TextBox frequency, TextBox date, TextBox timeOn, TextBox band, TextBox mode, TextBox name, TextBox comments, TextBox state, TextBox county)
        {
        }
    }
}

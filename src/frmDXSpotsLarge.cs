using System.Windows.Forms;

namespace ZalleDor
{
    public class frmDXSpotsLarge : Form
    {
        public frmDXSpotsLarge(ListView spots, TextBox call, TextBox frequency, TextBox date, TextBox timeOn, TextBox band, TextBox mode, TextBox name, TextBox comments, TextBox state, TextBox county, TextBox rstReceived, TextBox rstSent)
        {
        }
    }
}

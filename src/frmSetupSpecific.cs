using System.Windows.Forms;

namespace ZalleDor
{
    public class frmSetupSpecific : Form
    {
        public frmSetupSpecific()
        {
        }
    }
}

using System.Windows.Forms;

namespace ZalleDor
{
    public class frmFrequencyPrivileges : Form
    {
        public frmFrequencyPrivileges()
        {
        }
    }
}

using System.Windows.Forms;

namespace ZalleDor
{
    public class frmPhone : Form
    {
        public frmPhone()
        {
        }
    }
}

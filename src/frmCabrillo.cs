using System.Windows.Forms;

namespace ZalleDor
{
    public class frmCabrillo : Form
    {
        public frmCabrillo()
        {
        }
    }
}

using System.Windows.Forms;

namespace ZalleDor
{
    public class frmCW : Form
    {
        public frmCW()
        {
        }
    }
}

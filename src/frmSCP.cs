using System.Windows.Forms;

namespace ZalleDor
{
    public class frmSCP : Form
    {
        public frmSCP(TextBox call)
        {
        }
    }
}

using System.Windows.Forms;

namespace ZalleDor
{
    public class frmColorSelect : Form
    {
        public frmColorSelect()
        {
        }
    }
}

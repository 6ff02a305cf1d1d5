using System.Windows.Forms;

namespace ZalleDor
{
    public class frmCWMini : Form
    {
        public frmCWMini(TextBox call, Label smallDialogue)
        {
        }
    }
}

using System.Windows.Forms;

namespace ZalleDor
{
    public class frmCWKeyboardBuffer : Form
    {
        public frmCWKeyboardBuffer(Label smallDialogue)
        {
        }
    }
}

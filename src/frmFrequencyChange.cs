using System.Windows.Forms;

namespace ZalleDor
{
    public class frmFrequencyChange : Form
    {
        public frmFrequencyChange(TextBox call)
        {
        }
    }
}

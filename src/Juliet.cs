using System.Windows.Forms;

namespace ZalleDor
{
    public class Juliet : Form
    {
        public Juliet(Form1 mainForm)
        {
        }
    }
}

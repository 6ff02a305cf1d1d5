using System.Windows.Forms;

namespace ZalleDor
{
    public class frmRigInterface : Form
    {
        public frmRigInterface(RigInterface rig)
        {
        }
    }
}

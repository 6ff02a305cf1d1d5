using System.Windows.Forms;

namespace ZalleDor
{
    public class frmNetworkDisplay : Form
    {
        public frmNetworkDisplay(NetworkBandAndChat network)
        {
        }
    }
}

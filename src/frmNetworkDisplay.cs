using System.Windows.Forms;

namespace ZalleDor
{
    public class frmNetworkDisplay : Form
    {
        public frmNetworkDisplay(NetworkBandAndChat network)
        {
        }

        /// <summary>
        /// Form1 creates this window hidden (Show, Hide, then ShowInTaskbar back to true). Under Mono
        /// the ShowInTaskbar change recreates the window and maps it although the form is hidden, so a
        /// hidden form asks for a window that is not visible.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!Visible) cp.Style &= ~0x10000000; // WS_VISIBLE
                return cp;
            }
        }
    }
}

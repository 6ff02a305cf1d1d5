using System.Windows.Forms;

namespace ZalleDor
{
    static class TelvalinExtensions
    {
        public static void AppendMenuItems(ToolStripMenuItem menu)
        {
        }
    }
}

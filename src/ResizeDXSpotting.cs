using System.Windows.Forms;

namespace ZalleDor
{
    static class ResizeDXSpotting
    {
        public static Form f;
        public static ListView c;

        public static void ResizeForDXSpotting()
        {
        }
    }
}

using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>With spotting on, the spot list (c) shows and the main list ends above it; off, the
    /// main list takes its room.</summary>
    static class ResizeDXSpotting
    {
        public static Form f;
        public static ListView c;

        public static void ResizeForDXSpotting()
        {
            Control mainList = f.Controls["listView1"];
            bool on = MainWorker.telnetWorker.TelnetEnabled();
            if (on)
            {
                mainList.Height = c.Top - 6 - mainList.Top;
            }
            else
            {
                mainList.Height = c.Bottom - mainList.Top;
            }
            c.Visible = on;
        }
    }
}

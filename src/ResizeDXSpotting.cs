using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The main window's lower part: with DX spotting on, the spot list (c) is shown and the main
    /// list ends just above it; with spotting off, the main list takes the spot list's room too.
    /// </summary>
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

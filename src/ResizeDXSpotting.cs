using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>With spotting on, the spot list shows and the main list ends above it; off, the
    /// main list takes its room.</summary>
    static class ResizeDXSpotting
    {
        public static Form mainForm;
        public static ListView spotList;

        public static void ResizeForDXSpotting()
        {
            Control mainList = mainForm.Controls["listView1"];
            bool on = MainWorker.telnetWorker.TelnetEnabled();
            if (on)
            {
                mainList.Height = spotList.Top - 6 - mainList.Top;
            }
            else
            {
                mainList.Height = spotList.Bottom - mainList.Top;
            }
            spotList.Visible = on;
        }
    }
}

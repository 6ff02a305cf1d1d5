/*
 * Small ListView helpers: adding column headers, setting their widths by position, and copying the
 * whole view to the clipboard as tab-separated text.
 */
using System.Text;
using System.Windows.Forms;

namespace ZalleDor
{
    static class ListviewManager
    {
        public static void SetHeaders(ListView lv, string[] headers, bool clearFirst)
        {
            if (clearFirst) lv.Columns.Clear();
            foreach (string header in headers)
            {
                lv.Columns.Add(header);
            }
        }

        public static void SetHeaderWidths(ListView lv, int[] widths)
        {
            // Stops at the shorter of widths and columns, so extra entries on either side are
            // ignored.
            for (int i = 0; i < widths.Length && i < lv.Columns.Count; i++)
            {
                lv.Columns[i].Width = widths[i];
            }
        }

        /// <summary>Tab-separated, headers first.</summary>
        public static void CopyListViewToClipboard(ListView lv)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ColumnHeader column in lv.Columns)
            {
                sb.Append(column.Text).Append('\t');
            }
            sb.Append("\r\n");
            // Every cell, the last included, ends with a tab and every row with CRLF, so SetText
            // never receives an empty string.
            foreach (ListViewItem item in lv.Items)
            {
                foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                {
                    sb.Append(sub.Text).Append('\t');
                }
                sb.Append("\r\n");
            }
            Clipboard.SetText(sb.ToString());
        }
    }
}

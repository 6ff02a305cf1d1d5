using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>By one column's text, as numbers when NumericSort.</summary>
    class Sorter : IComparer
    {
        public int Column;
        public bool NumericSort;
        public SortOrder Order = SortOrder.Ascending;

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[Column].Text;
            string b = ((ListViewItem)y).SubItems[Column].Text;
            int result;
            double numberA, numberB;
            // Cells compare as numbers only when both parse; otherwise, as with NumericSort off,
            // as case-insensitive text, where "10" sorts before "9".
            if (NumericSort && double.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out numberA) && double.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out numberB))
            {
                result = numberA.CompareTo(numberB);
            }
            else
            {
                result = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            }
            // Any Order other than Descending, None included, sorts ascending.
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}

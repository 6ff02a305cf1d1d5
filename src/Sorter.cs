using System.Collections;
using System.Windows.Forms;

namespace ZalleDor
{
    class Sorter : IComparer
    {
        public int Column;
        public bool NumericSort;
        public SortOrder Order = SortOrder.Ascending;

        public int Compare(object x, object y)
        {
            return 0;
        }
    }
}

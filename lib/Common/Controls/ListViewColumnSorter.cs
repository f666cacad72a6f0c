using System;
using System.Collections;
using System.Windows.Forms;

namespace Raltanex.Common.Controls
{
    /// <summary>
    /// Sorts the items of a ListView by one column. The values compared are the Tags of the
    /// column's subitems when both are of the same comparable type (numbers and dates keep their
    /// order); otherwise the subitems' texts are compared.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// The index of the column to sort by.
        /// </summary>
        public int SortColumn { get; set; }

        /// <summary>
        /// The order to sort in; None leaves the items as they are.
        /// </summary>
        public SortOrder Order { get; set; }

        public ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
        }

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
            {
                return 0;
            }

            int result = CompareSubItems(GetSubItem(x as ListViewItem), GetSubItem(y as ListViewItem));
            return Order == SortOrder.Descending ? -result : result;
        }

        private ListViewItem.ListViewSubItem GetSubItem(ListViewItem item)
        {
            if (item == null || SortColumn < 0 || SortColumn >= item.SubItems.Count)
            {
                return null;
            }
            return item.SubItems[SortColumn];
        }

        private static int CompareSubItems(ListViewItem.ListViewSubItem subItemX, ListViewItem.ListViewSubItem subItemY)
        {
            object tagX = subItemX == null ? null : subItemX.Tag;
            object tagY = subItemY == null ? null : subItemY.Tag;

            if (tagX is string && tagY is string)
            {
                return string.Compare((string)tagX, (string)tagY, StringComparison.CurrentCultureIgnoreCase);
            }
            if (tagX is IComparable && tagY != null && tagX.GetType() == tagY.GetType())
            {
                return ((IComparable)tagX).CompareTo(tagY);
            }

            // Missing subitems count as empty text, so they come first in ascending order.
            string textX = subItemX == null ? string.Empty : subItemX.Text;
            string textY = subItemY == null ? string.Empty : subItemY.Text;
            return string.Compare(textX, textY, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}

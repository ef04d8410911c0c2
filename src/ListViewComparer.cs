using System.Collections;
using System.Windows.Forms;

namespace GAMENET3
{
    // مقایسه دو سطر لیست بر اساس یک ستون؛ اعداد بر اساس مقدار
    public class ListViewComparer : IComparer
    {
        int column;
        SortOrder order;

        public ListViewComparer(int column, SortOrder order)
        {
            this.column = column;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            string a = TEXT((ListViewItem)x);
            string b = TEXT((ListViewItem)y);
            double da, db;
            int result = double.TryParse(a, out da) && double.TryParse(b, out db) ? da.CompareTo(db) : string.Compare(a, b);
            return order == SortOrder.Descending ? -result : result;
        }

        // سطری که تازه اضافه شده هنوز ستون هایش را ندارد
        string TEXT(ListViewItem item)
        {
            return item.SubItems.Count > column ? item.SubItems[column].Text : "";
        }
    }
}

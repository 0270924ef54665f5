using System.Collections;
using System.Windows.Forms;

namespace DownloadReplay
{
    /// <summary>
    /// Orders the rows of a ListView by the text of one column, case-insensitively.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;
            int resultat = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text, true);
            return Order == SortOrder.Ascending ? resultat : -resultat;
        }
    }
}

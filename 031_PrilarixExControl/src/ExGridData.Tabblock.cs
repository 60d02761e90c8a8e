// The grid's list of saved advanced-search templates that 030 KeywordControl fills
// (JwDataGrid_Keyword.JwDataGridTabblockListControl: its items, the page shown and the count of pages),
// which no part held: written from that caller as a plain list of the templates, paged by a fixed count.
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    public partial class ExGridData
    {
        private JwDataGridTabblockList _tabblockList;

        public JwDataGridTabblockList JwDataGridTabblockListControl => _tabblockList ?? (_tabblockList = new JwDataGridTabblockList());
    }

    public class JwDataGridTabblockList : ItemsControl
    {
        // value chosen: the templates one page shows.
        public const int TabblockPageSize = 10;

        public int CurrentTabblockPageIndex { get; set; }

        public int GetTabblockGridPageCount()
        {
            return (Items.Count + TabblockPageSize - 1) / TabblockPageSize;
        }
    }
}

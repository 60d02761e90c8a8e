/*
 * Extends JwDataGridColumnSort with a settable Column, so a sort entry also carries its Column.
 */
using Prilarix.Control;

using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    public class ExGridLiteSort : JwDataGridColumnSort
    {
        private Column sortColumn;

        public Column SortColumn
        {
            get { return sortColumn; }
            set { sortColumn = value; }
        }
    }
}

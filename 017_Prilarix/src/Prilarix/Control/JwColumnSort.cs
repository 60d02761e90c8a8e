/*
 * Holds a column name and an optional sort direction that describe how a list column is ordered.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace Prilarix.Control
{
    public class JwColumnSort
    {
        public JwColumnSort()
        {
        }
        public JwColumnSort(string aColumnSortName, ListSortDirection aSortDirection = ListSortDirection.Ascending)
        {
            ColumnSortName = aColumnSortName;
            SortDirection = aSortDirection;
        }

        public string ColumnSortName { get; set; }

        /// <summary>
        /// Nullable, so the parameterless constructor leaves it unset, while the other constructor
        /// defaults it to Ascending.
        /// </summary>
        public ListSortDirection? SortDirection { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// The grid's members under the names the ExControl grids (031 ExGridMemory, ExGridTemplate)
    /// call them by: the selected rows, the selected-count event and the header menu.
    /// </summary>
    public partial class JwDataGrid
    {
        /// <summary>
        /// The selected rows in row order (GetSelectedDataFlow).
        /// </summary>
        public IEnumerable<IJwDataGridItem> SelectedRows
        {
            get { return GetSelectedDataFlow<IJwDataGridItem>(); }
        }

        /// <summary>
        /// SelectedCountChanged: selected count, then total count.
        /// </summary>
        public event Action<int, int> SelectCountChanged
        {
            add { SelectedCountChanged += value; }
            remove { SelectedCountChanged -= value; }
        }

        /// <summary>
        /// The column header's context menu (HeaderMenu).
        /// </summary>
        public ContextMenu HeaderContextMenu
        {
            get { return HeaderMenu; }
            set { HeaderMenu = value; }
        }
    }

    /// <summary>
    /// Column header changes of every grid, each with the EventGuid of the grid it happened in
    /// (JwDataGrid raises ColumnHeaderIndexChanged when a column is moved); a listener compares the
    /// guid with its own grid's.
    /// </summary>
    public static class JwDataGridEvent
    {
        public static event Action<string> ColumnHeaderIndexChanged;

        public static event Action<string> ColumnHeaderWidthChanged;

        internal static void RaiseColumnHeaderIndexChanged(string aEventGuid)
        {
            ColumnHeaderIndexChanged?.Invoke(aEventGuid);
        }

        internal static void RaiseColumnHeaderWidthChanged(string aEventGuid)
        {
            ColumnHeaderWidthChanged?.Invoke(aEventGuid);
        }
    }
}

/*
 * A DataGrid with preset behaviour: each instance gets its own EventGuid, extended selection,
 * virtualization, manual columns, sortable columns, no add row and fixed 30-unit row and header
 * heights. The column header style comes from application resources by key. HeaderContextMenu only
 * stores a menu for the template or callers to use.
 */
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwDataGridPro : DataGrid
    {
        /// <summary>
        ///     右键菜单
        /// </summary>
        public static readonly DependencyProperty HeaderContextMenuProperty =
            DependencyProperty.Register("HeaderContextMenu", typeof(ContextMenu), typeof(JwDataGridPro),
                new PropertyMetadata(null));

        /// <summary>
        ///     EventGuid
        /// </summary>
        public static readonly DependencyProperty EventGuidProperty =
            DependencyProperty.Register("EventGuid", typeof(string), typeof(JwDataGridPro),
                new PropertyMetadata(null));

        static JwDataGridPro()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwDataGridPro),
                new FrameworkPropertyMetadata(typeof(JwDataGridPro)));
        }

        public JwDataGridPro()
        {
            // Each instance gets a fresh value from MyGuid.NewGuid at construction; it is a plain
            // dependency property, so it can be overwritten afterwards.
            EventGuid = MyGuid.NewGuid();
            // These are local values, so they take precedence over the same setters in any style;
            // changing them needs a local set or a binding, not a style.
            SelectionMode = DataGridSelectionMode.Extended;
            EnableColumnVirtualization = true; //列虚拟化
            EnableRowVirtualization = true; //虚拟化
            // With automatic column generation off, the grid shows only columns added explicitly.
            AutoGenerateColumns = false; //设置列是否自动生成的布尔值  
            CanUserSortColumns = true; //自动排序列  
            CanUserAddRows = false;
            ColumnHeaderHeight = 30;
            RowHeight = 30;
            // Looked up in application-level resources only, not in the control's own resources;
            // if the key is missing, the indexer yields null and the default header style is used.
            ColumnHeaderStyle = (Style) Application.Current.Resources["JwDataGridColumnHeaderStyle"];
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        public ContextMenu HeaderContextMenu
        {
            get { return (ContextMenu) GetValue(HeaderContextMenuProperty); }
            set { SetValue(HeaderContextMenuProperty, value); }
        }

        public string EventGuid
        {
            get { return (string) GetValue(EventGuidProperty); }
            set { SetValue(EventGuidProperty, value); }
        }
    }
}

using System.Windows;

namespace Prilarix.Control
{
    // Properties 033 BatchAddPublishItem's account grid sets in its view: the text of the empty grid, the column headers'
    // tool tip (bound from its rows' source) and whether the rows' context menu shows.
    public partial class JwDataGrid
    {
        public static readonly DependencyProperty EmptyMessageProperty = DependencyProperty.Register(nameof(EmptyMessage), typeof(string), typeof(JwDataGrid), new PropertyMetadata(string.Empty));
        public string EmptyMessage { get { return (string)GetValue(EmptyMessageProperty); } set => SetValue(EmptyMessageProperty, value); }

        public static readonly DependencyProperty ColumnHeaderToolTipProperty = DependencyProperty.Register(nameof(ColumnHeaderToolTip), typeof(object), typeof(JwDataGrid), new PropertyMetadata(null));
        public object ColumnHeaderToolTip { get { return GetValue(ColumnHeaderToolTipProperty); } set => SetValue(ColumnHeaderToolTipProperty, value); }

        public static readonly DependencyProperty ContextMenuVisibilityProperty = DependencyProperty.Register(nameof(ContextMenuVisibility), typeof(Visibility), typeof(JwDataGrid), new PropertyMetadata(Visibility.Visible));
        public Visibility ContextMenuVisibility { get { return (Visibility)GetValue(ContextMenuVisibilityProperty); } set => SetValue(ContextMenuVisibilityProperty, value); }
    }
}

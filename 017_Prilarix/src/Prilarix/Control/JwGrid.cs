using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    // JwGrid (033 GroupEdit's view): a grid whose columns are given as ColumnWidths ("*,72"); children without a
    // Grid.Column take the columns in order, and those after the first take ColumnMargin unless they set a Margin.
    public class JwGrid : Grid
    {
        private string _ColumnWidths;

        public string ColumnWidths
        {
            get => _ColumnWidths;
            set
            {
                _ColumnWidths = value;
                ColumnDefinitions.Clear();
                if (string.IsNullOrEmpty(value)) { return; }
                var converter = new GridLengthConverter();
                foreach (string width in value.Split(','))
                {
                    ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)converter.ConvertFromInvariantString(width.Trim()) });
                }
            }
        }

        public Thickness ColumnMargin { get; set; }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            if (visualAdded is FrameworkElement child)
            {
                if (child.ReadLocalValue(ColumnProperty) == DependencyProperty.UnsetValue)
                {
                    SetColumn(child, Children.IndexOf(child));
                }
                if (GetColumn(child) > 0 && child.ReadLocalValue(MarginProperty) == DependencyProperty.UnsetValue)
                {
                    child.Margin = ColumnMargin;
                }
            }
        }
    }
}

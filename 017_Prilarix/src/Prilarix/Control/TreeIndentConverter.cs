using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Prilarix.Control
{
    /// <summary>
    /// 树状图缩进转换器
    /// </summary>
    public class TreeIndentConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Each TreeViewItem ancestor adds 12 to the left margin; an item nested two levels
            // deep gets Thickness(24,0,0,0).
            double indent = 12;
            double thickness = 0;

            // value should be a TreeViewItem placed inside a TreeView; anything else, or no TreeView
            // ancestor, ends the walk at the top of the visual tree.
            UIElement currentItem = value as TreeViewItem;
            while (currentItem != null && !(currentItem is TreeView))
            {
                currentItem = (UIElement)VisualTreeHelper.GetParent(currentItem);
                // Only TreeViewItem ancestors count; the panels and presenters between them add
                // nothing.
                if (currentItem != null && currentItem.GetType() == typeof(TreeViewItem))
                {
                    thickness += indent;
                }
            }

            return new Thickness(thickness, 0, 0, 0);
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only.
            throw new NotImplementedException();
        }
    }
}

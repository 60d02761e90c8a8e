/*
 * Shows an element only when a bound string has real content: null, empty and a lone dash collapse
 * it. Deriving from MarkupExtension lets XAML create the converter inline without declaring it as
 * a resource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
namespace Prilarix.TouTiao.Client.Converter
{
    public class StringToVisibility : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Returning this hands the markup-created instance itself to the binding as its converter.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a string or null, since the direct cast throws
            // InvalidCastException for any other type.
            string src = (string)value;
            if (!(string.IsNullOrEmpty(src) || "-".Equals(src)))
            {
                return Visibility.Visible;
            }
            // Collapsed rather than Hidden, so the element takes no layout space.
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}

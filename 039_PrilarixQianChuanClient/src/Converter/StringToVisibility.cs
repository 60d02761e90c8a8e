/*
 * Converts a bound string to a WPF Visibility; ProvideValue returns the instance itself, so the
 * converter can be written inline in XAML as a markup extension.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.QianChuan.Client.Converter
{
    public class StringToVisibility : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value casts to null and gives Collapsed; a non-string value throws.
            var st = (string)value;
            return !string.IsNullOrEmpty(st) && "0" != st ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}

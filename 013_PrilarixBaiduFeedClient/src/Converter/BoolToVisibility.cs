/*
 * Maps a bool binding value to Visibility: only true gives Visible, while false and null give
 * Collapsed. As a MarkupExtension it returns itself, so XAML can use it inline without a resource
 * entry.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Converter
{
    public class BoolToVisibility : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is neither null nor a bool throws InvalidCastException here.
            var flag = (bool?)value;
            if (flag == true)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack reruns Convert and therefore returns a Visibility, not a bool.
            return Convert(value, targetType, parameter, culture);
        }
    }
}

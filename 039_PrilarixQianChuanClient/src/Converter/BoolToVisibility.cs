/*
 * Markup extension and WPF value converter that turns a nullable bool into Visibility: only true
 * gives Visible, and false or null gives Collapsed. ProvideValue returns the instance itself, so
 * XAML can use it inline without a resource entry.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.QianChuan.Client.Converter
{
    public class BoolToVisibility : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, global::System.Globalization.CultureInfo culture)
        {
            // A non-null value that is not a bool makes this cast throw InvalidCastException.
            bool? flag = (bool?)value;
            bool flag2 = true;
            if (flag.GetValueOrDefault() == flag2 & flag != null)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, global::System.Globalization.CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}

/*
 * Reduces a bound size by 60 units, so 300 becomes 240, and works inline in XAML because
 * ProvideValue returns this instance.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Converter
{
    public class UnionBoxWidthConvert : MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double w = MyConvert.ToDouble(value, 0);
            // A value that reads as 0 is returned unchanged rather than becoming -60; inputs
            // between 0 and 60 still come out negative.
            if (w == 0)
            {
                return value;
            }
            return w - 60;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack subtracts 60 again instead of adding it back.
            return Convert(value, targetType, parameter, culture);
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}

/*
 * Turns an integer level into a left margin of 15 units per level; for example, level 2 gives
 * Thickness(30, 0, 0, 0).
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Prilarix.Baidu.Feed.Client.Converter
{
    public class LevelToThickness : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The unboxing cast needs value to be a boxed int, and any other type throws here.
            return new Thickness((int) value*15, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}

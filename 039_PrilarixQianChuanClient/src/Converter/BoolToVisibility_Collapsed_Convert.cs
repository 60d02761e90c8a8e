/*
 * Two-way WPF converter between bool and Visibility that maps unexpected input to a default
 * instead of casting it: anything but a boxed bool becomes Collapsed, and anything but a
 * Visibility converts back to false.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// bool转换为visibility
    /// </summary>
    public class BoolToVisibility_Collapsed_Convert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The exact type check rejects null and non-bool values, such as the string "true",
            // and they all fall through to Collapsed.
            if (value != null && value.GetType() == typeof(bool))
            {
                if ((bool)value)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value.GetType() == typeof(Visibility))
            {
                // Hidden and Collapsed both convert back to false.
                if ((Visibility)value == Visibility.Visible)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
    }
}

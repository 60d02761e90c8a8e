/*
 * Inverts a boolean for WPF bindings. Convert maps null or false to true and true to false.
 * ConvertBack returns false only for a boxed true, and true for anything else.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix;
using System.Globalization;
using System.Windows.Data;

namespace Prilarix.Control
{
    public class Bool2BoolReConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value != null && (bool)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (object.Equals(value, true))
                return false;
            else
                return true;
        }
    }
}

/*
 * Extracts the day of the month, 1 to 31, from a bound DateTime as an int for one-way bindings;
 * ConvertBack is unsupported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.TouTiao.Client.Converter
{
    public class DayConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // 12 is returned whenever the input is null or not exactly a DateTime, so the target
            // always receives an int.
            int tm = 12;
            if (value != null && value.GetType() == typeof(DateTime))
            {
                DateTime val = (DateTime)value;
                tm = val.Day;
            }
            return tm;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

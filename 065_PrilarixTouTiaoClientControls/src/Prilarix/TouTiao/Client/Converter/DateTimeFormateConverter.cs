/*
 * Formats a DateTime as a compact yyyyMMdd string for one-way display; null or non-DateTime values
 * give an empty string and ConvertBack is unsupported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.TouTiao.Client.Converter
{
    public class DateTimeFormateConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string tm = "";
            if (value != null && value.GetType() == typeof(DateTime))
            {
                DateTime val = (DateTime)value;
                // The custom format has no separators and pads month and day to two digits, so a
                // four-digit year always yields eight characters.
                tm = val.ToString("yyyyMMdd");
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

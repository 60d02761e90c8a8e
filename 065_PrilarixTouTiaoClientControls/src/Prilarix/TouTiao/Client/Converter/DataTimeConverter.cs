/*
 * Formats a DateTime as a yyyy-MM-dd string and parses text back into a DateTime, so it can serve
 * a two-way binding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.TouTiao.Client.Converter
{
    public class DataTimeConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string tm = "";
            // The exact type check means only a boxed DateTime is formatted; null or any other
            // type gives an empty string.
            if (value != null && value.GetType() == typeof(DateTime))
            {
                DateTime val = (DateTime)value;
                tm = val.ToString("yyyy-MM-dd");
            }
            return tm;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or empty text falls back to the current local time, so clearing the field
            // writes the present moment into the source.
            DateTime tm = DateTime.Now;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                // DateTime.Parse uses the current thread culture's rules, not the culture argument
                // passed to this method.
                tm = DateTime.Parse((string)value);
            }
            return tm;
        }

        #endregion
    }
}

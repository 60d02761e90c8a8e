/*
 * Maps a bound count to WPF Visibility so an element shows only when something is there. Only a
 * boxed int or long above zero gives Visible. Null, zero, negatives and any other type give
 * Collapsed, and converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Prilarix.HuiChuan.Client.Converter
{
    /// <summary>
    /// 值转可见性
    /// </summary>
    public class CountToVisibilityConvert : IValueConverter
    {
        /// <summary>
        /// 数值转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // The exact type is compared, so a positive short, byte, decimal or double still
                // falls through to Collapsed.
                if (value.GetType() == typeof(int) || value.GetType() == typeof(long))
                {
                    // The boxed integer is parsed back through its text as Int64, e.g. 3 gives
                    // Visible while 0 or -2 gives Collapsed.
                    if (Int64.Parse(value.ToString()) > 0)
                    {
                        return Visibility.Visible;
                    }
                    else
                    {
                        return Visibility.Collapsed;
                    }
                }
            }
            return Visibility.Collapsed;
        }
        /// <summary>
        /// 数值还原
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A binding that writes back through this converter fails, so it suits one-way
            // bindings only.
            throw new Exception();
        }
    }
}

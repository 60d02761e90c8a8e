using Prilarix.Common;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.HuiChuan.Client.Converter
{
    /// <summary>
    /// 字符串转可见性
    /// </summary>
    public class StringToVisibility : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// 获取值提供
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
        /// <summary>
        /// 字符串转可见性
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is a direct cast, so a non-string binding value throws InvalidCastException.
            string by = (string)value;
            // The element is visible only for a non-empty string that differs from ASCII.huichuan.
            // The comparison is ordinal and case-sensitive.
            if (!string.IsNullOrEmpty(by) && !ASCII.huichuan.Equals(by))
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
        /// <summary>
        /// 反向转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack passes a Visibility into the string cast, so it would throw.
            return Convert(value, targetType, parameter, culture);
        }
    }
}

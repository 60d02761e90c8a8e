using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.HuiChuan.Client.Converter
{
    /// <summary>
    /// bool转可见性控制
    /// </summary>
    public class BoolToVisibility : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// 返回组件
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
        /// <summary>
        /// bool转可见性处理
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is a direct cast, so a non-bool, non-null value throws InvalidCastException.
            // Null becomes Collapsed.
            bool? res = (bool?)value;
            if (res == true)
            {
                return Visibility.Visible;
            }
            // Both false and null collapse the element, so it takes no layout space.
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
            // ConvertBack feeds a Visibility into the bool cast above, so it would throw on any
            // non-null value.
            return Convert(value, targetType, parameter, culture);
        }
    }
}

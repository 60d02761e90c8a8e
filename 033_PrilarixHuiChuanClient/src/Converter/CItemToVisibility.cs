using Prilarix.Control;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.HuiChuan.Client.Converter
{
    /// <summary>
    /// 是否年龄段转可见性
    /// </summary>
    public class CItemToVisibility : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// 返回数值
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
        /// <summary>
        /// 转换是否年龄段
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a JwComboBoxItem, including null, is treated as a non-match.
            JwComboBoxItem item = value as JwComboBoxItem;
            // The comparison is exact and case-sensitive, so only the value "Age" shows the
            // element.
            if (item == null || item.Value != "Age")
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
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
            // ConvertBack passes a Visibility, which is not a JwComboBoxItem, so it always yields
            // Collapsed.
            return Convert(value, targetType, parameter, culture);
        }
    }
}

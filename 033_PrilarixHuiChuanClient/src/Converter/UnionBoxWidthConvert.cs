using Prilarix.Common;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.HuiChuan.Client.Converter
{
    /// <summary>
    /// 窗体宽度转换
    /// </summary>
    public class UnionBoxWidthConvert : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that cannot be converted are read as 0.
            double width = MyConvert.ToDouble(value, 0);
            if (width == 0)
            {
                // A zero or unconvertible width passes through unchanged rather than becoming -10.
                return value;
            }
            // For example, a width of 800 becomes 790. A width of 5 gives -5, and the result is
            // not clamped.
            return width - 10;
        }
        /// <summary>
        /// 数据返回转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack subtracts again rather than adding, so a round trip of 800 gives 780.
            return Convert(value, targetType, parameter, culture);
        }
        /// <summary>
        /// 提供数值
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}

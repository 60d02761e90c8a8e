using Prilarix.Common;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.HuiChuan.Client.Converter
{
    /// <summary>
    /// 窗体高度转换
    /// </summary>
    public class UnionBoxHeightConvert : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
        /// <summary>
        /// 窗体高度转化
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unconvertible input reads as 0 and is handled by the check below.
            double height = MyConvert.ToDouble(value, 0);
            if (height == 0)
            {
                // Zero returns the original value, so an unset height is not turned into -60.
                return value;
            }
            // For example, a height of 600 becomes 540. Heights under 60 go negative, and the
            // result is not clamped.
            return height - 60;
        }
        /// <summary>
        /// 窗体高度还原
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The reverse direction subtracts 60 again, so it does not undo Convert.
            return Convert(value,targetType,parameter,culture);
        }
    }
}

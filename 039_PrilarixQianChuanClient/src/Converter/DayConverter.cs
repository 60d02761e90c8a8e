using System;
using System.Globalization;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// DateTime Converter
    /// </summary>
    public class DayConverter : IValueConverter
    {
        /// <summary>
        /// 将源值传递给用于视图的目标对象之前，修改或重新设置源值的格式。
        /// </summary>
        /// <param name="value">源值</param>
        /// <param name="targetType">意在作为返回的值的类型。</param>
        /// <param name="parameter">进行计算时使用的参数。</param>
        /// <param name="culture">条件值，该值表示进行计算所依据的区域性。</param>
        /// <returns>转换的值。 如果该方法返回 null，则使用有效的 null 值。</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This returns an int, not a string. When value is not a DateTime, the result is 12.
            int day = 12;
            if (value != null && value.GetType() == typeof(DateTime))
            {
                // Day of the month, 1 to 31. For example, 2024-03-05 gives 5.
                day = ((DateTime)(value)).Day;
            }
            return day;
        }

        /// <summary>
        /// 在目标值传递回源对象之前，修改或重新设置该值的格式。
        /// </summary>
        /// <param name="value">目标值</param>
        /// <param name="targetType">意在作为返回的值的类型。</param>
        /// <param name="parameter">进行计算时使用的参数。</param>
        /// <param name="culture">条件值，该值表示进行计算所依据的区域性。</param>
        /// <returns>转换的值。 如果该方法返回 null，则使用有效的 null 值。</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Display only. A day number cannot be turned back into a date.
            throw new NotImplementedException();
        }
    }
}

using System;
using System.Globalization;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// DateTime Converter
    /// </summary>
    public class DateTimeFormateConverter : IValueConverter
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
            // Non-DateTime input, including a nullable DateTime that is null, shows as an empty
            // string.
            string time = "";
            if (value != null && value.GetType() == typeof(DateTime))
            {
                // The year is left out. For example, 5 March 2024 14:07:09 shows as "03-05
                // 14:07:09", so dates a year apart look the same.
                time = ((DateTime)(value)).ToString("MM-dd HH:mm:ss");
            }
            return time;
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
            // Display only. There is no way to turn the text back into a date.
            throw new NotImplementedException();
        }
    }
}

using System;
using System.Globalization;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// DateTime Converter
    /// </summary>
    public class DataTimeConverter : IValueConverter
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
            string time = "";
            // Only a boxed DateTime is formatted. A string, a null or any other type gives an
            // empty string rather than "-".
            if (value != null && value.GetType() == typeof(DateTime))
            {
                // This format string uses the thread's current culture, not the culture argument.
                // For example, 5 March 2024 shows as "2024-03-05".
                time = ((DateTime)(value)).ToString("yyyy-MM-dd");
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
            // Null or empty input gives the current local time, so clearing the field stores "now"
            // rather than no date.
            DateTime time = DateTime.Now;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                // The cast requires value to be a string, and Parse uses the current culture's
                // date rules. Text that cannot be parsed throws here.
                time = DateTime.Parse((string)value);
            }
            return time;
        }
    }
}

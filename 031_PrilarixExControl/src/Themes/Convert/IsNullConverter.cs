/*
 * Turns a bound value into a boxed bool that is true only for a null reference, for bindings that
 * read from the source and never write back.
 */
using System.Runtime.CompilerServices;
using System;
using System.Windows.Data;

namespace Prilarix.ExControl.Themes.Convert
{
    #region 为空 --bool

    public class IsNullConverter : IValueConverter
    {
        #region IValueConverter 成员

        /// <summary>
        /// 属性转化方法
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="targetType">类型</param>
        /// <param name="parameter">参数</param>
        /// <param name="culture">值区域类别</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a real null counts. An empty string, zero or DependencyProperty.UnsetValue is a
            // non-null object and gives false.
            if (value == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 属性反方向转化方法
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="targetType">类型</param>
        /// <param name="parameter">参数</param>
        /// <param name="culture">值区域类别</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Reverse conversion is not supported; any binding that writes back through this
            // converter gets NotImplementedException.
            throw new NotImplementedException();
        }

        #endregion
    }
    #endregion
}

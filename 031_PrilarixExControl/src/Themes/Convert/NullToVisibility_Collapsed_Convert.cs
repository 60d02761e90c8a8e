/*
 * Maps a bound value to a Visibility, showing the element when the value is non-null and
 * collapsing it when the value is null.
 */
using System.Runtime.CompilerServices;
using System;
using System.Windows;
using System.Windows.Data;

namespace Prilarix.ExControl.Themes.Convert
{
    public class NullToVisibility_Collapsed_Convert : IValueConverter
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
            // Any non-null object, including an empty string or a boxed false, gives Visible.
            if (value != null)
            {
                return Visibility.Visible;
            }
            // Collapsed, unlike Hidden, also gives up the element's space in layout.
            return Visibility.Collapsed;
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
            // There is no mapping from Visibility back to a value, so a binding that writes back
            // through this converter gets NotImplementedException.
            throw new NotImplementedException();
        }

        #endregion
    }
}

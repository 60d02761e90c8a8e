/*
 * Multi-binding converter that shows an element only when every bound value is the bool true.
 * Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.KuaiShou.Client.Converter
{
    public class MuBoolToVisibility: IMultiValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any element that is false, null or not a bool collapses the result. An empty array
            // has no such element, so it yields Visible.
            return Array.Exists(values,  a => a is bool b? !b : true) ? Visibility.Collapsed : Visibility.Visible;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

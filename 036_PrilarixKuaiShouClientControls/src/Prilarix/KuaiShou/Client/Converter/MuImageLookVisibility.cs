/*
 * Turns two bound values into a Visibility for use in a multi-binding. The result is Collapsed
 * while the first value, a boolean, is true. Otherwise it is Visible only when the second value is
 * non-null.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
namespace Prilarix.KuaiShou.Client.Converter
{
    public class MuImageLookVisibility: IMultiValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Needs exactly two values with a boolean first entry; anything else yields Collapsed.
            bool? mouseOver = (values != null && values.Length == 2 && values[0] is bool) ? (bool)values[0] : null;
            if (mouseOver == null) return Visibility.Collapsed;
            if (mouseOver == true) return Visibility.Collapsed;
            // For example, (false, any object) gives Visible, while (false, null) gives Collapsed.
            return values[1] != null ? Visibility.Visible : Visibility.Collapsed;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

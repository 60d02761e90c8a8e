/*
 * Turns three bound values into a Visibility for use in a multi-binding. The first and third
 * values must be booleans. The result is Visible when the first is true, or when the third is
 * true, and Collapsed in every other case, including input of the wrong shape.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
namespace Prilarix.KuaiShou.Client.Converter
{
    public class MuImageAddVisibility: IMultiValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Both flags need exactly three values with boolean first and third entries; the
            // middle entry is never read, and any mismatch leaves both null so the result is
            // Collapsed.
            bool? mouseOver = (values != null && values.Length == 3 && values[0] is bool && values[2] is bool) ? (bool)values[0] : null;
            bool? hide = (values != null && values.Length == 3 && values[0] is bool && values[2] is bool) ? (bool)values[2] : null;
            if (mouseOver == null || hide == null) return Visibility.Collapsed;
            if (mouseOver == true) return Visibility.Visible;
            // For example, first false and third true gives Visible; both false gives Collapsed.
            if (hide == true && values[2] != null) return Visibility.Visible;
            return Visibility.Collapsed;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Maps a bool binding value to WPF Visibility. ProvideValue returns the instance, so the converter
 * can be declared inline in XAML.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
namespace Prilarix.KuaiShou.Client.Converter
{
    public class BoolToVisibility : MarkupExtension, IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The nullable cast makes null count as not true, so only a boxed true gives Visible
            // and both false and null give Collapsed. A boxed value of any other type fails the
            // unboxing cast and throws.
            return (bool?)value == true ? Visibility.Visible : Visibility.Collapsed;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.Convert(value, targetType, parameter, culture);
        }
    }
}

/*
 * WPF value converter that negates a bool binding value. ProvideValue returns the instance itself,
 * so the converter can be written straight into XAML as a markup extension.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.KuaiShou.Client.Converter
{
    public class BoolReToBool : MarkupExtension, IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-bool input, including null, yields false rather than true, so an unset
            // source ends up false.
            return (value is bool b) ? !b : false;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Negation is its own inverse, so converting back just applies it again.
            return this.Convert(value, targetType, parameter, culture);
        }
    }
}

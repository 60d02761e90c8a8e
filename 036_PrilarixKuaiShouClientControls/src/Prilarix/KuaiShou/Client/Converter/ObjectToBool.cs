/*
 * Markup-extension converter that reports whether a binding value is non-null, the mirror of
 * ObjectReToBool.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using System.Windows.Markup;
namespace Prilarix.KuaiShou.Client.Converter
{
    public class ObjectToBool : MarkupExtension, IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Empty strings, zero and false are all non-null, so they give true. Only a null
            // reference gives false.
            return value != null;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back repeats the same non-null test on the incoming value.
            return Convert(value, targetType, parameter, culture);
        }
    }
}

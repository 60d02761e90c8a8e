/*
 * Markup-extension converter that returns true exactly when the binding value is null, the reverse
 * of ObjectToBool.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using System.Windows.Markup;
namespace Prilarix.KuaiShou.Client.Converter
{
    public class ObjectReToBool : MarkupExtension, IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a null reference counts here. An empty string or a boxed false still gives
            // false.
            return value == null;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back runs the same null test on the incoming value rather than inverting
            // anything.
            return Convert(value, targetType, parameter, culture);
        }
    }
}

/*
 * Markup-extension converter that shows an element for any non-empty string other than the exact
 * text 1.0.0, and collapses it otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
namespace Prilarix.KuaiShou.Client.Converter
{
    public class StringToVisibility : MarkupExtension, IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
             // The hard cast turns null into a null string, but it throws InvalidCastException for
             // any non-string value. Bind this converter to string sources only.
             var stringValue = (string)value;
             // For example, "" and null give Collapsed, "1.0.0" gives Collapsed through ordinal
             // equality, and "1.0.1" gives Visible.
             if (!string.IsNullOrEmpty(stringValue) && "1.0.0".Equals(stringValue) == false)
             {
                  return Visibility.Visible;
             }                 
             return Visibility.Collapsed;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
           return this.Convert(value, targetType, parameter, culture);
        }
    }
}

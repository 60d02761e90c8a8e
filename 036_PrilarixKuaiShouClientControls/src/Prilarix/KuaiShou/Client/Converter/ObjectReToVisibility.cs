using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
namespace Prilarix.KuaiShou.Client.Converter
{
    public class ObjectReToVisibility : MarkupExtension, IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null value only passes the second test if it is a string and the string
            // cast reads empty. Any other non-null value
            // gives Collapsed.
            if (value == null || (value.GetType().Equals(typeof(string)) && string.IsNullOrEmpty((value as string))))
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}

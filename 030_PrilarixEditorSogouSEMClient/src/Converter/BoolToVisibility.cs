/*
 * Maps a nullable bool binding value to Visibility: true shows the element, while false or null
 * collapses it rather than hiding it. The class can be used straight from XAML as a markup
 * extension.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.Editor.SogouSEM.Client.Converter
{
    public class BoolToVisibility : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Returning the instance itself lets XAML write {local:BoolToVisibility} inline, with no
        /// resource declaration.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            // Null unboxes to null and ends up Collapsed, but a boxed value of any type other than
            // bool throws InvalidCastException here.
            bool? v = (bool?)value;
            if (v == true)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}

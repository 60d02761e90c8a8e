using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
namespace Prilarix.TouTiao.Client.Converter
{
    /// <summary>
    /// Written from 065 ImageGroup's view, which binds an icon's Visibility to its image text with
    /// the parameter "R-H": a text is true when it is not empty; "R" turns the answer round and "H"
    /// hides with Hidden rather than Collapsed. For a bool target the answer is returned as it is.
    /// </summary>
    public class StringToBoolean : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string[] options = (parameter as string ?? string.Empty).Split('-');
            bool result = !string.IsNullOrEmpty(value as string);
            if (Array.IndexOf(options, "R") >= 0)
            {
                result = !result;
            }
            if (targetType == typeof(Visibility))
            {
                return result ? Visibility.Visible : (Array.IndexOf(options, "H") >= 0 ? Visibility.Hidden : Visibility.Collapsed);
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}

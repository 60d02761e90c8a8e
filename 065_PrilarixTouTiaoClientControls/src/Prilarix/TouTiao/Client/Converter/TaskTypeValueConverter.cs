/*
 * Turns authorisation types, account availability flags and image review advice codes into Chinese
 * display labels for one-way WPF bindings. Each code is checked with an exact comparison against
 * the value's ToString text, and null, empty or unknown codes all show as a dash.
 */
using System;
using System.Windows.Data;

namespace Prilarix.TouTiao.Client.Converter
{
    /// <summary>
    /// Declared internal, so it is reachable only from XAML and code in the same assembly.
    /// </summary>
    internal class TaskTypeValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "-";
            }
            // Exact comparison keeps codes that share text apart: NOT_AVAILABLE never matches the
            // AVAILABLE branch.
            if (string.Compare(value.ToString(), "TEMP") == 0)
            {
                return "临时授权";
            }
            if (string.Compare(value.ToString(), "LONG") == 0)
            {
                return "长效授权";
            }
            if (string.Compare(value.ToString(), "AVAILABLE") == 0)
            {
                return "账号有效";
            }
            if (string.Compare(value.ToString(), "NOT_AVAILABLE") == 0)
            {
                return "账号无效";
            }
            if (string.Compare(value.ToString(), "IMAGE_NO_SOCIAL_ATTRIBUTE") == 0)
            {
                return "图像非朋友圈风格";
            }
            if (string.Compare(value.ToString(), "IMAGE_NOT_CLEAR") == 0)
            {
                return "图像模糊不清";
            }
            if (string.Compare(value.ToString(), "IMAGE_EXAGGERATION") == 0)
            {
                return "图像夸张";
            }
            if (string.Compare(value.ToString(), "IMAGE_AUTHENTICITY_DOUBT") == 0)
            {
                return "图文不符合";
            }
            return "-";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

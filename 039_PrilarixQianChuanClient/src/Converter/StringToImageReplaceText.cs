/*
 * Replaces a bound value with one of two fixed strings: the first for null or empty text, the
 * second for anything else. As a MarkupExtension that returns itself from ProvideValue, it is
 * written inline in XAML with both strings as positional arguments.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// 判断原始数据，替换展示信息
    /// </summary>
    public class StringToImageReplaceText : MarkupExtension, IValueConverter
    {
        string defaultText;
        string destText;

        public StringToImageReplaceText(string text1, string text2)
        {
            this.defaultText = text1;
            this.destText = text2;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return this.defaultText;
            }
            return this.destText;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Write-back runs the same test, so the source receives one of the two fixed strings
            // rather than the entered text.
            return Convert(value, targetType, parameter, culture);
        }
    }
}

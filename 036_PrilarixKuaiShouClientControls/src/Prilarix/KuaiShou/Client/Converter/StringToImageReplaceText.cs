/*
 * Markup-extension converter that picks one of two fixed strings depending on whether the bound
 * value is missing or blank. Both strings are set when the instance is built and are returned
 * unchanged.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Data;
using System.Windows.Markup;
namespace Prilarix.KuaiShou.Client.Converter
{
    public class StringToImageReplaceText : MarkupExtension, IValueConverter
    {

        /// <summary>
        /// Returned when the bound value is null or its ToString() is empty.
        /// </summary>
        private string text1;

        /// <summary>
        /// Returned for any other value.
        /// </summary>
        private string text2;

        /// <summary>
        /// This two-argument constructor is the only one, so every instance, including one created
        /// from XAML, must be given both strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringToImageReplaceText(string text1, string text2)
        {
            this.text1 = text1;
            this.text2 = text2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Going through ToString lets non-string values count too. For example, the number 0
            // becomes "0", which is not empty, so it selects text2.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return this.text1;
            }
            return this.text2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this.Convert(value, targetType, parameter, culture);
        }
    }
}

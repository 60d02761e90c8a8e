using Prilarix.Common;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Prilarix.HuiChuan.Client.Converter
{
    /// <summary>
    /// 字符串是否为空转替换文本
    /// </summary>
    public class StringToImageReplaceText : MarkupExtension, IValueConverter
    {

        private string _ReplaceText1;
        private string _ReplaceText2;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="text1"></param>
        /// <param name="text2"></param>
        public StringToImageReplaceText(string text1, string text2)
        {
            _ReplaceText1 = text1;
            _ReplaceText2 = text2;
        }
        /// <summary>
        /// 提供值
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
        /// <summary>
        /// 转换处理
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, or a value whose ToString is empty, selects text1.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return _ReplaceText1;
            }
            // Any other value selects text2, whatever its content.
            return _ReplaceText2;
        }
        /// <summary>
        /// 还原处理
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack applies the same mapping. Since a replacement text is passed back in,
            // the result depends on whether that text is empty.
            return Convert(value, targetType, parameter, culture);
        }
    }
}

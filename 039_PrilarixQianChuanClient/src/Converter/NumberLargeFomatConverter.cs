/*
 * Shows a bound value's ToString text, except that text exactly equal to "0" becomes "-".
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// 数值转换器: 值为 0 时显示为 -.
    /// </summary>
    class NumberLargeFomatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws NullReferenceException from ToString. Decimal 0.00m yields
            // "0.00", which is not "0", so it stays visible.
            if (string.Compare(value.ToString(), "0") == 0)
            {
                return "-";
            }
            else
            {
                return (value.ToString());
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Prilarix.HuiChuan.Client.Converter
{
    /// <summary>
    /// 空值显示: Visible when the value is null or an empty text, else the Visibility given as
    /// parameter (Collapsed by default). FastAdd's theme names it ObjectEmptyVConverter.
    /// </summary>
    public class ObjectEmptyVConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null || (value is string s && s.Length == 0) ? Visibility.Visible : (parameter as Visibility? ?? Visibility.Collapsed);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 相等显示: Visible when the value's text equals the parameter's, else Collapsed. FastAdd's
    /// theme names it Wuliao_EqualVisConverter (the publish results' status codes 1101/1102).
    /// </summary>
    public class EqualVisConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Equals(System.Convert.ToString(value), System.Convert.ToString(parameter)) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 固定值: answers its Value whatever is bound (FastAdd's theme gives the state tag its kind and
    /// the publish results their icon names through it).
    /// </summary>
    public class ConstantConverter : IValueConverter
    {
        public object Value { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

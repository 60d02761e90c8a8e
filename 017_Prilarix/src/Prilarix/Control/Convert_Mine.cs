/*
 * Holds more one-way converters for XAML bindings: a debugging hook that writes a line when a
 * bound flag is true, and halving converters for integer and double values. It also includes a
 * bottom-margin builder that keeps the NavigationBox panel at the window's bottom while it is
 * dragged upward, and a caption height worked out from a margin. Every ConvertBack throws
 * NotImplementedException.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using Prilarix.Common;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Prilarix.Control
{
    public class OnlyForTestConverter : System.Windows.Data.IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed bool, or the cast throws. The converter always returns
            // null, so the bound property receives null, and its only effect is the debug output.
            var bo = (bool)value;
            if (bo)
            {
                Debug.WriteLine("OnlyForTest");
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class Int2HalfConverter : System.Windows.Data.IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Halves the number that MyConvert.ToInt returns for the bound value.
            return MyConvert.ToInt(value, 0) / 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class Double2HalfConverter : System.Windows.Data.IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For example, 50 gives 25.
            return Prilarix.Common.MyConvert.ToDouble(value, 0) / 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 配合NavigationBox的MouseMoveDelegateDragProcess的向上方向MouseMove动作保持NavationBox面板的显示在窗口底端
    /// </summary>
    public class NavigationBoxMarginConverter : System.Windows.Data.IMultiValueConverter
    {
        #region IMultiValueConverter「メンバ
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // At least two values are required, or the indexing throws. The bottom margin is the
            // new height plus the bottom offset, so 200 and 50 give Thickness(0, 0, 0, 250).
            double newHeight = Prilarix.Common.MyConvert.ToDouble(values[0], 0);
            double medBottom = Prilarix.Common.MyConvert.ToDouble(values[1], 0);
            return new Thickness(0, 0, 0, newHeight + medBottom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    public class CaptionHeightConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter「メンバ
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a Thickness and ConverterParameter a boxed double. A plain string
            // parameter, which is what a XAML literal supplies, throws InvalidCastException.
            Thickness margin = (Thickness)value;
            double paraHeight = (double)(parameter);
            double post = paraHeight - margin.Top;
            // When the top margin uses up the whole height, the full parameter height is used
            // instead: a parameter of 30 with Top 10 gives 20, and with Top 40 gives 30.
            if (post <= 0)
            {
                post = paraHeight;
            }
            return post;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}

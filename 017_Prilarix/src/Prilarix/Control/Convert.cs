/*
 * Holds one-way value converters for XAML bindings. Two of them read a property from the column
 * behind a DataGridColumnHeader when that column implements IJwDataGridColumn. Two scale a number
 * to one third or two thirds, and one turns a tree depth into a left indent. Every ConvertBack
 * throws NotImplementedException.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls.Primitives;

namespace Prilarix.Control
{
    public class ColumnHeaderDescConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a column header returns null, so the bound target shows
            // nothing.
            DataGridColumnHeader header = value as DataGridColumnHeader;
            if (header == null)
            {
                return null;
            }

            // Columns that do not implement IJwDataGridColumn have no description to offer and
            // also return null.
            IJwDataGridColumn col = header.Column as IJwDataGridColumn;
            if (col == null)
            {
                return null;
            }

            return col.ColumnDesc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class Double2ThirdConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For example, 90 gives 90 / 3 * 2 = 60.
            return Prilarix.Common.MyConvert.ToDouble(value, 0) / 3 * 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class Double1ThirdConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For example, 90 gives 30.
            return Prilarix.Common.MyConvert.ToDouble(value, 0) / 3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class ColumnHeaderControlConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DataGridColumnHeader header = value as DataGridColumnHeader;
            if (header == null)
            {
                return null;
            }

            // The same null checks as ColumnHeaderDescConverter apply, but this converter returns
            // the column's HeaderControl.
            IJwDataGridColumn col = header.Column as IJwDataGridColumn;
            if (col == null)
            {
                return null;
            }

            return col.HeaderControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class TreeViewIndentConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed int; any other type throws InvalidCastException. Each
            // level adds 18 to the left margin, so level 2 gives Thickness(36, 0, 8, 0), with a
            // fixed right margin of 8.
            var level = (int)value;
            var step = 18D;
            var indent = new Thickness(level * step, 0, 8, 0);
            return indent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

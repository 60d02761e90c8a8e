/*
 * Converts a cell value to a foreground brush: a string form that parses to 1 gives
 * EnableForegroundBrush, and anything else, including unparsable text, gives ForegroundBrush.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
	public class GridFConverter : IValueConverter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			int num = 0;
			int.TryParse(value.ToString(), out num);
			if (num == 1)
			{
				return ExSchedule.EnableForegroundBrush;
			}
			return ExSchedule.ForegroundBrush;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Brushes are compared by their ToString text, so a separate instance with the same
			// string form still matches, and a brush matching ForegroundBrush yields 1.
			if (((System.Windows.Media.Brush)value).ToString().Equals(ExSchedule.ForegroundBrush.ToString()))
			{
				return 1;
			}
			return 0;
		}
	}
}

/*
 * Converts a cell value to a brush: a value whose string form parses to 1 gives
 * ExSchedule.EnableBrush, and any other value gives DisableBrush.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
	public class GridConverter : IValueConverter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			int num = 0;
			// TryParse leaves num at 0 on failure, so text like "1.0" or "abc" selects the
			// disabled brush.
			int.TryParse(value.ToString(), out num);
			if (num == 1)
			{
				return ExSchedule.EnableBrush;
			}
			return ExSchedule.DisableBrush;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (((System.Windows.Media.Brush)value).ToString().Equals(ExSchedule.EnableBrush.ToString()))
			{
				return 1;
			}
			return 0;
		}
	}
}

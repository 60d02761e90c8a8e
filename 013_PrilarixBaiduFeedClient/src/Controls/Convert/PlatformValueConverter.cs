/*
 * Maps a bound value to a platform label for display. Its string form is returned when it exactly
 * equals one of four known names; otherwise "Unknown" is returned, including for null or empty
 * values.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Prilarix.Baidu.Feed.Client.Controls.Convert
{
	 	public class PlatformValueConverter : IValueConverter
		{
			public object Convert(object value, Type targetType,
				object parameter, CultureInfo culture)
			{
				if (value == null || string.IsNullOrEmpty(value.ToString())) return "Unknown";

				// string.Compare with two arguments is case-sensitive, so "baidu" falls through to
				// "Unknown".
				if (string.Compare(value.ToString(), "Baidu") == 0)
				{
					return "Baidu";
				}
				if (string.Compare(value.ToString(), "Kwai") == 0)
				{
					return "Kwai";
				}
				if (string.Compare(value.ToString(), "KwaiNative") == 0)
				{
					return "KwaiNative";
				}
				if (string.Compare(value.ToString(), "KwaiNative Meizu") == 0)
				{
					return "KwaiNative Meizu";
				}

				return "Unknown";
			}

			/// <summary>
			/// Converting back is not supported, so this converter suits only one-way bindings.
			/// </summary>
			public object ConvertBack(object value, Type targetType,
				object parameter, CultureInfo culture)
			{
				throw new NotSupportedException();
			}
		}
}

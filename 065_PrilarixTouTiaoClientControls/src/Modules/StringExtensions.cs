/*
 * Turns hex colour strings into WPF Color values and maps 0/1 slot values to the brushes defined
 * on ModuleScheduleSelector. ToColorRGB is a string extension. GridConverter picks a cell's
 * background brush and GridFConverter its foreground brush. Each treats only the value 1 as
 * enabled, and anything else, including text that is not a number, as disabled.
 */
using System;
using System.Windows.Media;
using System.Windows.Data;
using System.Windows.Controls;
using System.Globalization;
using Prilarix.Control;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public static class StringExtensions
    {
        /// <summary>
        /// 转换16进制颜色表上为RGB颜色Color
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Color ToColorRGB(this String value)
        {

            // Only a leading # triggers this, but Replace then removes every # in the string. A
            // null string throws on StartsWith.
            if (value.StartsWith("#"))
                value = value.Replace("#", String.Empty);

            // Parsed as a signed int, so eight digits give alpha in the top byte. For example
            // "80FF0000" gives A=128, R=255, G=0, B=0. A six-digit value is given A=255, which is
            // fully opaque.
            int dValue = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
            // Lengths other than 6 or 8 get no alpha, so "F00" parses to 0x00000F00 and gives A=0,
            // R=0, G=15, B=0, a fully transparent colour. Non-hex text makes int.Parse throw
            // FormatException.
            if (value.Length == 6)
                dValue |= unchecked((int)0xFF000000);

            // Worked example: "#3366CC" becomes 0xFF3366CC, giving A=255, R=51, G=102, B=204.
            var color = new Color
            {
                A = Convert.ToByte(((dValue >> 24) & 255)),
                R = Convert.ToByte(((dValue >> 16) & 255)),
                G = Convert.ToByte(((dValue >> 8) & 255)),
                B = Convert.ToByte((dValue & 255))
            };

            return color;
        }
    }

    /// <summary>
    /// 颜色替换
    /// </summary>
    public class GridConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Reads the bound value through ToString, so both the int 1 and the string "1" select
        /// EnableBrush. A null value throws.
        /// </summary>
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            int data = 0;
            int.TryParse(value.ToString(), out data);
            if (data == 1)
            {
                return ModuleScheduleSelector.EnableBrush;
            }
            else
            {
                return ModuleScheduleSelector.DisableBrush;
            }
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // Matches by the brushes' string form, so a different brush object that prints the
            // same as EnableBrush also yields 1. Non-brush values yield 0.
            if (value is Brush colorValue && colorValue.ToString().Equals(ModuleScheduleSelector.EnableBrush.ToString()))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// 前景色转换
    /// </summary>
    public class GridFConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            int data = 0;
            int.TryParse(value.ToString(), out data);
            if (data == 1)
            {
                return ModuleScheduleSelector.EnableForegroundBrush;
            }
            else
            {
                return ModuleScheduleSelector.ForegroundBrush;
            }
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // Matches by string form in the same way as GridConverter.ConvertBack. Any other brush
            // or a non-brush value yields 0.
            if (value is Brush colorValue && colorValue.ToString().Equals(ModuleScheduleSelector.ForegroundBrush.ToString()))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}

/*
 * Static factories that build WPF brushes from a converter string, a Color, or RGB/ARGB bytes; the
 * non-string paths each return a new SolidColorBrush.
 */
using System.Windows.Media;

namespace Prilarix.Control
{
    public class BrushHelper
    {
        public static Brush ConvertFromString(string aValue)
        {
            // Accepts brush strings as XAML does; an unparseable string makes the converter throw.
            BrushConverter bc = new BrushConverter();
            return (Brush)bc.ConvertFromString(aValue);
        }

        public static Brush ConvertFromColor(Color aValue)
        {
            return new SolidColorBrush(aValue);
        }

        public static Brush ConvertFromRGB(byte r, byte g, byte b)
        {
            return new SolidColorBrush(Color.FromRgb(r, g, b));
        }

        public static Brush ConvertFromARGB(byte a, byte r, byte g, byte b)
        {
            return new SolidColorBrush(Color.FromArgb(a, r, g, b));
        }
    }
}

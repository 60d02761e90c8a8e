/*
 * Measures the rendered width of a string for a given font size and family name, which is used to
 * size the placeholder brush viewports.
 */
using System.Windows.Media;

namespace TextMeasuring
{
    class TextMeasurer
    {
        internal static double MeasureTextWidth(string text, double fontsize, string fontFamily)
        {
            FormattedText formattedText = new FormattedText(text, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight, new Typeface(fontFamily.ToString()), fontsize, Brushes.Black);
            // Includes trailing spaces, so padding spaces in a placeholder widen the viewport too.
            return formattedText.WidthIncludingTrailingWhitespace;
        }
    }
}

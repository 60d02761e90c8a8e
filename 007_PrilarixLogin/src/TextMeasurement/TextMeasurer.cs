/*
 * Measures the rendered width of a string in a given font and size, for sizing prompt brushes.
 */
using System.Windows.Media;

namespace TextMeasurement
{
    /// <summary>
    /// VisualBrush的计算
    /// </summary>
    internal class TextMeasurer
    {
        //根据 文本内容、字体大小、字体 获得 100% 字体缩放的文本边界矩形
        internal static double MeasureTextWidth(string txt, double size, string font)
        {
            FormattedText ft = new FormattedText(txt, System.Globalization.CultureInfo.InvariantCulture, System.Windows.FlowDirection.LeftToRight, new Typeface(font.ToString()), size, Brushes.Black);
            // Trailing spaces count, so "ab " measures wider than "ab".
            return ft.WidthIncludingTrailingWhitespace;
        }
    }
}

/*
 * Measures how wide a string renders in WPF for a given font family and size, using the invariant
 * culture and left-to-right layout. Trailing spaces are counted, so "ab " measures wider than
 * "ab".
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Forms;

namespace Prilarix.KuaiShou.Client.Common
{
    public class MyMeasure
    {
        public static double MeasureTextWidth(String text, double fontSize, string fontFamily)
        {
            FormattedText formattedText = new FormattedText(
                                    text,
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    System.Windows.FlowDirection.LeftToRight,
                                    new Typeface(fontFamily.ToString()),
                                    fontSize,
                                    Brushes.Black);
            return formattedText.WidthIncludingTrailingWhitespace;
        }
    }
}

/*
 * Parses a hex colour string, with or without a leading '#', into a WPF Color by splitting the
 * parsed integer into its four bytes.
 */
using System;
using System.Windows.Media;
namespace Prilarix.ExControl
{
    public static partial class StringExtensions
    {
        public static Color ToColorRGB(this string value)
        {
            if (value.StartsWith("#"))
            {
                // Replace removes every '#', not only the leading one.
                value = value.Replace("#", string.Empty);
            }

            // Expects AARRGGBB. Six digits are given alpha 255, so "#FF0000" gives opaque red.
            // More than eight digits overflow.
            int v = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
            if (value.Length == 6)
            {
                v |= unchecked((int)0xFF000000);
            }

            // Each channel is shifted down and masked to one byte.
            return new Color()
            {
                A = System.Convert.ToByte((v >> 24) & 255),
                R = System.Convert.ToByte((v >> 16) & 255),
                G = System.Convert.ToByte((v >> 8) & 255),
                B = System.Convert.ToByte((v >> 0) & 255)
            };
        }
    }
}

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Model;
using QuaveNor.Feed.Qianchuan;
using Prilarix.ExControl;
using System;


namespace Prilarix.QianChuan.Client.Controls.Modules
{
    public static class StringExtensions
    {
        /// <summary>
        /// Reads the hex text as 0xAARRGGBB, with an optional leading '#'. For example, "#FF00FF00"
        /// gives A=255, R=0, G=255, B=0. Six digits are given alpha 255, so the colour is opaque.
        /// Non-hex text throws FormatException.
        /// </summary>
        public static System.Windows.Media.Color ToColorRGB(this string value)
        {
            if (value.StartsWith("#"))
            {
                value = value.Replace("#", string.Empty);
            }
            // Eight hex digits of 80 or above in the first byte still parse as a negative Int32.
            // The shifts and masks then extract the same bytes. Six digits are given alpha 255.
            int argb = Int32.Parse(value, System.Globalization.NumberStyles.HexNumber);
            if (value.Length == 6)
            {
                argb |= unchecked((int)0xFF000000);
            }
            return System.Windows.Media.Color.FromArgb(Convert.ToByte((argb >> 24) & 255), Convert.ToByte((argb >> 16) & 255), Convert.ToByte((argb >> 8) & 255), Convert.ToByte(argb & 255));
        }
    }

}

/*
 * Turns nullable numbers into display strings, showing "-" for a missing value and otherwise
 * formatting with thousands grouping in the current culture.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Windows.Media.Animation;

namespace Prilarix.Control
{
    public class DisplayHelper
    {
        #region 格式化數值
        #region Long
        /// <summary>
        /// Long型別轉成字串
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Long(long? aValue)
        {
            if (!aValue.HasValue)
                return "-";

            return aValue.Value.ToString();
        }
        #endregion
        #region Double
        /// <summary>
        /// Double型別轉成字串
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Double(double? aValue)
        {
            if (!aValue.HasValue)
                return "-";

            // Always gives two decimals with grouping, e.g. 1234.5 becomes 1,234.50 where the
            // group separator is a comma.
            return aValue.Value.ToString("#,###0.00");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Double(double? aValue, int decimals, bool isAutoFormat = false)
        {
            if (!aValue.HasValue)
                return "-";

            string aFormat = "";

            // Zero or negative decimals round to a whole number with grouping.
            if (decimals <= 0)
                aFormat = "#,###0";
            else
            {
                // Starts with one required decimal and pads decimals-1 more places: for decimals 3
                // this gives "#,###0.000", or "#,###0.0##" when isAutoFormat, so 1.5 shows as
                // 1.500 or 1.5.
                aFormat = "#,###0." + "0";
                if (isAutoFormat)
                    aFormat = aFormat.PadRight(aFormat.Length + decimals - 1, '#');
                else
                    aFormat = aFormat.PadRight(aFormat.Length + decimals - 1, '0');
            }

            return aValue.Value.ToString(aFormat);
        }
        #endregion
        #region DoublePercent
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DoublePercent(double? aValue)
        {
            if (!aValue.HasValue)
                return "-";

            // The value is printed as already scaled, with no multiplication by 100: 12.6 becomes
            // "13%".
            return aValue.Value.ToString("#,###0") + "%";
        }
        #endregion
        #endregion
    }
}

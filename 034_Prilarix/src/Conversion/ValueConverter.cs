/*
 * Turns loosely typed values into primitive types, mostly without throwing. Each To* method maps
 * null and DBNull to the type's default and otherwise passes ToString() to the matching Parse*
 * method. Most numeric parsers read through decimal.TryParse under the current culture and then
 * cast, so text that cannot be parsed gives 0, and a value outside the target range is logged and
 * also gives 0. The date helpers parse, cut values to midnight or reformat them with format
 * strings taken from resources.
 */
using System;
using System.Runtime.CompilerServices;
using System.Globalization;
using Logging;
using Resources;

namespace Conversion
{
    class ValueConverter
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32(object o)
        {
            // DBNull is compared by reference because DBNull.Value is a singleton. Both it and
            // null give 0 without any parsing.
            if (o == null || o == System.DBNull.Value)
                return 0;
            else
                return ParseInt32(o.ToString());
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt32(string o)
        {
            int s = 0;
            try
            {
                decimal parsed = 0;
                // Going through decimal lets fractional text succeed, and the explicit cast then
                // truncates toward zero, so "12.7" gives 12 and "-3.9" gives -3. Text that
                // decimal.TryParse rejects, including null, gives 0.
                if (decimal.TryParse(o, out parsed))
                    s = (int)parsed;
                else
                    s = 0;
            }
            catch (Exception ex)
            {
                // Reached when the cast overflows, for example "3000000000" is beyond int range.
                // Out-of-range input is therefore logged and mapped to 0, not clamped.
                Log.GetLogger().GetLog().Error(Messages.GetString(7602), ex);
                return 0;
            }
            return s;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ToInt16(object o)
        {
            if (o == null || o == System.DBNull.Value)
                return 0;
            else
                return ParseInt16(o.ToString());
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ParseInt16(string o)
        {
            short s = 0;
            try
            {
                decimal parsed = 0;
                // This follows the same route as ParseInt32 but casts to short, so "40000"
                // overflows, is logged and returns 0.
                if (decimal.TryParse(o, out parsed))
                    s = (short)parsed;
                else
                    s = 0;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7616), ex);
                return 0;
            }
            return s;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ParseBitFlag(string o)
        {
            // Text longer than one character after trimming is lowercased and compared with two
            // resource words. The first word gives 1, and anything else gives 0. A null string
            // throws here, because Trim runs before any check.
            if (o.Trim().Length > 1)
            {
                var value = o.Trim().ToLower();
                if (value == Messages.GetString(7634))
                    return 1;
                else if (value == Messages.GetString(7646))
                    return 0;
                else
                    return 0;
            }
            short s = 0;
            // A single character or an empty string goes to short.TryParse, so "1" gives 1, "7"
            // gives 7, and "" or "x" gives 0.
            short.TryParse(o, out s);
            return s;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long ToInt64(object o)
        {
            if (o == null || o == System.DBNull.Value)
                return 0;
            else
                return ParseInt64(o.ToString());
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long ParseInt64(string o)
        {
            long s = 0;
            try
            {
                decimal parsed = 0;
                // decimal can hold values far beyond long's range, so a very large number
                // overflows the cast and is logged as 0.
                if (decimal.TryParse(o, out parsed))
                    s = (long)parsed;
                else
                    s = 0;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7660), ex);
                return 0;
            }
            return s;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToDouble(object o)
        {
            if (o == null || o == System.DBNull.Value)
                return 0;
            else
                return ParseDouble(o.ToString());
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ParseDouble(string o)
        {
            double s = 0;
            try
            {
                decimal parsed = 0;
                // The default decimal number style has no exponent, so text like "1e5" is rejected
                // and yields 0. The same holds for the float parser.
                if (decimal.TryParse(o, out parsed))
                    s = (double)parsed;
                else
                    s = 0;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7676), ex);
                return 0;
            }
            return s;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal ParseDecimal(string o)
        {
            decimal s = 0;
            try
            {
                decimal parsed = 0;
                if (decimal.TryParse(o, out parsed))
                    s = parsed;
                else
                    s = 0;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7696), ex);
                return 0;
            }
            return s;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ToBoolean(object o)
        {
            if (o == null || o == System.DBNull.Value)
                return false;
            else
                return ParseBoolean(o.ToString());
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ParseBoolean(string o)
        {
            bool s = false;
            // bool.TryParse accepts only the words true and false, in any case, so "1" or "yes"
            // give false.
            bool.TryParse(o, out s);
            return s;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ToDateTime(object o, string s = "")
        {
            if (o == null || o == System.DBNull.Value)
                return new DateTime();
            else
                return ParseDateTime(o.ToString(), s);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ParseDateTime(string o, string s = "")
        {
            DateTime result = new DateTime();
            // On failure TryParse sets result to DateTime.MinValue, and that value is returned
            // when no format is given.
            DateTime.TryParse(o, out result);
            if (!string.IsNullOrEmpty(s))
            {
                DateTime date = new DateTime();
                // The value is printed with the format and parsed back, so any fields the format
                // omits are dropped. A format with no time part yields midnight of the same day.
                // If the printed text cannot be parsed again, MinValue results.
                DateTime.TryParse(result.ToString(s), out date);
                return date;
            }
            return result;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ParseCompactDate(string o)
        {
            // Empty text gives the default DateTime. A null string throws at Equals, and text that
            // does not exactly match the resource format makes ParseExact throw FormatException.
            // This method catches neither exception.
            if (o.Equals(string.Empty))
            {
                return new DateTime();
            }
            else
            {
                return DateTime.ParseExact(o, Messages.GetString(7718), new CultureInfo(Messages.GetString(7778)));
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte ToByte(object o)
        {
            if (o == null || o == System.DBNull.Value)
                return 0;
            else
                return ParseByte(o.ToString());
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte ParseByte(string o)
        {
            byte s = 0;
            // Unlike the other numeric parsers, this one does not go through decimal, so "1.5",
            // "-1" and "256" all give 0.
            byte.TryParse(o, out s);
            return s;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ToSingle(object o)
        {
            if (o == null || o == System.DBNull.Value)
                return 0;
            else
                return ParseSingle(o.ToString());
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ParseSingle(string o)
        {
            float s = 0;
            try
            {
                decimal parsed = 0;
                if (decimal.TryParse(o, out parsed))
                    s = (float)parsed;
                else
                    s = 0;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7792), ex);
                return 0;
            }
            return s;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ToStringOrNull(object o)
        {
            // Null and DBNull both map to null, which lets callers tell a missing value apart from
            // an empty string.
            if (o == null || o == System.DBNull.Value)
                return null;
            else
                return o.ToString();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string FormatNullableDate(DateTime? o)
        {
            // A missing date becomes an empty string. Otherwise the date uses the same resource
            // format as FormatDate.
            if (o == null)
                return string.Empty;
            else
                return o.Value.ToString(Messages.GetString(7810));

        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string FormatDate(DateTime o)
        {
            return o.ToString(Messages.GetString(7810));
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime? ParseNullableDate(string o)
        {
            DateTime date = new DateTime();
            if (DateTime.TryParse(o, out date))
            {
                // Only the date part is kept. Text that cannot be parsed, including null, gives
                // null rather than a default date.
                return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
            }
            else
            {
                return null;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ParseDateOrToday(string o)
        {
            try
            {
                DateTime date = new DateTime();
                if (DateTime.TryParse(o, out date))
                {
                    return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                }
                else
                {
                    // Falls back to today at midnight, in local time. The catch below returns the
                    // same value after logging.
                    DateTime now = DateTime.Now;
                    return new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7834), ex);
                DateTime now = DateTime.Now;
                return new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            }
        }
    }
}

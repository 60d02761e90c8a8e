/*
 * Converts loosely typed values, such as fields that may hold DBNull, and plain strings into
 * numbers, booleans and dates, falling back to a default instead of throwing for bad input. Each
 * To* method maps null or DBNull to the type's default and otherwise passes the value's ToString()
 * to the matching Parse* method. Most numeric parsers read the text as a decimal first and then
 * cast it, so fractions are cut toward zero and non-numeric text gives 0. Log messages, formats
 * and the flag word are looked up in LocalizedStrings.
 */
using AppLogging;
using Newtonsoft.Json;
using StringTable;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace ValueConversion
{
    using LocalizedStrings = StringTable.LocalizedStrings; // the namespace LocalizedStrings (008) would hide the imported class
    class ValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ToInt(object src)
        {
            if (src == null || src == DBNull.Value)
                return 0;

            return ParseInt(src.ToString());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static int ParseInt(string src)
        {
            int res = 0;

            try
            {
                decimal result;

                // decimal.TryParse uses the current culture, and its default style accepts a sign,
                // thousands separators and a decimal point but no exponent, so 1e3 fails and gives
                // 0.
                if (decimal.TryParse(src, out result))
                {
                    // The cast truncates toward zero, so 3.9 gives 3 and -3.9 gives -3. A value
                    // outside int's range makes the cast throw OverflowException, which the catch
                    // logs before returning 0.
                    res = (int)result;
                }
                else
                {
                    res = 0;
                }

                return res;
            }
            catch (Exception e)
            {
                AppLog.GetLogger().GetLog().Error(LocalizedStrings.Get(6570), e);
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToShort(object src)
        {

            if (src == null || src == DBNull.Value)
                return 0;

            return ParseShort(src.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ParseShort(string src)
        {
            short res = 0;

            try
            {
                decimal result;

                if (decimal.TryParse(src, out result))
                {
                    // A short only holds -32768 to 32767, so text like 40000 overflows here and
                    // ends in the catch, returning 0.
                    res = (short)result;
                }
                else
                {
                    res = 0;
                }

                return res;
            }
            catch (Exception e)
            {
                AppLog.GetLogger().GetLog().Error(LocalizedStrings.Get(6584), e);
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToShortFlag(string src)
        {
            // src must not be null, since Trim is called on it first. Text longer than one
            // character after trimming is treated as a word: it gives 1 only when its lower-case
            // form equals the looked-up string, and 0 otherwise. This means a two-digit number
            // such as 10 is compared as text and not parsed.
            if (src.Trim().Length > 1)
            {
                string value = src.Trim().ToLower();
                if (value == LocalizedStrings.Get(6602))
                {
                    return 1;
                }
                return 0;
            }
            else
            {
                short res = 0;

                // Text of one character or less is parsed as a number, so 1 gives 1 and 7 gives 7.
                // A non-digit, or empty text, leaves 0.
                Int16.TryParse(src, out res);

                return res;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static long ToLong(object src)
        {
            if (src == null || src == DBNull.Value)
                return 0;

            return ParseLong(src.ToString());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static long ParseLong(string src)
        {
            long res = 0;

            try
            {
                decimal result;

                if (decimal.TryParse(src, out result))
                {
                    // Truncates like ParseInt; only values beyond long's range reach the catch.
                    res = (long)result;
                }
                else
                {
                    res = 0;
                }

                return res;
            }
            catch (Exception e)
            {
                AppLog.GetLogger().GetLog().Error(LocalizedStrings.Get(6628), e);
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object src)
        {
            if (src == null || src == DBNull.Value)
                return 0;

            return ParseDouble(src.ToString());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal static double ParseDouble(string src)
        {
            double res = 0;

            try
            {
                decimal result;

                if (decimal.TryParse(src, out result))
                {
                    // Reading through decimal first means text larger than decimal's maximum,
                    // about 7.9 × 10^28, fails TryParse and gives 0, even though a double could
                    // hold it.
                    res = (double)result;
                }
                else
                {
                    res = 0;
                }

                return res;
            }
            catch (Exception e)
            {
                AppLog.GetLogger().GetLog().Error(LocalizedStrings.Get(6644), e);
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ParseDecimal(string src)
        {
            decimal res = default(decimal);

            try
            {
                decimal result;

                if (decimal.TryParse(src, out result))
                {
                    res = result;
                }
                else
                {
                    res = default(decimal);
                }

                return res;
            }
            catch (Exception e)
            {
                AppLog.GetLogger().GetLog().Error(LocalizedStrings.Get(6664), e);
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ToBool(object src)
        {
            if (src == null || src == DBNull.Value)
                return false;

            return ParseBool(src.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ParseBool(string src)
        {
            bool res = false;

            // bool.TryParse accepts only True or False in any letter case, ignoring surrounding
            // white space, so 1, yes and empty text all give false.
            bool.TryParse(src, out res);

            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ToDateTime(object src, string formatter = "")
        {
            if (src == null || src == DBNull.Value)
                return default(DateTime);

            return ParseDateTime(src.ToString(), formatter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseDateTime(string src, string formatter = "")
        {
            DateTime res = default(DateTime);

            // A failed parse leaves res at DateTime.MinValue, which is then returned or formatted.
            DateTime.TryParse(src, out res);

            if (!string.IsNullOrEmpty(formatter))
            {
                DateTime result = default(DateTime);

                // With a formatter, the date is written in that format and read back, so anything
                // the format omits is lost. A date-only pattern such as yyyy-MM-dd drops the time
                // of day, and text that can't be read back gives DateTime.MinValue.
                DateTime.TryParse(res.ToString(formatter), out result);

                return result;
            }

            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseExactDate(string src)
        {
            // src must not be null. Unlike the other date parsers, a string that doesn't match the
            // looked-up format throws FormatException to the caller instead of falling back.
            if (src.Equals(string.Empty))
                return default(DateTime);

            return DateTime.ParseExact(src, LocalizedStrings.Get(6686), new CultureInfo(LocalizedStrings.Get(6746)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte ToByte(object src)
        {
            if (src == null || src == DBNull.Value)
                return 0;

            return ParseByte(src.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte ParseByte(string src)
        {
            byte res = 0;

            // Only whole numbers from 0 to 255 parse; fractions, negative numbers and larger
            // values give 0.
            byte.TryParse(src, out res);

            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ToFloat(object src)
        {
            if (src == null || src == DBNull.Value)
                return 0;

            return ParseFloat(src.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ParseFloat(string src)
        {
            float res = 0;

            try
            {
                decimal result;

                if (decimal.TryParse(src, out result))
                {
                    // Takes the same decimal route as ParseDouble, then narrows the result to
                    // float's roughly seven significant digits.
                    res = (float)result;
                }
                else
                {
                    res = 0;
                }

                return res;
            }
            catch (Exception e)
            {
                AppLog.GetLogger().GetLog().Error(LocalizedStrings.Get(6760), e);
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToStringOrNull(object src)
        {
            if (src == null || src == DBNull.Value)
                return null;

            // Unlike the numeric converters, this keeps null distinct from a value, so callers can
            // tell a missing field from one that is present.
            return src.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatNullableDate(DateTime? src)
        {
            // A missing date becomes an empty string rather than a formatted default.
            if (src.HasValue == false)
                return string.Empty;

            return src.Value.ToString(LocalizedStrings.Get(4040));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatDate(DateTime src)
        {
            return src.ToString(LocalizedStrings.Get(4040));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime? ParseNullableDate(string src)
        {
            DateTime result = default(DateTime);

            if (DateTime.TryParse(src, out result))
            {
                // Only the date part is kept, set to midnight, and the new value's Kind is
                // Unspecified. Text that doesn't parse gives null instead of MinValue.
                return new DateTime(result.Year, result.Month, result.Day, 0, 0, 0);
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseDateOrToday(string src)
        {
            try
            {
                DateTime result = default(DateTime);

                if (DateTime.TryParse(src, out result))
                {
                    return new DateTime(result.Year, result.Month, result.Day, 0, 0, 0);
                }
                else
                {
                    // Unparsable text falls back to midnight of the current local date rather than
                    // to MinValue.
                    return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                }
            }
            catch (Exception e)
            {
                AppLog.GetLogger().GetLog().Error(LocalizedStrings.Get(6778), e);
                return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            }
        }
    }
}

/*
 * Converts loosely typed values, such as database cells where DBNull marks a missing value, into
 * numbers, bools, strings and dates, falling back to a default rather than throwing for most bad
 * input. Most Object methods map null or DBNull to that default and otherwise hand the value's
 * ToString text to their String counterpart, so both paths share one parsing rule. Most numeric
 * helpers parse through decimal and then cast, and for the integer types an overflowing cast is
 * caught, logged and turned into 0. The date helpers parse with the current culture, format with
 * one fixed pattern, and some drop the time of day.
 */
using System;

namespace WJV0gVIvSISsp8294E
{
    internal class Tuw0LFGinnluJESpon
    { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ObjectToInt(object value)
        {
            // DBNull.Value is compared by reference, which covers database cells with no value.
            // Any other object, such as a boxed 42 or the string "7.9", goes through its ToString
            // text.
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            return StringToInt(value.ToString());
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int StringToInt(string value)
        {
            int result = 0;
            try
            {
                decimal d;
                // Parsing as decimal first lets text with a fraction be accepted. Exponent forms
                // such as "1e3" fail and give 0.
                if (decimal.TryParse(value, out d))
                {
                    // The cast truncates toward zero, so "12.7" gives 12 and "-3.9" gives -3. A
                    // value outside int range, such as "3000000000", makes the cast throw
                    // OverflowException, which the catch logs and turns into 0.
                    result = (int)d;
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception e)
            {
                AppLogging.AppLog.GetLogger().GetLog().Error("将字符串转换为Int异常", e);
                return 0;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ObjectToShort(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            return StringToShort(value.ToString());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short StringToShort(string value)
        {
            short result = 0;
            try
            {
                decimal d;
                if (decimal.TryParse(value, out d))
                {
                    // Truncates the same way as StringToInt, but the range is -32768 to 32767, so
                    // "40000" overflows and returns 0 through the catch.
                    result = (short)d;
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception e)
            {
                AppLogging.AppLog.GetLogger().GetLog().Error("将字符串转换为Int异常", e);
                return 0;
            }
            return result;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short StringToShortFlag(string value)
        {
            // Precondition: value must not be null, since Trim is called on it directly.
            if (value.Trim().Length > 1)
            {
                // Any trimmed text of two or more characters is matched only against "true" in any
                // letter case. "false", "yes" and numeric text such as "10" all give 0.
                switch (value.Trim().ToLower())
                {
                    case "true":
                        return 1;
                    case "false":
                        return 0;
                    default:
                        return 0;
                }
            }
            short json = 0;
            // For one character or less, short.TryParse gives "1" as 1 and "0" as 0. A letter or
            // empty text leaves 0, because TryParse sets its output to 0 on failure.
            short.TryParse(value, out json);
            return json;
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long ObjectToLong(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            return StringToLong(value.ToString());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long StringToLong(string value)
        {
            long result = 0;
            try
            {
                decimal d;
                if (decimal.TryParse(value, out d))
                {
                    // Truncates like the other integer helpers. Decimal reaches about 7.9e28, far
                    // beyond long's range, so very large text overflows into the catch and returns
                    // 0.
                    result = (long)d;
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception e)
            {
                AppLogging.AppLog.GetLogger().GetLog().Error("将字符串转换为double异常", e);
                return 0;
            }
            return result;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ObjectToDouble(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            return StringToDouble(value.ToString());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double StringToDouble(string value)
        {
            double result = 0;
            try
            {
                decimal d;

                if (decimal.TryParse(value, out d))
                {
                    // Converting from decimal to double keeps only about 15 to 17 significant
                    // digits, so long decimal text can lose its last digits.
                    result = (double)d;
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception e)
            {
                AppLogging.AppLog.GetLogger().GetLog().Error("将字符串转换为double异常", e);
                return 0;
            }
            return result;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal StringToDecimal(string value)
        {
            decimal result = 0;
            try
            {
                decimal d;
                // The parsed value is returned without a cast, so the fraction is kept exactly and
                // "12.70" even keeps its trailing zero.
                if (decimal.TryParse(value, out d))
                {
                    result = d;
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception e)
            {
                AppLogging.AppLog.GetLogger().GetLog().Error("将字符串转换为Bool异常", e);
                return 0;
            }
            return result;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ObjectToBool(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return false;
            }
            return StringToBool(value.ToString());
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringToBool(string value)
        {
            bool result = false;
            // bool.TryParse accepts only "true" or "false", in any case and with surrounding
            // whitespace, so "1", "yes" or null give false. A boxed true from ObjectToBool works
            // because its ToString is "True".
            bool.TryParse(value, out result);
            return result;
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime ObjectToDateTime(object value, string format = "")
        {
            if (value == null || value == DBNull.Value)
            {
                return default(DateTime);
            }
            return StringToDateTime(value.ToString(), format);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime StringToDateTime(string value, string format = "")
        {
            DateTime result;
            // Parses with the current culture. On failure result is DateTime.MinValue, the same
            // value ObjectToDateTime returns for null or DBNull.
            DateTime.TryParse(value, out result);

            // With a format, the parsed value is printed with it and parsed again, which drops
            // whatever the format leaves out: a time of 13:45:10 with format "yyyy-MM-dd" comes
            // back as midnight of the same day. If the printed text cannot be parsed back, s stays
            // DateTime.MinValue.
            if (!string.IsNullOrEmpty(format))
            {
                DateTime s;
                DateTime.TryParse(result.ToString(format), out s);
                return s;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime ParseExactDateTime(string value)
        {
            // Precondition: value must not be null. Empty text gives DateTime.MinValue, and any
            // other text that does not match the pattern throws FormatException to the caller,
            // since nothing here catches it.
            if (value.Equals(string.Empty))
            {
                return default(DateTime);
            }
            // The single-letter specifiers accept one or two digits, so month 3 may be written "3"
            // or "03", and H reads a 24-hour clock. The fixed zh-CN culture keeps the result
            // independent of the machine's culture.
            return DateTime.ParseExact(value, "yyyy-M-d H:m:s", new System.Globalization.CultureInfo("zh-CN", true));
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte ObjectToByte(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            return StringToByte(value.ToString());
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte StringToByte(string value)
        {
            byte result = 0;
            // Parsed directly as a byte rather than through decimal, so "12.5", "-1" and "256" all
            // give 0.
            byte.TryParse(value, out result);
            return result;
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ObjectToFloat(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            return StringToFloat(value.ToString());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float StringToFloat(string value)
        {
            float result = 0;
            try
            {
                decimal d;
                if (decimal.TryParse(value, out d))
                {
                    result = (float)d;
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception e)
            {
                AppLogging.AppLog.GetLogger().GetLog().Error("将字符串转换为float异常", e);
                return 0;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ObjectToString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                // Returns null rather than an empty string, unlike NullableDateToString for a
                // missing value.
                return null;
            }
            return value.ToString();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NullableDateToString(DateTime? value)
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }
            // A fixed 24-hour pattern with zero-padded parts, the same one DateToString uses.
            return value.Value.ToString("yyyy-MM-dd HH:mm:ss");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DateToString(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime? StringToNullableDate(string value)
        {
            DateTime result1;
            if (DateTime.TryParse(value, out result1))
            {
                // Only year, month and day are kept, so any time of day in the text is dropped and
                // the result is midnight. Text that does not parse gives null rather than
                // MinValue.
                return new DateTime(result1.Year, result1.Month, result1.Day);
            }
            return null;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime StringToDateOrToday(string value)
        {
            try
            {
                DateTime result1;
                if (DateTime.TryParse(value, out result1))
                {
                    return new DateTime(result1.Year, result1.Month, result1.Day);
                }
                // Text that does not parse falls back to today's date at midnight by the local
                // clock.
                return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            }
            catch (Exception e)
            {
                AppLogging.AppLog.GetLogger().GetLog().Error("获取时间时异常", e);
                return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            }
        }



    }
}

using System;
using System.Globalization;

namespace Prilarix.Common
{
    /// <summary>
    /// Lenient conversions of cell, text and JSON values: null, DBNull, empty or unreadable input
    /// gives the fallback (the type's default when none is given), or null for the ToNullable
    /// forms. Whole-number forms read "12.7" as 12 (truncated).
    /// </summary>
    public static class MyConvert
    {
        private static string Text(object value)
        {
            if (value == null || value is DBNull) { return null; }
            var s = value.ToString().Trim();
            return s.Length == 0 ? null : s;
        }

        private static bool TryDecimal(object value, out decimal d)
        {
            d = 0;
            if (value is bool b) { d = b ? 1 : 0; return true; }
            if (value is Enum e) { d = Convert.ToDecimal(e); return true; }
            var s = Text(value);
            return s != null && (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                || decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d));
        }

        private static bool TryDouble(object value, out double d)
        {
            d = 0;
            if (value is double x) { d = x; return true; }
            if (value is float f) { d = f; return true; }
            if (value is bool b) { d = b ? 1 : 0; return true; }
            var s = Text(value);
            return s != null && (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                || double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d));
        }

        private static bool TryLong(object value, out long l)
        {
            l = 0;
            if (!TryDecimal(value, out var d) || d > long.MaxValue || d < long.MinValue) { return false; }
            l = (long)decimal.Truncate(d);
            return true;
        }

        public static int ToInt(this object value, int defaultValue = 0) => TryLong(value, out var l) && l >= int.MinValue && l <= int.MaxValue ? (int)l : defaultValue;
        // The form of the 008 Kuaishou report steps (a step's page tag, handed through select).
        public static int ToInt(this object value, System.Func<int, int> select) => select(value.ToInt());
        public static int ToInt32(object value, int defaultValue = 0) => ToInt(value, defaultValue);
        public static int? ToNullableInt(this object value) => TryLong(value, out var l) && l >= int.MinValue && l <= int.MaxValue ? (int?)l : null;

        public static long ToLong(object value, long defaultValue = 0) => TryLong(value, out var l) ? l : defaultValue;
        public static long ToInt64(object value, long defaultValue = 0) => ToLong(value, defaultValue);
        public static long? ToNullableLong(this object value) => TryLong(value, out var l) ? l : null;

        public static short ToShort(this object value, short defaultValue = 0) => TryLong(value, out var l) && l >= short.MinValue && l <= short.MaxValue ? (short)l : defaultValue;
        public static short? ToNullableShort(object value) => TryLong(value, out var l) && l >= short.MinValue && l <= short.MaxValue ? (short?)l : null;

        public static byte ToByte(object value, byte defaultValue = 0) => TryLong(value, out var l) && l >= byte.MinValue && l <= byte.MaxValue ? (byte)l : defaultValue;
        public static byte? ToNullableByte(object value) => TryLong(value, out var l) && l >= byte.MinValue && l <= byte.MaxValue ? (byte?)l : null;

        public static double ToDouble(this object value, double defaultValue = 0) => TryDouble(value, out var d) ? d : defaultValue;
        public static double? ToNullableDouble(this object value) => TryDouble(value, out var d) ? d : null;

        public static float ToFloat(this object value, float defaultValue = 0) => TryDouble(value, out var d) ? (float)d : defaultValue;
        public static float? ToNullableFloat(object value) => TryDouble(value, out var d) ? (float?)d : null;

        public static decimal ToDecimal(this object value, decimal defaultValue = 0) => TryDecimal(value, out var d) ? d : defaultValue;
        public static decimal? ToNullableDecimal(object value) => TryDecimal(value, out var d) ? d : null;

        /// <summary>
        /// "true"/"false" in any case, or a number (non-zero is true).
        /// </summary>
        public static bool ToBool(this object value, bool defaultValue = false) => ToNullableBool(value) ?? defaultValue;
        public static bool ToBoolean(object value, bool defaultValue = false) => ToBool(value, defaultValue);
        public static bool? ToNullableBool(object value)
        {
            if (value is bool b) { return b; }
            var s = Text(value);
            if (s == null) { return null; }
            if (bool.TryParse(s, out var r)) { return r; }
            if (TryDecimal(s, out var d)) { return d != 0; }
            return null;
        }

        public static string ToString(object value, string defaultValue = "") => value == null || value is DBNull ? defaultValue : value.ToString();
        // x.ToStringOrEmpty() (033 PlanEditBase): the text of a cell or value, empty for none.
        public static string ToStringOrEmpty(this object value) => ToString(value);

        public static string ConvertStr(object value, object defaultValue = null) => value == null || value is DBNull ? defaultValue?.ToString() ?? string.Empty : value.ToString();

        /// <summary>
        /// The value rounded as the number format shows it ("0.00" gives two places); a format that
        /// is no number format leaves the value as it is.
        /// </summary>
        public static double ToDoubleFormat(this object value, string format = "0.00")
        {
            if (!TryDouble(value, out var d)) { return 0; }
            try
            {
                var s = format != null && format.Contains("{0") ? string.Format(CultureInfo.InvariantCulture, format, d) : d.ToString(format, CultureInfo.InvariantCulture);
                return double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var r) ? r : d;
            }
            catch (FormatException)
            {
                return d;
            }
        }

        /// <summary>
        /// a / b rounded to the given places; 0 when b is 0.
        /// </summary>
        public static double Division(object a, object b, int digits)
        {
            var x = ToDouble(a);
            var y = ToDouble(b);
            return y == 0 ? 0 : Math.Round(x / y, digits);
        }

        public static DateTime ToDateTime(this object value, DateTime defaultValue = default(DateTime)) => ToNullableDateTime(value) ?? defaultValue;
        public static DateTime? ToNullableDateTime(this object value)
        {
            if (value is DateTime dt) { return dt; }
            var s = Text(value);
            if (s == null) { return null; }
            return DateTime.TryParse(s, out var r) ? r : null;
        }

        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary> Unix seconds to local time. </summary>
        public static DateTime ToDateTimeBySecond(long seconds) => Epoch.AddSeconds(seconds).ToLocalTime();

        /// <summary> Unix milliseconds to local time. </summary>
        public static DateTime ToDateTimeByMillisecond(this long milliseconds) => Epoch.AddMilliseconds(milliseconds).ToLocalTime();

        /// <summary> Unix milliseconds to local time; null stays null. </summary>
        public static DateTime? ToDateTimeByMillisecond(this long? milliseconds) => milliseconds.HasValue ? ToDateTimeByMillisecond(milliseconds.Value) : null;

        /// <summary> Local time to Unix seconds. </summary>
        public static long ToTimeStamp(DateTime time) => (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }
}

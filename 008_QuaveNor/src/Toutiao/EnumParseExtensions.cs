using System.Collections.Generic;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// The extension form (<c>value.Parse&lt;TEnum&gt;()</c>) in which the Toutiao adapters call the
    /// enum parser of QuaveNor.Common.EnumHelper; both overloads hand on to it unchanged.
    /// </summary>
    internal static class EnumParseExtensions
    {
        public static T Parse<T>(this string value) => QuaveNor.Common.EnumHelper.Parse<T>(value);

        public static List<T> Parse<T>(this List<string> values) => QuaveNor.Common.EnumHelper.Parse<T>(values);

        // A value's first declared name, the one the platform takes: ToString may answer any alias of the value
        // (EBudgetType.DAY, EOptStatus.NoPause, ...); a value no member names keeps its ToString text.
        public static string ApiName(this System.Enum e) => e == null ? "" : System.Array.Find(e.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static), f => f.GetValue(null).Equals(e))?.Name ?? e.ToString();
    }
}

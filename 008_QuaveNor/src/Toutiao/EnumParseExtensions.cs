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
    }
}

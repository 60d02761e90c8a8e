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
        public static string ApiName(this System.Enum e) => e == null ? "" : FirstNames.GetOrAdd(e.GetType(), NamesInOrder).TryGetValue(e, out string name) ? name : e.ToString();

        // Each enum type's value → first declared name, read once per type.
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, Dictionary<System.Enum, string>> FirstNames =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, Dictionary<System.Enum, string>>();

        private static Dictionary<System.Enum, string> NamesInOrder(System.Type type)
        {
            var names = new Dictionary<System.Enum, string>();
            foreach (var f in type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                var value = (System.Enum)f.GetValue(null);
                if (!names.ContainsKey(value)) names.Add(value, f.Name);
            }
            return names;
        }
    }
}

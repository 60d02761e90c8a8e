using System;
using System.ComponentModel;

namespace StringConversion
{
    /// <summary>
    /// Parses strings into other types with the TypeDescriptor converter for the target type; any
    /// failure gives default(T) or null instead of an exception.
    /// </summary>
    internal static class StringParsingExtensions
    {
        internal static T Value<T>(this string input)
        {
            try
            {
                // For example, "12".Value<int>() returns 12, while "abc".Value<int>() returns 0.
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(input);
            }
            catch
            {
                return default(T);
            }
        }

        internal static object Value(this string input, Type type)
        {
            try
            {
                return TypeDescriptor.GetConverter(type).ConvertFromString(input);
            }
            catch
            {
                return null;
            }
        }
    }
}

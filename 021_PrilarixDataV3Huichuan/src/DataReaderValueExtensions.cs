using System;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (DataMethods.GetVideoMd5DetailEvent): a read column as an enum.
    /// </summary>
    internal static class DataReaderValueExtensions
    {
        /// <summary>
        /// A number or a member name gives that member; an empty value gives the default
        /// (or the enum's zero member when none is given).
        /// </summary>
        internal static T ToEnum<T>(this DataReaderValue value, T? defaultValue) where T : struct
        {
            var text = value.ToString();
            if (string.IsNullOrEmpty(text)) return defaultValue ?? default(T);
            if (long.TryParse(text, out var number)) return (T)Enum.ToObject(typeof(T), number);
            return (T)Enum.Parse(typeof(T), text, true);
        }
    }
}

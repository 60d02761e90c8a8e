using System;

namespace Prilarix.Editor.BaiduSEM
{
    /// <summary>
    /// The one text format of dates in the editor's copied rows (written from BKeyword's copy, which
    /// passes every date value through it).
    /// </summary>
    public static class DateHelper
    {
        public const string Format = "yyyy-MM-dd HH:mm:ss";

        public static string ToString(object value)
        {
            if (value is DateTime date)
            {
                return date.ToString(Format);
            }
            return value == null || value is DBNull ? "" : value.ToString();
        }
    }
}

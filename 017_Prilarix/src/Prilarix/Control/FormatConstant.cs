namespace Prilarix.Control
{
    /// <summary>
    /// Date formats of the calendar controls' labels.
    /// </summary>
    internal static class FormatConstant
    {
        internal const string DATE_FORMAT = "yyyy-MM-dd";
        internal const string DATE_FORMAT_HOUR_MINUTE_SECOND = "yyyy-MM-dd HH:mm:ss";
    }
}

namespace Prilarix.Editor.BaiduSEM.Client
{
    /// <summary>
    /// AccountCityDayItem's "未知".IfNull(): the text itself, or an empty text where there is none.
    /// </summary>
    internal static class StringIfNullExtensions
    {
        internal static string IfNull(this string value) => value ?? string.Empty;
    }
}

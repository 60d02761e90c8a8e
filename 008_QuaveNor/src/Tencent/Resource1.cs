namespace QuaveNor.Tencent
{
    /// <summary>
    /// The Tencent SDK strings that Report reads (no part holds a resource file of this name): the date format
    /// of report requests, the one Download writes for start_date/end_date.
    /// </summary>
    internal static class Resource1
    {
        internal static string RestApi_SDKResource_sTimeFormate => "yyyy-MM-dd";
    }
}

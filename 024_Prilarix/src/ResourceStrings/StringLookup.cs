namespace ResourceStrings
{
    /// <summary>
    /// The lookup of the program's hidden string table that TableReportConvertStatis names its
    /// columns through. The table itself is not part of these sources, so every lookup answers from
    /// an absent table: an empty string. Nothing here decodes anything.
    /// </summary>
    internal static class StringLookup
    {
        internal static string Get(int index) => string.Empty;
    }
}

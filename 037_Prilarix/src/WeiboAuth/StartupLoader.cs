namespace WeiboAuth
{
    /// <summary>
    /// Stand-in for the loader that readies the hidden-string table before WeiboAuthUrls reads
    /// from it, written from its callers. The table is not part of these sources (its lookups
    /// answer placeholders), so there is nothing to load and nothing is decoded.
    /// </summary>
    internal static class StartupLoader
    {
        internal static void Initialize()
        {
        }
    }
}

namespace ApiRoutes
{
    /// <summary>
    /// The hidden route/string table of the Sogou client (049). The table itself is not in the
    /// sources: it is not decoded or rebuilt here, so every lookup returns an empty string.
    /// </summary>
    internal static class EndpointTable
    {
        internal static string Get(int id)
        {
            return GetString(id);
        }

        internal static string NAaj9tk2il(int id)
        {
            return GetString(id);
        }

        internal static string GetString(int id)
        {
            return string.Empty;
        }
    }
}

namespace QuaveNor.Baidu
{
    /// <summary>
    /// The hidden string table of the Baidu services (041). The table itself is not in the
    /// sources: it is not decoded or rebuilt here, so every lookup returns an empty string.
    /// </summary>
    internal static class ErrorMessages
    {
        internal static class Resources
        {
            internal static string mFfaQLI0EL(int id)
            {
                return string.Empty;
            }

            internal static string GetString(int id)
            {
                return string.Empty;
            }
        }
    }
}

namespace Prilarix
{
    /// <summary>
    /// The message lookup ExTypeModule and ExAndroidSelector call (Prilarix.ResourcePools.Main.
    /// ReadMessageFormatted(n)): a read of the program's hidden message table, which is not part
    /// of these sources. Every lookup answers from an absent table: an empty string. Nothing here
    /// decodes anything.
    /// </summary>
    internal static class ResourcePools
    {
        internal static class Main
        {
            internal static string ReadMessageFormatted(int index) => string.Empty;
        }
    }
}

namespace Prilarix.ExControl.AutoControls
{
    /// <summary>
    /// The lookup of the hidden string table as ExAutoUrlText names it (StringTable.Get(n)). The
    /// table is not part of these sources, so every lookup answers from an absent table: an empty
    /// string. Nothing here decodes anything.
    /// </summary>
    internal static class StringTable
    {
        internal static string Get(int index) => string.Empty;
    }
}

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// The hidden string table that Account reads its route pieces from (H.DGg(n)). The table is
    /// not shipped and nothing decodes it: every lookup gives an empty string.
    /// </summary>
    internal static class H
    {
        static readonly string[] _table = new string[0];

        internal static string DGg(int index)
        {
            return index >= 0 && index < _table.Length ? _table[index] : string.Empty;
        }
    }
}

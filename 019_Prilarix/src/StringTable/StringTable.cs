namespace StringTable
{
    /// <summary>
    /// The lookup of the program's hidden string table (its texts are stored out of sight of a
    /// reader). The table itself is not part of these sources, so every lookup answers from an
    /// absent table: an empty string. Nothing here decodes anything.
    /// </summary>
    internal static class StringTable
    {
        internal static string Get(int index) => string.Empty;

        internal static string GetString(int index) => Get(index);

        internal static string dfCOQ7hNWU(int index) => Get(index);

        internal static string qoLuafbbg1(int index) => Get(index);
    }
}

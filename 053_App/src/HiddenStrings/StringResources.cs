namespace StringResources
{
    // Hidden-string lookups: the program keeps these texts in a table out of a reader's sight.
    // The table is not part of these sources, so each lookup answers "#" and the number it was
    // given; nothing is decoded here.

    internal static class StringLookup
    {
        internal static string GetMessage(int aId) => "#" + aId;
    }

    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class ResourceStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }
}

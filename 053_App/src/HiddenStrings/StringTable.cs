namespace StringTable
{
    // Hidden-string lookups beside StringTable.StringTable (019): the texts are kept in a table
    // out of a reader's sight that is not part of these sources, so each lookup answers "#" and
    // the number it was given; nothing is decoded here.

    internal static class LocalizedStrings
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string emDwaStZl0(int aId) => Get(aId);
    }

    internal static class StringLookup
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string txZMErO73QL(int aId) => Get(aId);
    }

    internal static class Source
    {
        internal static string Get(int aId) => "#" + aId;
    }
}

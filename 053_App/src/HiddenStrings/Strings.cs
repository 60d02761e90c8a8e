namespace Strings
{
    // Hidden-string lookups: the program keeps these texts in a table out of a reader's sight.
    // The table is not part of these sources, so each lookup answers "#" and the number it was
    // given; nothing is decoded here.

    internal static class StringLookup
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string GetString(int aId) => Get(aId);

        internal static string GuXYJhDvbs(int aId) => Get(aId);
    }

    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string GetText(int aId) => Get(aId);

        internal static string oAjdP294dhP(int aId) => Get(aId);
    }

    internal static class Table
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class StringDecoder
    {
        internal static string Decode(int aId) => "#" + aId;
    }
}

namespace StringLookup
{
    // Hidden-string lookups: the program keeps these texts in a table out of a reader's sight.
    // The table is not part of these sources, so each lookup answers "#" and the number it was
    // given; nothing is decoded here.

    internal static class Lookup
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string LeYsLotJqr(int aId) => Get(aId);
    }

    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string GetString(int aId) => Get(aId);

        internal static string fkGpkvPKIG(int aId) => Get(aId);
    }

    internal static class Table
    {
        internal static string U1BHcA45G(int aId) => "#" + aId;
    }
}

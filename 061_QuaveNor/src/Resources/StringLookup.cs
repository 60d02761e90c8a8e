namespace Resources
{
    // Hidden-string lookups: the program keeps these texts in a table out of a reader's sight.
    // The table is not part of these sources, so each lookup answers "#" and the number it was
    // given; nothing is decoded here. Called as Resources.StringLookup by 061 (ApiClient, Secure,
    // services) and 032.

    internal static class StringLookup
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string GetString(int aId) => Get(aId);

        internal static string GetMessage(int aId) => Get(aId);

        internal static string gfFs99K7AT(int aId) => Get(aId);
    }
}

namespace QuaveNor.Resources
{
    // The same lookup as seen from the QuaveNor.* namespaces, where Resources names this
    // namespace: 061's QuaveNor.Ellanix files write Resources.StringLookup.

    internal static class StringLookup
    {
        internal static string Get(int aId) => global::Resources.StringLookup.Get(aId);

        internal static string GetString(int aId) => Get(aId);

        internal static string gfFs99K7AT(int aId) => Get(aId);
    }
}

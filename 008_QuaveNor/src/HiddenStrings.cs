// Hidden-string lookup of the shared SDK (008), written from its callers: the texts are kept in a
// table out of a reader's sight that is not part of these sources, so the lookup answers "#" and the
// number it was given; nothing is decoded here.
namespace j2t7m43cTDWuqdpUTSZ
{
    internal static class Xr9N663SsakeEXj8hwu
    {
        internal static string jQN5T3xqjFP(int aId) => "#" + aId;
    }
}

// The resource-key lookup the LocalizedStrings2 classes of 008 (Localization, Localization2,
// Localization3, LocalizedStrings) ask for the name of each entry, written from them in the same
// form: it answers "#" and the number it was given; nothing is decoded here.
namespace ResourceKeys
{
    internal static class KeyIndex
    {
        internal static string GetKey(int aId) => "#" + aId;

        internal static string jQN5T3xqjFP(int aId) => GetKey(aId);

        internal static string Lookup(int aId) => GetKey(aId);
    }
}

// The resource-key lookup the accessors of 008's Localization.LocalizedStrings pieces (Localization/
// LocalizedStrings.*.cs) ask for the name of each entry, in the forms they call it: it
// answers "#" and the number it was given; nothing is decoded here. A namespace under Localization,
// so that no other code sees the name Blobs.
namespace Localization.Blobs
{
    internal static class KeyResolver
    {
        internal static string Resolve(int aId) => "#" + aId;

        internal static string tdTayYMaCsM(int aId) => Resolve(aId);

        internal static string GetKey(int aId) => Resolve(aId);
    }
}

// The resource-key lookup of 008's App.Resources.LocalizedStrings pieces (App/Resources/
// LocalizedStrings.ResourceTextIds, .Part3), in the form they call it: it answers "#" and the number it
// was given; nothing is decoded here.
namespace ResourceIds
{
    internal static class KeyLookup
    {
        internal static string GetKey(int aId) => "#" + aId;
    }
}

// The string-table lookup of 008's Properties/Resources.TextIds.cs, in the form it calls it (from inside
// QuaveNor.Properties, so the name stays there): it answers "#" and the number it was given; nothing
// is decoded here.
namespace QuaveNor.Properties.EncodedStrings
{
    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;
    }
}

// The obfuscator's lookups that the Tencent part (051) calls: the texts (query separators and parameter
// names, content types, report field names, log names) are kept in a string table out of a reader's sight
// that is not part of these sources, so each lookup answers "#" and the number it was given; nothing is
// decoded here.
namespace TencentApi
{
    internal static class KeyLookup
    {
        internal static string i6TLIpmaFq(int aId) => "#" + aId;
    }
}

namespace QuaveNor.Tencent
{
    internal static class KeyLookup
    {
        internal static string GetString(int aId) => "#" + aId;
    }
}

internal static class lly2JKZv2wI2W8DPJ4
{
    internal static string KO2iP97JJ3(int aId) => "#" + aId;
}

namespace skLLD0Mw9oYs32b7St
{
    internal static class yJYjFtkHqjQhQTdHoX
    {
        internal static string aV9bCicXv6(int aId) => "#" + aId;
    }
}

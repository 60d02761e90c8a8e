// Hidden-string lookups of the Baidu API client (041): the log names are kept in a string table out of a
// reader's sight that is not part of these sources, so each lookup answers "#" and the number it was
// given; nothing is decoded here (as 053/src/HiddenStrings).
namespace Diagnostics
{
    internal static class ResourceLookup
    {
        internal static string fcWleIN448(int aId) => "#" + aId;
    }
}

namespace fIwR01tgx2dbZoJlWL
{
    internal static class fEVSLCOq2IiWXvYa6d
    {
        internal static string xTIxLHy9xS(int aId) => "#" + aId;
    }
}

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

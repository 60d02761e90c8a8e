// The hidden-string lookup that 003's UnityClass.LogHelper calls for its logger name: the table is not part
// of these sources, so the lookup answers "#" and the number it was given; nothing is decoded here.
namespace lMobHZJtxp3LxAKMZL
{
    internal static class XLWyHBjuvPFp7g8CQg
    {
        internal static string PbRrElXiqB(int aId) => "#" + aId;
    }
}

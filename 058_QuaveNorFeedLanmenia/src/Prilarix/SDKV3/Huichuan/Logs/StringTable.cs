// The hidden string table that Logger reads its logger name from. The table itself is not part of
// the sources: a lookup answers "#" and the number it was given; nothing is decoded here.
namespace Prilarix.SDKV3.Huichuan.Strings
{
    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;
    }
}

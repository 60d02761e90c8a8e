// The obfuscator's helpers that Logging.LogHolder (001) calls: the start call has nothing to start here,
// and the log name is kept in a string table out of a reader's sight that is not part of these sources,
// so the lookup answers "#" and the number it was given; nothing is decoded here.
namespace Logging
{
    internal static class bOt2mc68pDElKhdwut
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UilRCMJzis6jv() { }
    }

    internal static class OaCacmDAs5KOBAmxta
    {
        internal static string tV3APq2DM9(int aId) => "#" + aId;
    }
}

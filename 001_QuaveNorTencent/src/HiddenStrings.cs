// The obfuscator's helpers that the Tencent API part (001) calls: the start call has nothing to start
// here; the token resolver reads a type token from this assembly's own metadata; the texts (log names,
// the enum helpers' server values) are kept in a string table out of a reader's sight that is not part
// of these sources, so each lookup answers "#" and the number it was given; nothing is decoded here.
using System;
using System.Runtime.CompilerServices;

internal static class bOt2mc68pDElKhdwut
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void UilRCMJzis6jv() { }
}

internal static class OaCacmDAs5KOBAmxta
{
    internal static string tV3APq2DM9(int aId) => "#" + aId;
}

internal static class kbGG0eAxvabaEvgg3N
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static RuntimeTypeHandle qxaRCMgZeN73B(int token)
    {
        return typeof(kbGG0eAxvabaEvgg3N).Module.ModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
    }
}

namespace owKRlcj3hU0XYPYsGV
{
    internal static class JHoO8QvjdCeiaFAvKy
    {
        internal static string nJJY3xKtcF(int aId) => "#" + aId;
    }
}

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// The report names ReportService takes from the same absent table (11134.ToBase64()): each answers "#"
    /// and the number; nothing is decoded here.
    /// </summary>
    internal static class HiddenNumberStrings
    {
        internal static string ToBase64(this int aId) => "#" + aId;
    }
}

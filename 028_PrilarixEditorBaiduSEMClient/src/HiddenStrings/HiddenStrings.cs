// Hidden-string lookups of the Baidu SEM client's screens (ApplyMain, ApplySuccess, ModuleSystemSet, Tip,
// GroupControl, KeywordControl, DownloadDetail): the texts are kept in a table out of a reader's sight that
// is not part of these sources, so each lookup answers "#" and the number it was given; nothing is decoded
// here (as 053/src/HiddenStrings). The start call the screens make first and the log holder they write to
// stand beside it: the start call has nothing to start here; the log holder is a log4net logger.
using log4net;

namespace PysCD2ned5p5o9KX8a
{
    internal static class j8ZEAYDqqcLikGC0w8
    {
        internal static string zdDjDlYZd2(int aId) => "#" + aId;
        // The form CommonControlItem calls (a long number): the same placeholder.
        internal static string zdDjDlYZd2(long aId) => "#" + aId;
    }
}

// The type-token lookup CommonControlItem calls: reads the token from this assembly's own metadata,
// handing on to QuaveNor.v3.Common.MetadataTokenResolver (as 001's kbGG0eAxvabaEvgg3N).
namespace jRwjNyQjfa2xmIZvfl
{
    internal static class ejPiQD2UuCTx3uDGHt
    {
        internal static System.RuntimeTypeHandle ht7xaqXZVhDaV(long token) => QuaveNor.v3.Common.MetadataTokenResolver.GetTypeHandle((int)token);
    }
}

namespace onqGaH5fyXK3ED2GmH
{
    internal static class j0rib1ksmPUI67k2kB
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void djfxaqNznNiRs() { }
    }
}

namespace rbfIxrGmYStpA1KjPD
{
    internal static class K51w97jcflVhllat8D
    {
        internal static readonly ILog Ic16V1Bxx = LogManager.GetLogger(typeof(K51w97jcflVhllat8D));
    }
}

// Stand-ins for the obfuscator's pieces that 005's loggers call (App.Logging.LogHost,
// Prilarix.SDKV3.Feed.Weibo.FeedLog). The sources hold neither: the start-up call does nothing, and the
// hidden string table is absent, so a lookup answers "#" and the number it was given; nothing is decoded.
namespace eiVWUYaiYjN01h8xx0
{
    internal static class wKq76Fk2BNf43IBRJO
    {
        internal static void Ve531DvzIFA43() { }
    }
}

namespace pJFTbZ8cydyZbFbM8b
{
    internal static class dvNejQDqllgUQJWXMA
    {
        internal static string QJ97SR5BH(int aId) => "#" + aId;
    }
}

namespace i9pPnPPwUYsPTRmAH4
{
    internal static class WoWOxohgwUSkFGcuIX
    {
        internal static void nZmFxuoz6dTdt() { }
    }
}

namespace qfEIIbxOQHaGbGMRRw
{
    internal static class KWD9WWIggouJCErsA2
    {
        internal static string GGvUQApux(int aId) => "#" + aId;
    }
}

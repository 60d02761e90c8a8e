// The obfuscator's helpers that the Baidu feed API part (042) calls from TokenCrypto.RsaTokenEncryptor:
// the texts (key, prefix, separator, charset, log text) are kept in a string table out of a reader's
// sight that is not part of these sources, so each lookup answers "#" and the number it was given;
// nothing is decoded here. The logger is the part's own Feed.Sdk log; the clock gives the local time
// in milliseconds since 1970-01-01 (UTC).
using System;

namespace StringTable
{
    internal static class gTMY93PFvllOi3l0ZV
    {
        internal static string TnYSP6Q8qO(int aId) => "#" + aId;
    }
}

namespace r7dx1JfFfhRF3ZWRAR
{
    internal static class njq4OkObUv7jE5DKoj
    {
        internal static log4net.ILog Logger => QuaveNor.Baidu.Feed.LogHelper.Log;
    }
}

namespace gkwavcbvCNYAsCeNYD
{
    internal static class HLIU317GmvTV4GqodM
    {
        internal static long VW1a7dLxj() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}

// The lookups that the Api services (AppFeedService, AtpFeedService) call: the texts (service paths, field
// names) are in the same absent string table, so each answers "#" and the number; the request call is the
// part's own Http.HttpPost under its obfuscated name; the constructor hook has nothing to do here.
namespace G3qgaQmrvx6G4FTbKH
{
    internal static class rEdsUfhSikDvOFW2cd
    {
        internal static string GVIUhCwI35(int aId) => "#" + aId;
    }
}

namespace lltfpxZXha6ZB3qOle
{
    internal static class X9xx7fFjHQ4gy2byv5
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GH9PE47z34afD() { }
    }
}

namespace Jxlo1fYLbuVbh7IouY
{
    internal static class Pw7XW6PgROxPSCb0st
    {
        internal static QuaveNor.Baidu.Feed.Result<T> cQGT2wfMp<T>(string url, object param, int retryCount = 3) where T : class, new()
            => QuaveNor.Baidu.Feed.Http.HttpPost<T>(url, param, retryCount);
    }
}

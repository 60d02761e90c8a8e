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

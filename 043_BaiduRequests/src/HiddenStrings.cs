// The obfuscator's helpers that the Baidu request part (043) calls: the texts (log texts, content types,
// form field names) are kept in a string table out of a reader's sight that is not part of these sources,
// so each lookup answers "#" and the number it was given; nothing is decoded here. The token helper is the
// library's own token encryption (042 TokenCrypto.RsaTokenEncryptor, which PostHeader of the feed API calls
// in the same form).
namespace VTh634FBCfXd28arVS
{
    internal static class xKsYetDUsxoPVwoJIE
    {
        internal static string CjH0cYBAoS(int aId) => "#" + aId;
    }
}

namespace q5qNDx9O76Di3x8lxq
{
    internal static class le4e6bV9iMR25iJWbf
    {
        internal static string xEcpRuF6c(string token, string userName) => TokenCrypto.RsaTokenEncryptor.EncryptOrFallback(token, userName);
    }
}

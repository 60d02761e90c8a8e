/*
 * Builds two shared TokenCodec instances once in the static constructor. They differ in their keys
 * and in the random characters they put around bodies, and callers get them through the two
 * getters. The hash helpers use the salted instance, whose Compact and Expand use no key.
 */
using SecureTokens;

namespace TokenAccess
{
    class TokenCodecs
    {
        #region Properties

        public static Transforms.ITextTransformer GetDefaultCodec()
        {
            return defaultCodec;
        }

        public static Transforms.ITextTransformer GetSaltedCodec()
        {
            return saltedCodec;
        }

        #endregion

        #region Static Methods

        public static string Md5Hex(string text)
        {
            // Compact reads no instance state, so either codec would return the same hash.
            return GetSaltedCodec().Compact(text);
        }

        public static string ShortHash(string text)
        {
            return GetSaltedCodec().Expand(text);
        }

        #endregion

        #region Fields

        private static Transforms.ITextTransformer saltedCodec;// 以16方式加密时的加密服务器
        private static Transforms.ITextTransformer defaultCodec;// 兼容旧方式加密的加密服务器

        #endregion

        #region Constructors

        static TokenCodecs()
        {
            // The zero before and after counts leave this codec's bodies as bare hex, while
            // saltedCodec adds 5 random characters at each end.
            defaultCodec = new TokenCodec("ellanix", "00010015", 6, 0, 0);// 用户账号Key、通信加密Key、登录账号附加随机串数、通信加密前附加随机串数、通信加密后附加随机串数
            saltedCodec = new TokenCodec("00010080", "00010080", 6, 5, 5); // 用户账号Key、通信加密Key、登录账号附加随机串数、通信加密前附加随机串数、通信加密后附加随机串数
        }

        #endregion
    }
}

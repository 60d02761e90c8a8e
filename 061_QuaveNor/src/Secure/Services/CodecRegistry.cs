/*
 * Holds two TokenCodec instances shared across the process, both built once in the static
 * constructor from fixed strings and the lengths 6, 5 and 5. The getters hand these instances out,
 * and the MD5 calls are passed on to Md5Hasher.
 */
using Secure.Tokens;
using Secure.Contracts;

namespace Secure.Services
{
    internal class CodecRegistry
    {
        private static IValueTransformer primaryCodec;

        private static IValueTransformer secondaryCodec;

        public static IValueTransformer GetPrimaryCodec()
        {
            return primaryCodec;
        }

        public static IValueTransformer GetSecondaryCodec()
        {
            return secondaryCodec;
        }

        public static string HashMd5(string value)
        {
            return Secure.Hashing.Md5Hasher.ComputeMd5Hex(value);
        }

        public static string HashMd5Short(string value)
        {
            return Secure.Hashing.Md5Hasher.ComputeMd5Short(value);
        }

        static CodecRegistry()
        {
            primaryCodec = new TokenCodec("GsD7eBEKhTCvUiRyXO", "f#d21%Kf9jk'as9dSFei[", 6, 5, 5);
            // The second codec uses the same string both as its hash key and as its cipher key.
            secondaryCodec = new TokenCodec("9#fdcl?Sj@*De<kd", "9#fdcl?Sj@*De<kd", 6, 5, 5);
        }
    }
}

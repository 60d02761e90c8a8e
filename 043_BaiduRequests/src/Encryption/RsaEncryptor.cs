using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace Encryption
{
    internal static class RsaEncryptor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EncryptWithFallback(string plainText, string key)
        {
            string result = plainText;
            try
            {
                // A whitespace-only key passes this check and is trimmed to empty.
                if (string.IsNullOrEmpty(key))
                {
                    return result;
                }
                return BuildToken(plainText, key.Trim());
            }
            catch (Exception ex)
            {
                XEJxHvTlsk34xe13BB.jwN4HgvSA().Error(ucGITdgXZ3DC7By3oG.Mfr85RR10I(70), ex);
                return result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildToken(string plainText, string key)
        {
            // This value is passed to RsaEncrypt as the Base64 public key.
            string charset = ucGITdgXZ3DC7By3oG.Mfr85RR10I(172);
            string text = ucGITdgXZ3DC7By3oG.Mfr85RR10I(608);
            long num = zqnCh1G2p23Vj7ddVC.bjbXS4Fwo();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(plainText);
            stringBuilder.Append(ucGITdgXZ3DC7By3oG.Mfr85RR10I(616));
            stringBuilder.Append(key);
            stringBuilder.Append(ucGITdgXZ3DC7By3oG.Mfr85RR10I(616));
            stringBuilder.Append(num);
            string value = RsaEncrypt(stringBuilder.ToString(), charset);
            return text + value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RsaEncrypt(string plainText, string publicKeyBase64)
        {
            RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider();
            // The cast throws if the decoded key is not RSA. ToByteArrayUnsigned drops the sign
            // byte that RSAParameters would reject.
            RsaKeyParameters rsaKeyParameters = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKeyBase64));
            rSACryptoServiceProvider.ImportParameters(new RSAParameters
            {
                Modulus = rsaKeyParameters.Modulus.ToByteArrayUnsigned(),
                Exponent = rsaKeyParameters.Exponent.ToByteArrayUnsigned()
            });
            // Encrypt with false uses PKCS#1 v1.5 padding, so the encoded bytes must be at most
            // the modulus length minus 11. Longer input throws, and the caller then returns the
            // plain text.
            return Convert.ToBase64String(rSACryptoServiceProvider.Encrypt(Encoding.GetEncoding(ucGITdgXZ3DC7By3oG.Mfr85RR10I(626)).GetBytes(plainText), false));
        }
    }
}

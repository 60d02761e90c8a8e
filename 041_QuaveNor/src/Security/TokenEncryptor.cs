/*
 * Builds the token sent in each request header: the caller's token, the trimmed username and the
 * current time in milliseconds from NetworkTime are joined with colons, RSA-encrypted with a fixed
 * public key, base64-encoded and prefixed with "SEC1-1-". CreateToken wraps this so any exception
 * is logged and the input token is returned as it came.
 */
using QuaveNor.Logging;
using QuaveNor.Timing;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace QuaveNor.Security
{
    /// <summary>
    /// Class TokenEncryptor.
    /// </summary>
    internal static class TokenEncryptor
    {
        /// <summary>
        /// Encrypts the token.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="privatekey">The privatekey.</param>
        /// <returns>System.String.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CreateToken(string data, string privatekey)
        {
            string token = data;
            try
            {
                // A null privatekey throws in Trim and so ends in the catch below.
                return BuildToken(data, privatekey.Trim());
            }
            catch (Exception ex)
            {
                LogHolder.Log.Error("", ex);
                return token;
            }
        }

        /// <summary>
        /// Builds the encrypted token.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="privatekey">The privatekey.</param>
        /// <returns>System.String.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildToken(string data, string privatekey)
        {
            string ss = "YOUR_PUBLIC_KEY_BASE64";
            string str1 = @"SEC1-1-";

            // Milliseconds since the Unix epoch, or 0 when NetworkTime fails; with data "tok", key
            // "user" and t 123456 the plain text is "tok:user:123456".
            long t = NetworkTime.GetNetworkTime();
            StringBuilder sb = new StringBuilder();
            sb.Append(data);
            sb.Append(":");
            sb.Append(privatekey);
            sb.Append(":");
            sb.Append(t);
            string str = EncryptWithPublicKey(sb.ToString(), ss);
            return str1 + str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptWithPublicKey(string text, string pubKey)
        {
            ///Rsa加密
            RSACryptoServiceProvider rsa1 = new RSACryptoServiceProvider();

            // The base64 text is parsed as a public key; ToByteArrayUnsigned drops any sign byte
            // so the modulus and exponent fit the unsigned big-endian form RSAParameters takes.
            RsaKeyParameters keyParameters = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(pubKey));

            rsa1.ImportParameters(new RSAParameters()
            {
                Modulus = keyParameters.Modulus.ToByteArrayUnsigned(),
                Exponent = keyParameters.Exponent.ToByteArrayUnsigned()
            });

            // "Unicode" is UTF-16 little-endian, two bytes per character; false selects PKCS#1
            // v1.5 padding, which limits the plain text to the key length in bytes minus 11.
            return Convert.ToBase64String(rsa1.Encrypt(Encoding.GetEncoding("Unicode").GetBytes(text), false));
        }
    }
}

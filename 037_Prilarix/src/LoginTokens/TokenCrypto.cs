/*
 * Builds the encrypted token string sent in login request headers. EncryptToken trims the user
 * name and calls EncryptRSA3. EncryptRSA3 joins the secret, the user name and a millisecond
 * timestamp from ServerTimeClock with commas, RSA-encrypts that text with a Base64-encoded public
 * key, and prefixes the Base64 ciphertext with "ASK3-". Any exception along the way is logged and
 * becomes an empty string.
 */
using Logging;
using Org.BouncyCastle.Security;
using ServerTime;
using System;
using System.Security.Cryptography;
using System.Text;

namespace LoginTokens
{
    /// <summary>
    /// Token加密
    /// </summary>
    internal static class TokenCrypto
    {
        /// <summary>
        /// 获取Token
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string EncryptToken(string acceptSecretKey,string userName)
        {
            try
            {
                // Trim runs inside the try, so a null userName also ends in the catch and yields
                // an empty string.
                return EncryptRSA3(acceptSecretKey, userName.Trim());
            }
            catch (Exception ex)
            {
                Loggers.TertiaryLog.Error("加密失败", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 加密方式3
        /// </summary>
        /// <param name="acceptSecretKey"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string EncryptRSA3(string acceptSecretKey, string userName)
        {
            string key = "c1077e3f241ec2e80e47ec7bd0283a78";

            //时间戳精确到毫秒 timestamp:如1609830052736
            long timeStamp = ServerTimeClock.GetServerTimeMillis();
            StringBuilder original = new StringBuilder();
            original.Append(acceptSecretKey);
            original.Append(',');
            original.Append(userName);
            original.Append(',');
            // The plaintext looks like secret,name,1609830052736; if ServerTimeClock hit an
            // exception it returns 0, and the last field is then 0.
            original.Append(timeStamp);
            
            string credential = EncryptWithRsa(original.ToString(), key);

            string ret = "ASK3-" + credential;

            return ret;
        }

        /// <summary>
        /// 公钥加密
        /// </summary>
        /// <param name="content"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncryptWithRsa(string content, string publicKey)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            // PublicKeyFactory parses the decoded bytes as a public key structure; the cast
            // requires an RSA key, and any other key type throws InvalidCastException, which
            // EncryptToken turns into an empty string.
            var publicKeyObj = (Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));

            RSAParameters paramter = new RSAParameters()
            {
                Modulus = publicKeyObj.Modulus.ToByteArrayUnsigned(),
                Exponent = publicKeyObj.Exponent.ToByteArrayUnsigned()
            };

            provider.ImportParameters(paramter);
            // Passing false selects PKCS#1 v1.5 padding, which limits the UTF-8 plaintext to the
            // modulus length minus 11 bytes; a longer secret or user name makes Encrypt throw.
            byte[] cipherbytes = provider.Encrypt(Encoding.GetEncoding("utf-8").GetBytes(content), false);
            return Convert.ToBase64String(cipherbytes);
        }
    }
}

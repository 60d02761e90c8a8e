/*
 * Encrypts a string with an RSA public key and returns it as Base64 behind a prefix. Encrypt trims
 * the secret and calls EncryptWithNonce, which joins content, secret and a nonce with a separator
 * and passes the result to RsaEncrypt. RsaEncrypt converts the key with BouncyCastle and encrypts
 * it with RSACryptoServiceProvider. Any exception on this path is logged and the plain content is
 * returned.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace QuaveNor.Baidu.Feed.Security
{
    /// <summary>
    /// RSA加密辅助类
    /// </summary>
    internal static class RsaEncryptHelper
    {
        #region 公钥加密

        /// <summary>
        /// RSA公钥加密方法
        /// </summary>
        /// <param name="content">需要加密的明文字符串</param>
        /// <param name="secret">参与加密的密钥字符串</param>
        /// <returns>加密后的密文，发生异常时返回原明文</returns>
        internal static string Encrypt(string content, string secret)
        {
            // 执行公钥加密
            try
            {
                // A null secret makes Trim throw, which lands in the catch below like any other
                // failure on this path.
                return EncryptWithNonce(content, secret.Trim());
            }
            catch (Exception ex)
            {
                // 记录异常日志
                ohwILUXKjGh6oh32l9.yfCnur1BieUcQeKYfP.QN3Rm3C6I.Error("公钥加密发生异常", ex);
                return content;
            }
        }

        /// <summary>
        /// 公钥执行加密
        /// </summary>
        /// <param name="content">需要加密的明文字符串</param>
        /// <param name="secret">参与加密的密钥字符串</param>
        /// <returns>加了前缀的密文</returns>
        private static string EncryptWithNonce(string content, string secret)
        {
            // 获取公钥与密文前缀
            string publicKey = G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(112);
            // The public key and the prefix both come from GVIUhCwI35 by number; the prefix is put
            // before the Base64 ciphertext unchanged.
            string prefix = G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(548);

            // 拼接待加密内容
            long nonce = uIh1O4a5UE7rQLS33W.GdcVoKVJLM3sbcBsLk.mtwN7XW6g();
            StringBuilder builder = new StringBuilder();
            builder.Append(content);
            // The same string from GVIUhCwI35(556) is placed between content and secret and again
            // between secret and nonce.
            builder.Append(G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(556));
            builder.Append(secret);
            builder.Append(G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(556));
            // The long nonce is appended in its decimal string form.
            builder.Append(nonce);

            // 执行rsa加密
            string encrypted = RsaEncrypt(builder.ToString(), publicKey);
            string result = prefix + encrypted;
            return result;
        }

        /// <summary>
        /// 使用RSA公钥加密字符串
        /// </summary>
        /// <param name="content">待加密的字符串</param>
        /// <param name="publicKeyString">Base64格式的公钥</param>
        /// <returns>Base64格式的密文</returns>
        public static string RsaEncrypt(string content, string publicKeyString)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

            // 加载公钥
            RsaKeyParameters publicKey = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKeyString));
            // ToByteArrayUnsigned drops the sign byte that BigInteger may carry, giving the
            // unsigned big-endian form RSAParameters expects.
            rsa.ImportParameters(new RSAParameters
            {
                Modulus = publicKey.Modulus.ToByteArrayUnsigned(),
                Exponent = publicKey.Exponent.ToByteArrayUnsigned()
            });

            // 执行加密
            return Convert.ToBase64String(rsa.Encrypt(Encoding.GetEncoding(G3qgaQmrvx6G4FTbKH.rEdsUfhSikDvOFW2cd.GVIUhCwI35(566)).GetBytes(content), false));
        }

        #endregion
    }
}

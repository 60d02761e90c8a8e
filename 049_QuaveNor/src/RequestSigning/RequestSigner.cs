/*
 * Turns an account's plain password into an RSA-encrypted hex token and caches it per account. A
 * token is reused for 30 seconds while the same password is supplied. Otherwise the plaintext is
 * rebuilt from the agent, the API key, the MD5 hex of the password and freshly fetched remote
 * configuration, then encrypted with the public key. The lookup and the rebuild both run under one
 * lock on the cache, so concurrent callers wait for any remote fetch in progress.
 */
using CacheModels;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using ApiRoutes;

namespace RequestSigning
{
    /// <summary>
    /// 密码转换
    /// </summary>
    internal class RequestSigner
    {
        /// <summary>
        /// 缓存 （账户信息，密码信息， 加密时间）
        /// </summary>
        private static readonly Dictionary<string, CacheEntry> cache = new Dictionary<string, CacheEntry>();

        /// <summary>
        /// 公钥
        /// </summary>
        private static string publicKey = EndpointTable.GetString(300);

        /// <summary>
        /// 私钥
        /// </summary> 
        private static string privateKey = EndpointTable.GetString(790);

        /// <summary>
        /// 密码转换
        /// </summary>
        /// <param name="accountName">账户名</param>
        /// <param name="password">明文密码</param>
        /// <param name="token">令牌</param>
        /// <param name="apiKey">ApIKey</param>
        /// <returns></returns>
        internal static string ResolveSignedToken(string accountName, string password, string token, string apiKey)
        {
            if (string.IsNullOrEmpty(password))
            {
                return string.Empty;
            }

            lock (cache)
            {
                // A cached entry counts only when its stored password equals the given one, so a
                // changed password forces a rebuild.
                if (cache.ContainsKey(accountName) && cache[accountName].Username == password)
                {
                    if ((DateTime.Now - cache[accountName].Timestamp).TotalSeconds <= 30)
                    {
                        return cache[accountName].Value;
                    }
                }

                string agent = token;
                string passwordHash = ComputeMd5Hash(password);
                string remoteConfig = RemoteSettings.RemoteConfigReader.FetchRemoteConfig();
                // The remote config is inserted even when the fetch failed and returned an empty
                // string.
                string plainText = string.Format(EndpointTable.GetString(228), agent, apiKey, passwordHash, remoteConfig);
                if (!string.IsNullOrEmpty(plainText))
                {
                    cache[accountName] = new CacheEntry
                    {
                        Username = password,
                        Value = RsaEncryptHex(plainText),
                        Timestamp = DateTime.Now,
                        Key = accountName
                    };
                    return cache[accountName].Value;
                }
                else
                {
                    // Falls back to whatever entry exists, even one that has expired or was made
                    // for another password, and otherwise to the plain password.
                    return cache.ContainsKey(accountName) ? cache[accountName].Value : password;
                }
            }
        }

        /// <summary>
        /// 将传入字符串以MD5加密
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal static string ComputeMd5Hash(string text)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Encoding.Default depends on the platform, so a password with non-ASCII characters
            // can hash differently from one runtime to another.
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(text))).Replace(EndpointTable.GetString(274), "").ToLower();
        }

        /// <summary>
        /// 将传入字符串以RSA加密
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal static string RsaEncryptHex(string text)
        {
            RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider();
            rsa.FromXmlString(publicKey);
            // Passing false selects PKCS#1 v1.5 padding; the table string is removed from
            // BitConverter's dash-separated uppercase output and the result is lowercased.
            return BitConverter.ToString(rsa.Encrypt(Encoding.GetEncoding(EndpointTable.GetString(280)).GetBytes(text), false), 0)
                .Replace(EndpointTable.GetString(274), string.Empty).ToLower();
        }

        /// <summary>
        /// 将传入字符串解密
        /// </summary>
        /// <param name="hexText"></param>
        /// <returns></returns>
        internal static string RsaDecryptText(string hexText)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(privateKey);
            byte[] plain = rsa.Decrypt(HexToBytes(hexText), false);
            return Encoding.UTF8.GetString(plain);
        }

        internal static byte[] HexToBytes(string hex)
        {
            hex = hex.Replace(EndpointTable.GetString(294), "");
            byte[] bytes = new byte[hex.Length / 2];
            // The input "0a1f" gives the bytes {0x0A, 0x1F}; an odd length makes the last
            // Substring run past the end and throw.
            for (int index = 0; index < hex.Length; index += 2)
            {
                bytes[index / 2] = Convert.ToByte(hex.Substring(index, 2), 16);
            }
            return bytes;
        }
    }
}

/*
 * Converts an SG account password into a salted MD5 hex string, fetching the salt for that account
 * from the token URL. Results live in a concurrent dictionary keyed by account name and are reused
 * for 10 seconds while the same password is given. No lock covers the check and the fetch, so
 * concurrent misses for one account each request a salt and the last write stays.
 */
using CacheModels;
using RequestSigning;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using QuaveNor.Sogou;
using ApiRoutes;
using Logging;

namespace TokenCaching
{
    internal class TokenCache
    {
        /// <summary>
        /// 缓存（密码、token、缓存时间）
        /// </summary>
        private static ConcurrentDictionary<string, CacheEntry> cache = new ConcurrentDictionary<string, CacheEntry>();

        /// <summary>
        /// SG 密码转换
        /// </summary>
        /// <param name="accountName">账户名</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        internal static string ResolveToken(string accountName, string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return string.Empty;
            }

            if (cache.ContainsKey(accountName) && cache[accountName].Username == password)
            {
                // Math.Abs also accepts an entry whose timestamp is up to 10 seconds in the
                // future, as after the clock moves back.
                if (Math.Abs((DateTime.Now - cache[accountName].Timestamp).TotalSeconds) <= 10)
                {
                    return cache[accountName].Value;
                }
            }

            // An empty string means the request failed or returned an empty body; in both cases no
            // new entry is built.
            string salt = HttpGet(Config.tokenUrlPrefix + accountName);
            if (salt != string.Empty)
            {
                // The value is the MD5 hex of the password's MD5 hex followed by the salt; the
                // password is stored so a later change can be detected.
                cache[accountName] = new CacheEntry
                {
                    Username = password,
                    Value = Md5Hex(Md5Hex(password) + salt),
                    Timestamp = DateTime.Now,
                    Key = accountName
                };
                return cache[accountName].Value;
            }

            // Falls back to any existing entry, even a stale one or one made for another password,
            // and otherwise to the plain password.
            return cache.ContainsKey(accountName) ? cache[accountName].Value : password;
        }

        /// <summary>
        /// 将传入字符串以MD5加密
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string Md5Hex(string text)
        {
            MD5 md5 = MD5.Create();
            string result = string.Empty;
            byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(text));
            for (int index = 0; index < hash.Length; index = index + 1)
            {
                // Each hash byte is formatted with the same table format string and appended in
                // order.
                result += hash[index].ToString(EndpointTable.GetString(0));
            }
            return result;
        }

        /// <summary>
        /// 接口请求
        /// </summary>
        /// <param name="url">链接</param>
        /// <returns></returns>
        private static string HttpGet(string url)
        {
            string result = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                if (!Config.IsSysProxy) { request.Proxy = Config.Proxy; }
                using (WebResponse response = request.GetResponse())
                {
#pragma warning disable CS0618 // 类型或成员已过时
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
#pragma warning restore CS0618 // 类型或成员已过时
                    {
                        result = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, leaving the result empty so the caller uses its
                // fallback.
                AppLogger.Log.Error(EndpointTable.GetString(8), ex);
            }
            return result;
        }
    }
}

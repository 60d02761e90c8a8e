using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
namespace Prilarix.Common
{

    /// <summary>
    /// URL参数帮助类
    /// </summary>
    public static class UrlParamHelper
    {
        /// <summary>
        /// URL追加参数(如果参数在url中存在则替换,否则追加参数)
        /// </summary>
        /// <param name="url"></param>
        /// <param name="ParamKey"></param>
        /// <param name="ParamValue"></param>
        /// <returns>httpweb?id=1</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AppendParam(string url, string ParamKey, string ParamValue)
        {
            // Question marks are removed from the key so it can be given as "?id".
            string paramKey = ParamKey.Replace("?", "");
            // 先去掉已经存在的
            Regex reg = new Regex($"(?<=^|[?&]){paramKey}=.*?(&|$)", RegexOptions.IgnoreCase);
            // The pattern is built from the raw key without escaping and with IgnoreCase, so it
            // removes every "key=value" that starts the URL or follows "?" or "&", together with
            // its trailing "&". A key that is only a suffix of another name does not match.
            string newUrl = reg.Replace(url, string.Empty);
            // 再加上最新的
            if (newUrl.IndexOf("?") == -1)
                newUrl += $"?{paramKey}={ParamValue}";
            else
                newUrl += $"&{paramKey}={ParamValue}";
            // 配置转义
            Regex reg1 = new Regex("[&]{2,}", RegexOptions.IgnoreCase);
            // The removal can leave runs such as "&&" or "?&"; runs of "&" collapse to one, and
            // "&?" becomes "?".
            newUrl = reg1.Replace(newUrl, "&");
            newUrl = newUrl.Replace("&?", "?");

            return newUrl;
        }
        /// <summary>
        /// URL追加参数(如果参数在url中存在则替换,否则追加参数)
        /// </summary>
        /// <param name="url"></param>
        /// <param name="keyValues"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AppendParam(string url, List<KeyValueItem> keyValues)
        {
            // Every key is removed first, and the new pairs are collected in paramValue, each
            // starting with "&", so they are added once at the end.
            string paramValue = string.Empty;
            string newUrl = url;
            foreach (KeyValueItem kv in keyValues)
            {
                string paramKey = kv.Key.Replace("?", "");
                // 先去掉已经存在的
                Regex reg = new Regex($"(?<=^|[?&]){paramKey}=.*?(&|$)", RegexOptions.IgnoreCase);
                newUrl = reg.Replace(newUrl, "");
                paramValue += $"&{paramKey}={kv.Value}";
            }
            // An empty list returns the input URL unchanged, without any of the cleanup below.
            if (string.IsNullOrEmpty(paramValue))
            {
                return url;
            }
            // 再加上最新的
            if (newUrl.IndexOf("?") == -1)
            {
                // paramValue begins with "&", which gives "?&a=1"; the cleanup below does not
                // remove that sequence.
                newUrl = newUrl + "?" + paramValue;
            }
            else
                newUrl += paramValue;
            // 配置转义
            Regex reg1 = new Regex("[&]{2,}", RegexOptions.IgnoreCase);
            newUrl = reg1.Replace(newUrl, "&");
            newUrl = newUrl.Replace("&?", "?");
            return newUrl;
        }
    }
}

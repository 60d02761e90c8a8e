using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace Prilarix.Common
{
    /// <summary>
    /// URL and charset helpers of SimpleHttpClient.
    /// </summary>
    public static class UrlHelper
    {
        /// <summary>
        /// The charset named in a Content-Type header ("text/html; charset=gbk"), or the fallback
        /// when there is none or it is unknown.
        /// </summary>
        public static Encoding GetContentTypeCharset(string contentType, Encoding fallback)
        {
            if (!string.IsNullOrEmpty(contentType))
            {
                foreach (var part in contentType.Split(';'))
                {
                    var kv = part.Trim();
                    if (kv.StartsWith("charset=", StringComparison.OrdinalIgnoreCase))
                    {
                        try
                        {
                            return Encoding.GetEncoding(kv.Substring(8).Trim().Trim('"'));
                        }
                        catch (ArgumentException)
                        {
                            break;
                        }
                    }
                }
            }
            return fallback ?? Encoding.UTF8;
        }

        /// <summary>
        /// Replaces each "{key}" in the url by its URL-encoded value.
        /// </summary>
        public static string ReplacePathParams(string url, Dictionary<string, string> pathParams)
        {
            if (string.IsNullOrEmpty(url) || pathParams == null) { return url; }
            foreach (var kv in pathParams)
            {
                url = url.Replace("{" + kv.Key + "}", HttpUtility.UrlEncode(kv.Value ?? string.Empty));
            }
            return url;
        }

        /// <summary>
        /// Sets each key of the query string to its value: a key already in the url is replaced,
        /// others are appended.
        /// </summary>
        public static string ReplaceQueryParams(string url, Dictionary<string, string> queryParams)
        {
            if (string.IsNullOrEmpty(url) || queryParams == null || queryParams.Count == 0) { return url; }
            string fragment = string.Empty;
            int hash = url.IndexOf('#');
            if (hash >= 0) { fragment = url.Substring(hash); url = url.Substring(0, hash); }
            int q = url.IndexOf('?');
            string path = q >= 0 ? url.Substring(0, q) : url;
            var query = HttpUtility.ParseQueryString(q >= 0 ? url.Substring(q + 1) : string.Empty);
            foreach (var kv in queryParams)
            {
                query[kv.Key] = kv.Value ?? string.Empty;
            }
            string qs = query.ToString();
            return (qs.Length > 0 ? path + "?" + qs : path) + fragment;
        }
    }
}

using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Prilarix.Login.V3.Qh360.Model;
using TokenAccess;
using Prilarix.Common;
using Strings;

namespace OAuthClient
{
    /// <summary>
    /// Helper for one sign-in flow; every member is static and shares the client id and key loaded
    /// once in the static constructor.
    /// </summary>
    class OAuthHttpClient
    {
		static string clientId;
        static string clientKey;

        static OAuthHttpClient()
        {
            clientId = Strings.StringLookup.GuXYJhDvbs(13916);
            clientKey = Strings.StringLookup.GuXYJhDvbs(13984);
        }

        internal static string BuildUrl(string parameter) =>
            string.Format(Strings.StringLookup.GuXYJhDvbs(13044), clientId, clientKey, parameter);

        internal static string FetchUrlText(string parameter, out string url)
        {
            url = BuildUrl(parameter);
            var r = (HttpWebRequest)WebRequest.Create(url);
            using (var response = (HttpWebResponse)r.GetResponse())
            {
                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        internal static byte[] DownloadBytes(CookieContainer cookies)
        {
            // Tick count is appended to the URL so each download gets a distinct address, which
            // keeps any cache from returning an older image.
            var json = DateTime.Now.Ticks;
            var url = Strings.StringLookup.GuXYJhDvbs(13298) + json;
            var request = (HttpWebRequest)WebRequest.Create(url);
            // A fresh container is needed so the response's Set-Cookie headers can be captured;
            // those cookies are then merged into the caller's container for the later form posts.
            request.CookieContainer = new CookieContainer();
            using (var res = request.GetResponse())
            {
                if (request.CookieContainer != null)
                {
                    var m = request.CookieContainer.GetCookies(new Uri(url));
                    // Cookies are copied into the caller's container only when the response set at
                    // least one.
                    if (m != null && m.Count > 0) { cookies.Add(m); }
                }

                using (var resSteam = res.GetResponseStream())
                {
                    using (var ms = new MemoryStream())
                    {
                        var buffer = new byte[512];
                        var len = 0;
                        while ((len = resSteam.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            ms.Write(buffer, 0, len);
                        }
                        return ms.ToArray();
                    }
                }
            }
        }

        internal static string PostFormRequest(string account, string password, string verifyCode, string state, string reserved, CookieContainer cookies)
        {
            var url2 = Strings.StringLookup.GuXYJhDvbs(13394);
            var data2 = Strings.StringLookup.GuXYJhDvbs(13476) + clientId;
            data2 += Strings.StringLookup.GuXYJhDvbs(13500);
            data2 = data2 + Strings.StringLookup.GuXYJhDvbs(1966) + clientKey;
            data2 = data2 + Strings.StringLookup.GuXYJhDvbs(13542) + state;
            // Account and password are URL-encoded because they are user input and may contain
            // form delimiters such as '&' or '='.
            data2 = data2 + Strings.StringLookup.GuXYJhDvbs(13560) + HttpUtility.UrlEncode(account);
            data2 = data2 + Strings.StringLookup.GuXYJhDvbs(13584) + HttpUtility.UrlEncode(password);
            // The verify code and state are appended without encoding, so they must not contain
            // form delimiters.
            data2 = data2 + Strings.StringLookup.GuXYJhDvbs(13608) + verifyCode;
            data2 += Strings.StringLookup.GuXYJhDvbs(13630);
            data2 += Strings.StringLookup.GuXYJhDvbs(13658);
            data2 += Strings.StringLookup.GuXYJhDvbs(13728);
            var request2 = (HttpWebRequest)WebRequest.Create(url2);
            request2.Method = Strings.StringLookup.GuXYJhDvbs(11854);
            request2.ContentType = Strings.StringLookup.GuXYJhDvbs(1642);
            request2.CookieContainer = new CookieContainer();
            // Only cookies matching the post URL are sent, and the caller's container is never
            // attached directly; new cookies are merged back after the response arrives.
            var t = cookies.GetCookies(new Uri(url2));
            if (t != null) { request2.CookieContainer.Add(t); }
            var byte2 = Encoding.UTF8.GetBytes(data2);
            // ContentLength has to be the UTF-8 byte count, not the string length, or a non-ASCII
            // body would be truncated or rejected.
            request2.ContentLength = byte2.Length;
            using (var stream = request2.GetRequestStream())
            {
                stream.Write(byte2, 0, byte2.Length);
            }

            using (var response = (HttpWebResponse)request2.GetResponse())
            {
                if (request2.CookieContainer != null)
                {
                    var m = request2.CookieContainer.GetCookies(new Uri(url2));
                    if (m != null && m.Count > 0) { cookies.Add(m); }
                }
                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        internal static string PostEncodedRequest(string state, CookieContainer cookies)
        {
            var url2 = Strings.StringLookup.GuXYJhDvbs(13394);
            var data2 = Strings.StringLookup.GuXYJhDvbs(13476) + clientId;
            data2 += Strings.StringLookup.GuXYJhDvbs(13500);
            data2 = data2 + Strings.StringLookup.GuXYJhDvbs(1966) + clientKey;
            data2 = data2 + Strings.StringLookup.GuXYJhDvbs(13542) + state;
            data2 += Strings.StringLookup.GuXYJhDvbs(13630);
            data2 += Strings.StringLookup.GuXYJhDvbs(13658);
            data2 += Strings.StringLookup.GuXYJhDvbs(13754);
            var request2 = (HttpWebRequest)WebRequest.Create(url2);
            request2.Method = Strings.StringLookup.GuXYJhDvbs(11854);
            request2.ContentType = Strings.StringLookup.GuXYJhDvbs(1642);
            request2.CookieContainer = new CookieContainer();
            var t = cookies.GetCookies(new Uri(url2));
            if (t != null) { request2.CookieContainer.Add(t); }
            // Unlike the form post, the whole body is URL-decoded before it is sent, so any
            // percent escapes in the looked-up fragments go out as literal characters.
            var byte2 = Encoding.UTF8.GetBytes(HttpUtility.UrlDecode(data2, Encoding.UTF8));
            request2.ContentLength = byte2.Length;
            using (var stream = request2.GetRequestStream())
            {
                stream.Write(byte2, 0, byte2.Length);
            }
            using (var response = (HttpWebResponse)request2.GetResponse())
            {
                if (request2.CookieContainer != null)
                {
                    var m = request2.CookieContainer.GetCookies(new Uri(url2));
                    if (m != null && m.Count > 0) { cookies.Add(m); }
                }
                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        internal static DjOAuthToken RequestToken(string code)
        {
            var request3 = (HttpWebRequest)WebRequest.Create(Strings.StringLookup.GuXYJhDvbs(13816) + code);
            using (var response = (HttpWebResponse)request3.GetResponse())
            {
                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    var b = sr.ReadToEnd();
                    // An empty reply yields null instead of a deserialization error.
                    if (string.IsNullOrEmpty(b)) return null;
                    var rj = MyJson.Deserialize<ResultData>(b);
                    // A non-success header also yields null, so callers see one failure value in
                    // both cases.
                    if (rj.Header.Status != ResutHeader.ResutStatus.Success) return null;
                    // The body arrives encrypted; the header timestamp goes into the decode, so it
                    // has to be read from this same response before the body is parsed as a token.
                    rj.Body = ((SecureTokens.TokenCodec)TokenCodecs.GetDefaultCodec()).ProcessWithSeedVariant(rj.Body, rj.Header.Timestamp);

                    var user = MyJson.Deserialize<DjOAuthToken>(rj.Body);
                    return user;
                }
            }
        }
    }
}

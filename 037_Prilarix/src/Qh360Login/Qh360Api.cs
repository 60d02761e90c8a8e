/*
 * Makes authenticated GET and POST calls and unpacks the JSON reply into Result<T>. Both methods
 * return SystemFail when auth or url is missing. Each request carries the same content type, a key
 * header from Config.Default.Key and a header holding auth.AccessToken. The reply is deserialized
 * twice: first as the Result<T> envelope, then as T to fill body, but only when resultCode is 0.
 */
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using Prilarix.Common;
using Prilarix.Login.V3.Common;
using Prilarix.Login.V3.Qh360;
using Prilarix.Login.V3.Qh360.Api;
using Strings;

namespace Qh360Login
{
    internal class Qh360Api
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> GetApiResult<T>(AuthQh360 auth, string url, string query) where T : class, new()
        {
            bool flag = auth == null || string.IsNullOrEmpty(url);
            Result<T> result;
            if (flag)
            {
                result = new Result<T>(Prilarix.Login.V3.Fail.SystemFail.Code, Prilarix.Login.V3.Fail.SystemFail.Message);
            }
            else
            {
                // A non-empty query is appended after a separator string; a null or empty query
                // leaves the URL unchanged.
                bool flag2 = !string.IsNullOrEmpty(query);
                if (flag2)
                {
                    url = url + Strings.StringLookup.GuXYJhDvbs(1852) + query;
                }
                string empty = string.Empty;
                MyRequest.Get(url, Encoding.UTF8, delegate (WebRequest web)
                {
                    web.ContentType = Strings.StringLookup.GuXYJhDvbs(25386);
                    web.Headers.Add(Strings.StringLookup.GuXYJhDvbs(25484), Config.Default.Key);
                    web.Headers.Add(Strings.StringLookup.GuXYJhDvbs(25500), auth.AccessToken);
                }, out empty);
                Result<T> result2 = MyJson.Deserialize<Result<T>>(empty);
                bool flag3 = result2 != null && result2.resultCode == 0L;
                if (flag3)
                {
                    // T is parsed from the same full reply text, so its fields are read from the
                    // top level of the JSON next to resultCode, not from a nested object.
                    result2.body = MyJson.Deserialize<T>(empty);
                }
                // A null envelope becomes a DataIsEmpty result. A non-zero resultCode is returned
                // as parsed, without the second parse into T.
                result = (result2 ?? new Result<T>(Prilarix.Login.V3.Fail.DataIsEmpty.Code, Prilarix.Login.V3.Fail.DataIsEmpty.Message));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostApiResult<T>(AuthQh360 auth, string url, UrlQuerys querys) where T : class, new()
        {
            // querys must not be null because its ToQueryString output, after a prefix string,
            // becomes the UTF-8 request body.
            bool flag = auth == null || string.IsNullOrEmpty(url) || querys == null;
            Result<T> result;
            if (flag)
            {
                result = new Result<T>(Prilarix.Login.V3.Fail.SystemFail.Code, Prilarix.Login.V3.Fail.SystemFail.Message);
            }
            else
            {
                byte[] bytes = Encoding.UTF8.GetBytes(Strings.StringLookup.GuXYJhDvbs(14758) + querys.ToQueryString());
                string empty = string.Empty;
                MyRequest.Post(url, Encoding.UTF8, bytes, delegate (WebRequest web)
                {
                    web.ContentType = Strings.StringLookup.GuXYJhDvbs(25386);
                    web.Headers.Add(Strings.StringLookup.GuXYJhDvbs(25484), Config.Default.Key);
                    web.Headers.Add(Strings.StringLookup.GuXYJhDvbs(25500), auth.AccessToken);
                }, out empty);
                Result<T> result2 = MyJson.Deserialize<Result<T>>(empty);
                // The lifted comparison is false when result2 is null, so the body parse is
                // skipped and the null falls through to the DataIsEmpty result below.
                bool flag2 = ((result2 != null) ? new long?(result2.resultCode) : null) == 0L;
                if (flag2)
                {
                    result2.body = MyJson.Deserialize<T>(empty);
                }
                result = (result2 ?? new Result<T>(Prilarix.Login.V3.Fail.DataIsEmpty.Code, Prilarix.Login.V3.Fail.DataIsEmpty.Message));
            }
            return result;
        }
    }
}

/*
 * Sends JSON requests over HTTP and reads each reply as a Result<T> envelope. Get adds the query
 * to the URL, and Post turns the payload into a UTF-8 JSON body. Both set the content type and a
 * fixed header in a callback that MyRequest runs on the WebRequest. They add a token header only
 * when a token is given. A reply that does not deserialize comes back as a DataIsEmpty result
 * rather than null.
 */
using Prilarix.Login.V3.Common;
using static Prilarix.Login.V3.Fail;
using Prilarix.Login.V3.Weibo.Api;
using System.Net;
using System.Text;

namespace WeiboHttpHelpers
{
    class ApiRequests
    {

        internal static Result<T> Get<T>(string accesstoken, string url, string query) where T : class, new()
        {
            // An empty URL fails before any request is sent, with the SystemFail code; Post
            // reports DataIsEmpty for the same case.
            if (string.IsNullOrEmpty(url))
                return new Result<T> { code = SystemFail.Code, message = SystemFail.Message };
            // A null or empty query leaves the URL as given; otherwise the two are joined with a
            // looked-up separator.
            if (!string.IsNullOrEmpty(query))
                url = url + Strings.StringLookup.GuXYJhDvbs(1852) + query;
            string jd = string.Empty;
            MyRequest.Get(url, Encoding.UTF8, delegate (WebRequest web)
            {
                web.ContentType = Strings.StringLookup.GuXYJhDvbs(15020);
                web.Headers.Set(Strings.StringLookup.GuXYJhDvbs(23774), Strings.StringLookup.GuXYJhDvbs(23790));
                if (!string.IsNullOrEmpty(accesstoken))
                {
                    // The value is a fixed looked-up prefix followed by the raw token.
                    web.Headers.Set(Strings.StringLookup.GuXYJhDvbs(23872), Strings.StringLookup.GuXYJhDvbs(23902) + accesstoken);
                }
            }, out jd);

            Result<T> result = Prilarix.Common.MyJson.Deserialize<Result<T>>(jd);
            // Callers always get a non-null result, so they can check code without a null test.
            if (result == null)
            {
                result = new Result<T>();
                result.code = DataIsEmpty.Code;
                result.message = DataIsEmpty.Message;
            }
            return result;
        }

        internal static Result<T> Post<T>(string accesstoken, string url, object data) where T : class, new()
        {
            if (string.IsNullOrEmpty(url) || data == null)
                return new Result<T> { code = DataIsEmpty.Code, message = DataIsEmpty.Message };
            // Null members are left out of the JSON body.
            string json = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(data, "");
            byte[] sbuff = Encoding.UTF8.GetBytes(json);
            string res = string.Empty;
            MyRequest.Post(url, Encoding.UTF8, sbuff, delegate (WebRequest web)
            {
                web.ContentType = Strings.StringLookup.GuXYJhDvbs(16962);
                web.Headers.Set(Strings.StringLookup.GuXYJhDvbs(23774), Strings.StringLookup.GuXYJhDvbs(23790));
                if (!string.IsNullOrEmpty(accesstoken))
                {
                    web.Headers.Set(Strings.StringLookup.GuXYJhDvbs(23872), Strings.StringLookup.GuXYJhDvbs(23902) + accesstoken);
                }
            }, out res);

            Result<T> result = Prilarix.Common.MyJson.Deserialize<Result<T>>(res);
            if (result == null)
            {
                result = new Result<T>();
                result.code = DataIsEmpty.Code;
                result.message = DataIsEmpty.Message;
            }
            return result;
        }

    }
}

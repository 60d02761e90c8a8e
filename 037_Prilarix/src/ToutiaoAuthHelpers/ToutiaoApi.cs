/*
 * Sends authenticated GET and POST calls to a Toutiao endpoint and turns the JSON reply into a
 * Result<T>. Each call creates a small state object holding the auth, and MyRequest invokes that
 * object's configure method to set the content type and put the access token in a header. Missing
 * input or a reply that deserializes to null comes back as a failure Result rather than null.
 */
namespace ToutiaoAuthHelpers
{
    using System;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Text;
    using Prilarix.Login.V3.Common;
    using static Prilarix.Login.V3.Fail;
    using Prilarix.Login.V3.Toutiao.Api;
    using Prilarix.Common;

    internal class ToutiaoApi
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> GetResult<T>(AuthToutiao auth, string url, string query) where T: class, new()
        {
            GetRequestState<T> state = new GetRequestState<T>();
            state.authToutiao = auth;
            // A null auth or empty url returns SystemFail before any request is sent, so the
            // header callback never sees a null auth.
            if ((state.authToutiao == null) || string.IsNullOrEmpty(url))
            {
                return new Result<T> { code = SystemFail.Code, message = SystemFail.Message };
            }
            if (!string.IsNullOrEmpty(query))
            {
                // The query is joined to the url with a looked-up separator; a null or empty query
                // leaves the url unchanged.
                url = url + Strings.StringLookup.Get(1852) + query;
            }
            string response = string.Empty;
            MyRequest.Get(url, Encoding.UTF8, new Action<WebRequest>(state.ConfigureGetRequest), out response);
            Result<T> result = MyJson.Deserialize<Result<T>>(response);
            // When deserialization yields null, the caller gets DataIsEmpty instead of null.
            if (result == null)
            {
                result = new Result<T>();
                result.code = DataIsEmpty.Code;
                result.message = DataIsEmpty.Message;
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostResult<T>(AuthToutiao auth, string url, object data) where T: class, new()
        {
            PostRequestState<T> state = new PostRequestState<T>();
            state.authToutiao = auth;
            // Unlike GetResult, missing input here reports DataIsEmpty, and a null data object
            // also counts as missing.
            if (((state.authToutiao == null) || string.IsNullOrEmpty(url)) || (data == null))
            {
                return new Result<T> { code = DataIsEmpty.Code, message = DataIsEmpty.Message };
            }
            // Null members are left out of the JSON, which is then sent as the UTF-8 request body.
            string json = MyJson.SerializeObjectIgnoreNull(data, "");
            byte[] body = Encoding.UTF8.GetBytes(json);
            string response = string.Empty;
            MyRequest.Post(url, Encoding.UTF8, body, new Action<WebRequest>(state.ConfigurePostRequest), out response);
            Result<T> result = MyJson.Deserialize<Result<T>>(response);
            if (result == null)
            {
                result = new Result<T>();
                result.code = DataIsEmpty.Code;
                result.message = DataIsEmpty.Message;
            }
            return result;
        }

        /// <summary>
        /// Carries the auth into the request callback, which reads its AccessToken.
        /// </summary>
        private sealed class GetRequestState<T> where T: class, new()
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ConfigureGetRequest(WebRequest web)
            {
                web.ContentType = Strings.StringLookup.Get(15020);
                web.Headers.Set(Strings.StringLookup.Get(15056), authToutiao.AccessToken);
            }
            public AuthToutiao authToutiao;
        }

        private sealed class PostRequestState<T> where T: class, new()
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ConfigurePostRequest(WebRequest web)
            {
                web.ContentType = Strings.StringLookup.Get(16962);
                // Headers.Set replaces any value already present for this header.
                web.Headers.Set(Strings.StringLookup.Get(15056), authToutiao.AccessToken);
            }
            public AuthToutiao authToutiao;
        }
    }
}

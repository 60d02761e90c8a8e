/*
 * Sends requests to a server API and turns the replies into Result objects. Each public verb
 * method calls a private Try helper that sends through MyHttp, then passes the raw reply to
 * ParseResult. Request bodies are serialized to JSON with null members skipped and encrypted with
 * MyEncryptor.ServerApi. Replies are decrypted with the same encryptor before they are
 * deserialized. Every helper passes getPublicConfig, which reads EllanixConfig, to set up the
 * request.
 */
using Prilarix.Common;
using Prilarix.Common.Encryptor;
using System.Net;

namespace QuaveNor.Ellanix.V4
{
    internal class HttpOper
    {

        /// <summary>
        /// A failed send or an empty reply gives SystemFailure without any parsing. Otherwise the
        /// decrypted envelope sets the status, as described in ParseResult&lt;T&gt;. Post, Patch
        /// and Put all follow this pattern.
        /// </summary>
        internal static Result<T> Post<T>(string url, object postData) where T : class, new()
        {
            if (!TryPost(url, postData, out var response) || string.IsNullOrEmpty(response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };
            }
            return ParseResult<T>(response);
        }

        internal static Result Post(string url, object postData)
        {
            if (!TryPost(url, postData, out var response) || string.IsNullOrEmpty(response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };
            }
            return ParseResult(response);
        }

        private static bool TryPost(string url, object postData, out string response)
        {
            // A null body is sent as a fixed marker string instead of JSON. Either way the payload
            // is encrypted before it is sent.
            string SerializeBody(object body)
            {
                return MyEncryptor.ServerApi.MyEncryption(body != null ? MyJson.SerializeObjectIgnoreNull(body, "") : "EMPTY_BODY");
            }
            return new MyHttp().Post(url, SerializeBody(postData), getPublicConfig, out response);
        }

        internal static Result<T> Patch<T>(string url, object patchBody) where T : class, new()
        {
            if (!TryPatch(url, patchBody, out var response) || string.IsNullOrEmpty(response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };
            }
            return ParseResult<T>(response);
        }

        /// <summary>
        /// patchBody defaults to null, and TryPatch replaces null with the marker body.
        /// </summary>
        internal static Result Patch(string url, object patchBody = null)
        {
            if (!TryPatch(url, patchBody, out var response) || string.IsNullOrEmpty(response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };
            }
            return ParseResult(response);
        }

        private static bool TryPatch(string url, object patchBody, out string response)
        {
            string SerializeBody(object body)
            {
                return MyEncryptor.ServerApi.MyEncryption(body != null ? MyJson.SerializeObjectIgnoreNull(body, "") : "EMPTY_BODY");
            }
            return new MyHttp().Patch(url, SerializeBody(patchBody), getPublicConfig, out response);
        }

        internal static Result<T> Put<T>(string url, object putBody) where T : class, new()
        {
            if (!TryPut(url, putBody, out var response) || string.IsNullOrEmpty(response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };
            }
            return ParseResult<T>(response);
        }

        internal static Result Put(string url, object putBody)
        {
            if (!TryPut(url, putBody, out var response) || string.IsNullOrEmpty(response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };
            }
            return ParseResult(response);
        }

        private static bool TryPut(string url, object putBody, out string response)
        {
            string SerializeBody(object body)
            {
                return MyEncryptor.ServerApi.MyEncryption(body != null ? MyJson.SerializeObjectIgnoreNull(body, "") : "EMPTY_BODY");
            }
            return new MyHttp().Put(url, SerializeBody(putBody), getPublicConfig, out response);
        }

        internal static Result<T> Get<T>(string url, object querysTb = null) where T : class, new()
        {
            // Only the outcome of the send is checked here. Unlike Post, an empty reply is still
            // passed to ParseResult<T>.
            if (!TryGet(url, querysTb, out var response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };
            }
            return ParseResult<T>(response);
        }

        internal static Result Get(string url, object querysTb = null)
        {
            if (!TryGet(url, querysTb, out var response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };
            }
            return ParseResult(response);
        }

        private static bool TryGet(string url, object querysTb, out string response)
        {
            MyHttp myHttp = new();
            // MyHttp.UrlQuerys builds the query string from the object, and it is appended
            // directly to url. A GET sends no body, so nothing here is encrypted.
            var queryStr = myHttp.UrlQuerys(querysTb, "QUERY_ENCODING");
            return myHttp.Get($"{url}{queryStr}", getPublicConfig, out response);
        }

        internal static Result<T> Delete<T>(string url, object deleteBody = null) where T : class, new()
        {
            // As with Get, only a failed send gives SystemFailure at this point.
            if (!TryDelete(url, deleteBody, out var response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };
            }
            return ParseResult<T>(response);
        }

        internal static Result Delete(string url, object deleteBody = null)
        {
            if (!TryDelete(url, deleteBody, out var response))
            {
                return new()
                {
                    Status = ResutStatus.SystemFailure
                };

            }
            return ParseResult(response);
        }

        private static bool TryDelete(string url, object deleteBody, out string response)
        {
            string SerializeBody(object body)
            {
                // DELETE carries a body too and uses the same null-marker and encryption rules as
                // the other verbs that send a body.
                return MyEncryptor.ServerApi.MyEncryption(body != null ? MyJson.SerializeObjectIgnoreNull(body, "") : "EMPTY_BODY");
            }

            return new MyHttp().Delete(url, SerializeBody(deleteBody), getPublicConfig, out response);
        }

        /// <summary>
        /// Decrypts the reply and deserializes it. A reply that cannot be deserialized gives
        /// SystemFailure. Example: a decrypted Header.Code of 3 keeps its Header for the caller but
        /// sets Status to Failure and Data to null. A Code of 0 keeps Status and Data exactly as
        /// they were deserialized.
        /// </summary>
        private static Result ParseResult(string json)
        {
            Result ret = MyJson.Deserialize<Result>(MyEncryptor.ServerApi.MyDecryption(json));
            if (ret == null)
            {
                return new() { Status = ResutStatus.SystemFailure };
            }
            // A missing Header counts as a failure, the same as a non-zero code.
            if (ret.Header == null || ret.Header.Code != 0)
            {
                ret.Status = ResutStatus.Failure;
                ret.Data = null;
            }
            return ret;
        }

        private static Result<T> ParseResult<T>(string json) where T : class, new()
        {
            // Same steps as the non-generic ParseResult, with Data typed as T.
            Result<T> ret = MyJson.Deserialize<Result<T>>(MyEncryptor.ServerApi.MyDecryption(json));
            if (ret == null)
            {
                // Unlike the non-generic version, this also sets Header.Code to -1. Callers that
                // read the code then see a non-zero value instead of a null Header.
                return new() { Status = ResutStatus.SystemFailure, Header = new() { Code = -1 } };
            }
            if (ret.Header == null || ret.Header.Code != 0)
            {
                ret.Status = ResutStatus.Failure;
                ret.Data = null;
            }
            return ret;
        }

        /// <summary>
        /// Passed to MyHttp as a callback that sets up each outgoing request before it is sent.
        /// </summary>
        private static void getPublicConfig(WebRequest web)
        {
            // The proxy is replaced only when one is configured. Otherwise the request keeps its
            // default proxy.
            if (EllanixConfig.WebProxy != null)
            {
                web.Proxy = EllanixConfig.WebProxy;
            }
            web.ContentType = "CONTENT_TYPE";
            web.Headers.Set("ServiceKey", "YOUR_SERVICE_KEY");
            web.Headers.Set("SdkVersion", "4.47.1124.1138");
            // The CurrentSdkId header is added only when an id is set, and its value is the id
            // with a fixed prefix.
            if (!string.IsNullOrEmpty(EllanixConfig.GetCurrentSdkId()))
            {
                web.Headers.Set("CurrentSdkId", "WEBAPI" + EllanixConfig.GetCurrentSdkId());
            }
        }
    }
}

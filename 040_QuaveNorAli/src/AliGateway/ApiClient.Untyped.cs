/*
 * Sends untyped authenticated posts and file downloads, and defines the PostData/PostHeader
 * envelope used by these requests and by the JSON post methods. PostUntyped and DownloadFile
 * resolve an AuthVelsalix via TryAuthHuichuan. Their Core methods then build the envelope,
 * serialize it to UTF-8 JSON and make the MyRequest call under requestSemaphores, keyed by the
 * account id. PostUntypedCore returns the raw reply text as Body without parsing it, and
 * DownloadFileCore returns the ProgressState reported by MyRequest.PostDown. PostHeader decides
 * whether the user's own credentials or the OpenApi client credentials are sent.
 */
using QuaveNor;
using QuaveNor.Ali;
using System.Text;
using MyRequest = Prilarix.Login.V3.Common.MyRequest;
using Prilarix.Common;

namespace AliGateway
{
    partial class ApiClient
    {
        /// <summary>
        /// 普通请求
        /// </summary>
        internal static QuaveNor.Ali.Result<object> PostUntyped(QuaveNor.Auth auth, string url, object data)
        {
            AuthVelsalix id = null;
            if (auth.TryAuthHuichuan(out id))
            {
                return PostUntypedCore(id, url, data);
            }
            else
            {
                return QuaveNor.Ali.Config.AuthTokenFail<object>();
            }
        }

        /// <summary>
        /// 普通请求
        /// </summary>
        internal static QuaveNor.Ali.Result<object> PostUntypedCore(QuaveNor.AuthVelsalix auth, string url, object data)
        {
            if (auth == null || string.IsNullOrEmpty(url) || data == null)
            {
                return new QuaveNor.Ali.Result<object>(Prilarix.Login.V3.Fail.SystemFail.Code, Prilarix.Login.V3.Fail.SystemFail.Message);
            }
            var rPostData = Encoding.UTF8.GetBytes(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(new PostData(auth, data), ""));
            var content = string.Empty;
            // Unlike the typed posts, this uses plain MyRequest.Post without gzip and passes
            // Encoding.Default as the request encoding.
            requestSemaphores.WaitOne(auth.AccountId, () => { MyRequest.Post(url, Encoding.Default, rPostData, web => { web.ContentType = "application/x-www-form-urlencoded;charset=utf-8"; }, out content); });
            // The reply is not deserialized: any non-empty text is returned as Body in a new
            // Result<object>, while empty text becomes DataIsEmpty.
            return string.IsNullOrEmpty(content) ? new QuaveNor.Ali.Result<object>(Prilarix.Login.V3.Fail.DataIsEmpty.Code, Prilarix.Login.V3.Fail.DataIsEmpty.Message) : new Result<object>() { Body = content };
        }

        /// <summary>
        /// 文件下载
        /// </summary>
        internal static Prilarix.Common.ProgressState DownloadFile(Prilarix.Common.Progress task, QuaveNor.Auth auth, string url, object postData, string saveFile)
        {
            AuthVelsalix id = null;
            if (auth.TryAuthHuichuan(out id))
            {
                return DownloadFileCore(task, id, url, postData, saveFile);
            }
            else
            {
                // A failed authorization is reported as CompleteFail, the same state used for bad
                // arguments and for a request callback that never assigns a status.
                return ProgressState.CompleteFail;
            }
        }

        /// <summary>
        /// 文件下载
        /// </summary>
        internal static Prilarix.Common.ProgressState DownloadFileCore(Prilarix.Common.Progress task, QuaveNor.AuthVelsalix auth, string url, object postData, string saveFile)
        {
            // postData is not checked, so a null body is allowed and is serialized as the
            // envelope's body.
            if (auth == null || string.IsNullOrEmpty(url))
            {
                return ProgressState.CompleteFail;
            }

            // The source is cleared here, as in PostJsonGzipCore.
            var rPostData = Encoding.UTF8.GetBytes(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(new PostData(auth, postData) { header = { source = null } }, ""));

            // Starts as CompleteFail so that this outcome is returned if the callback under the
            // semaphore does not assign status.
            var status = ProgressState.CompleteFail;
            requestSemaphores.WaitOne(auth.AccountId, () =>
            {
                // PostDown receives the progress task and the save path, and the state it returns
                // is what the caller gets.
                status = MyRequest.PostDown(task, url, Encoding.Default, rPostData, web => { web.ContentType = "application/x-www-form-urlencoded;charset=utf-8"; }, saveFile);
            });
            return status;
        }

        /// <summary>
        /// Envelope serialized as the request body: a header holding credential and routing fields,
        /// plus the caller's body object.
        /// </summary>
        [System.Serializable]
        private class PostData
        {
            /// <summary>
            /// Builds an envelope with no body.
            /// </summary>
            public PostData(AuthVelsalix header)
            {
                this.header = new PostHeader(header);
                body = null;
            }

            public PostData(AuthVelsalix header, object data)
            {
                this.header = new PostHeader(header);
                body = data;
            }

            /// <summary>
            /// The private setter means only the constructors replace the header, but its fields
            /// can still be changed through the instance, as the { header = { source = null } }
            /// initializers do.
            /// </summary>
            public PostHeader header { get; private set; }

            public object body { get; set; }
        }

        [System.Serializable]
        private class PostHeader
        {
            /// <summary>
            /// header must be non-null; each Core method checks this before constructing PostData.
            /// </summary>
            internal PostHeader(QuaveNor.AuthVelsalix header)
            {
                // A positive ParId switches to proxy mode: the OpenApi client id and secret
                // replace the user's credentials, token and target still come from the user's
                // header, and source is fixed to "proxy".
                if (header.ParId > 0)
                {
                    // The OpenApi client entry must exist in configuration, since its Id and
                    // Secret are read directly.
                    var client = QuaveNor.Ali.Config.GetClientInfo("OpenApi");
                    username = client.Id.ToString();
                    password = client.Secret;
                    token = header.Token;
                    target = header.Target;
                    source = "proxy";
                }
                else
                {
                    username = header.UserName;
                    password = header.Password;
                    token = header.Token;
                    // Empty Target and Source become null here but not in the proxy branch: a
                    // Target of "" becomes null when ParId is 0, but stays "" when ParId is 5.
                    target = string.IsNullOrEmpty(header.Target) ? null : header.Target;
                    source = string.IsNullOrEmpty(header.Source) ? null : header.Source;
                }
            }

            public string username { get; set; }

            public string password { get; set; }

            public string token { get; set; }

            public string target { get; set; }

            public string source { get; set; }
        }
    }
}

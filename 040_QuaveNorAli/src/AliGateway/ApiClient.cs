/*
 * Uploads a multipart file payload for an account and deserialises the reply into Result<T>; it
 * also creates the semaphore set used by every request method in ApiClient. As in the other parts,
 * the entry methods call TryAuthHuichuan and forward to a Core method. The Core method serialises
 * a PostHeader to JSON and stores it as the "header" field of the HttpUpload. It then calls
 * MyRequest.PostGzip with no body bytes, and WriteMultipartRequest, passed as the request
 * callback, sets the headers and streams the upload's chunks itself.
 */
using System.IO;
using System.Net;
using QuaveNor;
using QuaveNor.Ali;
using System.Text;
using MyRequest = Prilarix.Login.V3.Common.MyRequest;
using Prilarix.Common;
using QuaveNor.Velsalix.Common;

namespace AliGateway
{
    partial class ApiClient
    {
        /// <summary>
        /// Shared by all parts of ApiClient; each Core method runs its HTTP call inside WaitOne
        /// with the account id.
        /// </summary>
        private static readonly MySemaphores requestSemaphores;

        static ApiClient()
        {
            // Created once in the static constructor, before any request method can use it.
            requestSemaphores = new MySemaphores(1, 1, 1200);
        }

        /// <summary>
        /// 由于任务上传，只允许串行上传
        /// </summary>
        internal static QuaveNor.Ali.Result<T> UploadFileSourceless<T>(QuaveNor.Auth auth, string url, QuaveNor.HttpUpload postData) where T : class, new()
        {
            AuthVelsalix id = null;
            if (auth.TryAuthHuichuan(out id))
            {
                return UploadFileSourcelessCore<T>(id, url, postData);
            }
            else
            {
                return QuaveNor.Ali.Config.AuthTokenFail<T>();
            }
        }

        /// <summary>
        /// 由于任务上传，只允许串行上传
        /// </summary>
        internal static QuaveNor.Ali.Result<T> UploadFile<T>(QuaveNor.Auth auth, string url, QuaveNor.HttpUpload postData) where T : class, new()
        {
            AuthVelsalix id = null;
            if (auth.TryAuthHuichuan(out id))
            {
                return UploadFileCore<T>(id, url, postData);
            }
            else
            {
                return QuaveNor.Ali.Config.AuthTokenFail<T>();
            }
        }

        /// <summary>
        /// 由于任务上传，只允许串行上传
        /// </summary>
        internal static QuaveNor.Ali.Result<T> UploadFileSourcelessCore<T>(QuaveNor.AuthVelsalix auth, string url, QuaveNor.HttpUpload postData) where T : class, new()
        {
            if (auth == null || string.IsNullOrEmpty(url) || postData == null)
            {
                return new QuaveNor.Ali.Result<T>(Prilarix.Login.V3.Fail.SystemFail.Code, Prilarix.Login.V3.Fail.SystemFail.Message);
            }
            // This changes the AuthVelsalix passed in, so the caller sees Source as null
            // afterwards; for ParId > 0, PostHeader still sets source to "proxy".
            auth.Source = null;
            // The header is sent as a form field value of the upload rather than inside a JSON
            // body.
            postData.SetFieldValue("header", Prilarix.Common.MyJson.SerializeObjectIgnoreNull(new PostHeader(auth), ""));
            var content = string.Empty;
            // The body argument is null because the callback writes the body; content stays empty
            // if the request does not set it, and a null from Deserialize becomes DataIsEmpty.
            requestSemaphores.WaitOne(auth.AccountId, () => { MyRequest.PostGzip(url, Encoding.UTF8, null, web => WriteMultipartRequest(web, postData), out content); });
            return Prilarix.Common.MyJson.Deserialize<QuaveNor.Ali.Result<T>>(content) ??
                   new QuaveNor.Ali.Result<T>(Prilarix.Login.V3.Fail.DataIsEmpty.Code, Prilarix.Login.V3.Fail.DataIsEmpty.Message);
        }

        /// <summary>
        /// 由于任务上传，只允许串行上传
        /// </summary>
        internal static QuaveNor.Ali.Result<T> UploadFileCore<T>(QuaveNor.AuthVelsalix auth, string url, QuaveNor.HttpUpload postData) where T : class, new()
        {
            if (auth == null || string.IsNullOrEmpty(url) || postData == null)
            {
                return new QuaveNor.Ali.Result<T>(Prilarix.Login.V3.Fail.SystemFail.Code, Prilarix.Login.V3.Fail.SystemFail.Message);
            }
            // Unlike the sourceless variant, auth.Source is left untouched, so PostHeader copies
            // it when it is non-empty.
            postData.SetFieldValue("header", Prilarix.Common.MyJson.SerializeObjectIgnoreNull(new PostHeader(auth), ""));
            var content = string.Empty;
            requestSemaphores.WaitOne(auth.AccountId, () => { MyRequest.PostGzip(url, Encoding.UTF8, null, web => WriteMultipartRequest(web, postData), out content); });
            return Prilarix.Common.MyJson.Deserialize<QuaveNor.Ali.Result<T>>(content) ??
                   new QuaveNor.Ali.Result<T>(Prilarix.Login.V3.Fail.DataIsEmpty.Code, Prilarix.Login.V3.Fail.DataIsEmpty.Message);
        }

        /// <summary>
        /// Turns the request into a multipart upload: the content type ends with the upload's
        /// boundary, and each call sets a fresh MyGuid as a header value. The timeout is 1800000
        /// ms, that is 30 minutes.
        /// </summary>
        private static void WriteMultipartRequest(WebRequest web, QuaveNor.HttpUpload postData)
        {
            web.ContentType = Endpoints.StringTable.F60bu0H43s(4018) + postData.Boundary;
            web.Method = Endpoints.StringTable.F60bu0H43s(4082);
            web.Headers.Set(Endpoints.StringTable.F60bu0H43s(3972), Endpoints.StringTable.F60bu0H43s(4006));
            web.Headers.Set(Endpoints.StringTable.F60bu0H43s(4094), MyGuid.NewGuid());
            web.Timeout = 1800000;
            // ContentLength is set before GetRequestStream, and the chunks from Content() have to
            // add up to exactly this length.
            web.ContentLength = postData.ContentLength;
            // Disposing the stream closes the body so that the request can be completed.
            using (Stream stream = web.GetRequestStream())
            {
                foreach (var chunk in postData.Content())
                {
                    stream.Write(chunk, 0, chunk.Length);
                }
            }
        }
    }
}

/*
 * Sends authenticated JSON and multipart HTTP POST requests and turns the replies into Result<T>
 * values or downloaded files. Each entry point that takes an Auth first converts it with
 * TryAuthBelnoDex into an AuthVelsalix, and returns an auth-token failure if that conversion
 * fails. The inner method checks its arguments and wraps the payload in PostData (header plus
 * body), or adds a serialized PostHeader as the X-AUTH form field. It then runs the request inside
 * _ms3.WaitOne, keyed by the account id. Replies are deserialized into Result<T>, and a
 * DataIsEmpty result stands in when nothing usable comes back.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using App.Bootstrap;
using Prilarix.Common;
using QuaveNor;

namespace App.Api
{
    using QuaveNor.BelnoDex;
    using Auth = QuaveNor.Auth;
    using MySemaphores = QuaveNor.Velsalix.Common.MySemaphores;
    using Fail = Prilarix.Login.V3.Fail;
    using MyRequest = Prilarix.Login.V3.Common.MyRequest;
    using File = System.IO.File;

    internal class ApiClient
    {
        /// <summary>
        /// Shared by every request method in this class. Each call hands its work to WaitOne
        /// together with the account id, so all outgoing requests are routed through this one
        /// instance.
        /// </summary>
        static readonly MySemaphores _ms3 = new MySemaphores(15, 15, 1000);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostWithAuthGzip<T>(Auth o, string s, object a) where T : class, new()
        {
            // Routes to PostGzipResultAlt. PostWithAuth below does the same conversion but routes
            // to PostGzipResult.
            if (o.TryAuthBelnoDex(out AuthVelsalix o2))
                return PostGzipResultAlt<T>(o2, s, a);
            return Config.AuthTokenFail<T>();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostWithAuth<T>(Auth o, string s, object a) where T : class, new()
        {
            if (o.TryAuthBelnoDex(out AuthVelsalix o2))
                return PostGzipResult<T>(o2, s, a);
            return Config.AuthTokenFail<T>();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostGzipResult<T>(AuthVelsalix o, string url, object data)
            where T : class, new()
        {
            // A missing auth, an empty url or null data is rejected before anything is sent, using
            // the SystemFail code and message.
            if (o == null || string.IsNullOrEmpty(url) || data == null)
                return new Result<T>(Fail.SystemFail.Code, Fail.SystemFail.Message);

            // The JSON sent has the shape {header, body}: the PostHeader built from the auth, plus
            // the caller's data as body, encoded as UTF-8 bytes.
            string postStr = MyJson.SerializeObjectIgnoreNull(new PostData(o, data));
            var rPostData = Encoding.UTF8.GetBytes(postStr);
            // Starts empty and is filled through the out parameter of PostGzip inside the lambda.
            // It is read only after WaitOne returns.
            string content = string.Empty;
            _ms3.WaitOne(o.AccountId, () =>
            {
                MyRequest.PostGzip(url, Encoding.UTF8, rPostData, web =>
                {
                    web.ContentType = "application/json";
                    // Sends the current language tag so the server can localize its reply.
                    web.Headers.Set("Accept-Language", MyLanguage.Property.Tag);
                }, out content);
            });

            // A reply that deserializes to null is turned into a DataIsEmpty failure, so this
            // method never returns a null Result.
            var res = MyJson.Deserialize<Result<T>>(content);

            return res ?? new Result<T>(Fail.DataIsEmpty.Code, Fail.DataIsEmpty.Message);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostGzipResultAlt<T>(AuthVelsalix o, string url, object data)
            where T : class, new()
        {
            if (o == null || string.IsNullOrEmpty(url) || data == null)
                return new Result<T>(Fail.SystemFail.Code, Fail.SystemFail.Message);

            // Builds and sends the same request as PostGzipResult and handles the reply the same
            // way. Only the lambda passed to WaitOne is written as a single expression.
            string postStr = MyJson.SerializeObjectIgnoreNull(new PostData(o, data));
            var rPostData = Encoding.UTF8.GetBytes(postStr);
            string content = string.Empty;

            _ms3.WaitOne(o.AccountId, () =>
                MyRequest.PostGzip(
                url,
                Encoding.UTF8,
                rPostData, web =>
                {
                    web.ContentType = "application/json";
                    web.Headers.Set("Accept-Language", MyLanguage.Property.Tag);
                }, out content));

            var res = MyJson.Deserialize<Result<T>>(content);

            return res ?? new Result<T>(Fail.DataIsEmpty.Code, Fail.DataIsEmpty.Message);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<object> PostRawWithAuth(Auth o, string s, object a)
        {
            // Routes to PostRaw, which returns the reply text without deserializing it.
            if (o.TryAuthBelnoDex(out AuthVelsalix o2))
                return PostRaw(o2, s, a);
            return Config.AuthTokenFail<object>();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<object> PostRaw(AuthVelsalix o, string url, object data)
        {
            if (o == null || string.IsNullOrEmpty(url) || data == null)
                return new Result<object>(Fail.SystemFail.Code, Fail.SystemFail.Message);

            string postStr = MyJson.SerializeObjectIgnoreNull(new PostData(o, data));
            var rPostData = Encoding.UTF8.GetBytes(postStr);
            string content = string.Empty;
            // Unlike the gzip variants, this uses MyRequest.Post with Encoding.Default and sends
            // no Accept-Language header.
            _ms3.WaitOne(o.AccountId, () =>
                MyRequest.Post(
                url,
                Encoding.Default,
                rPostData, web => { web.ContentType = "application/json"; }, out content));

            // The reply is not parsed. Any non-empty text is returned unchanged in body, while an
            // empty reply becomes DataIsEmpty.
            if (string.IsNullOrEmpty(content))
                return new Result<object>(Fail.DataIsEmpty.Code, Fail.DataIsEmpty.Message); ;

            return new Result<object> { body = content };
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ProgressState DownloadFileWithAuth(Progress task, Auth o, string s, object a, string ss, bool tryZip = false)
        {
            // A failed authentication is reported only as ProgressState.Fail, with no error
            // detail.
            if (o.TryAuthBelnoDex(out AuthVelsalix o2))
                return DownloadFile(task, o2, s, a, ss, tryZip);
            return ProgressState.Fail;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ProgressState DownloadFile(Progress task, AuthVelsalix o, string url, object data, string saveFile, bool tryZip = false)
        {
            // Unlike the other methods, data is not checked here. A null data produces a PostData
            // whose body is null.
            if (o == null || string.IsNullOrEmpty(url))
                return ProgressState.Fail;

            string postStr = MyJson.SerializeObjectIgnoreNull(new PostData(o, data));
            var rPostData = Encoding.UTF8.GetBytes(postStr);
            // Stays Fail unless the PostDown call inside WaitOne assigns its result. isZip is
            // likewise set only by the response callback.
            var status = ProgressState.Fail;
            bool isZip = false;

            _ms3.WaitOne(o.AccountId, () =>
                status = MyRequest.PostDown(
                    task,
                    url,
                    Encoding.Default,
                    rPostData, web => { web.ContentType = "application/json"; },
                    saveFile, (res =>
                    {
                        // A missing Content-Type header counts as not zip. For example,
                        // application/zip sets true, while text/plain sets false.
                        isZip = res.Headers["Content-Type"]?.Contains("application/zip") ?? false;
                    })
                )
            );

            // Extraction happens only when the caller asked for it and the server labelled the
            // reply as zip. Otherwise the downloaded file stays at saveFile exactly as received.
            if (tryZip && isZip)
                try
                {
                    // The archive is unpacked into the folder containing saveFile and then
                    // deleted. This frees the saveFile path for the File.Copy below, which does
                    // not overwrite an existing target.
                    var path = Path.GetDirectoryName(saveFile);
                    ZipHelper.UnZipFile(saveFile, path);
                    FileManager.DeleteFile(saveFile);

                    var files = Directory.GetFiles(path);

                    // Takes the first path Directory.GetFiles returns for that folder, copies it
                    // to saveFile and then deletes it. If the folder is empty, temp is null and
                    // File.Exists returns false, so the copy is skipped.
                    var temp = files?.FirstOrDefault(); ;
                    if (File.Exists(temp))
                    {
                        File.Copy(temp, saveFile);
                    }
                    //删除缓存图片
                    FileManager.DeleteFile(temp);
                }
                catch (Exception e)
                {
                    // Any exception while unpacking or copying overrides a successful download
                    // status and is logged with the file path.
                    status = ProgressState.Fail;
                    LoggingBootstrap.GetLogger().Error("解压错误" + saveFile, e);
                }

            return status;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> UploadWithAuth<T>(Auth o, string s, HttpUpload a) 
            where T : class, new()
        {
            // Routes to UploadFormResult. UploadFormWithAuth below routes to UploadFormRaw, which
            // builds the same request.
            if (o.TryAuthBelnoDex(out AuthVelsalix o2))
                return UploadFormResult<T>(o2, s, a);
            return Config.AuthTokenFail<T>();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> UploadFormResult<T>(AuthVelsalix o, string url, HttpUpload postData)
            where T : class, new()
        {
            if (o == null || string.IsNullOrEmpty(url) || postData == null)
                return new Result<T>(Fail.SystemFail.Code, Fail.SystemFail.Message);

            // Here the auth travels as a form field rather than a JSON header. X-AUTH holds the
            // serialized PostHeader and is set on postData before the request callback reads its
            // Boundary, ContentLength and Content().
            postData.SetFieldValue("X-AUTH", MyJson.SerializeObjectIgnoreNull(new PostHeader(o)));
            string content = string.Empty;
            _ms3.WaitOne(o.AccountId, () =>
                MyRequest.PostGzip(
                url,
                Encoding.UTF8,
                null,
                web =>
                {
                    // No body bytes are passed to PostGzip. The multipart body is written inside
                    // this callback, and the boundary in the header must match the one postData
                    // uses between parts.
                    web.ContentType = "multipart/form-data; boundary=" + postData.Boundary;
                    web.Method = "POST";
                    web.Headers.Set("Accept-Language", MyLanguage.Property.Tag);   // 多语言相关问题
                    web.Headers.Set("Traceparent", MyGuid.NewGuid());   // 用户行为相关接口header中应该包含类似Traceparent的信息，此信息用于客户端提交到服务端的时候能够定位用户操作。
                    // 文件上传时间，默认是100秒作为全过程的超时时间，考虑到文件比较大（比如视频文件能达到1G）的情况就没法传了，设为半小时
                    web.Timeout = 30 * 60 * 1000;
                    // 上传大文件时，http请求的ContentLength会超出limit的限制
                    web.ContentLength = postData.ContentLength;
                    // Streams the form into the request part by part. The bytes written must add
                    // up to the ContentLength set just above, or the request fails.
                    using (Stream newStream = web.GetRequestStream())
                    {
                        foreach (var formItemBytes in postData.Content())
                        {
                            newStream.Write(formItemBytes, 0, formItemBytes.Length);
                        }
                    }
                }, out content));

            // As in PostGzipResult, a null deserialization result becomes a DataIsEmpty failure.
            var res = MyJson.Deserialize<Result<T>>(content);

            return res ?? new Result<T>(Fail.DataIsEmpty.Code, Fail.DataIsEmpty.Message);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> UploadFormWithAuth<T>(Auth o, string s, HttpUpload a)
            where T : class, new()
        {
            if (o.TryAuthBelnoDex(out AuthVelsalix o2))
                return UploadFormRaw<T>(o2, s, a);
            return Config.AuthTokenFail<T>();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> UploadFormRaw<T>(AuthVelsalix o, string url, HttpUpload postData)
            where T : class, new()
        {
            if (o == null || string.IsNullOrEmpty(url) || postData == null)
                return new Result<T>(Fail.SystemFail.Code, Fail.SystemFail.Message);

            // Builds the same request as UploadFormResult, with identical form, headers, timeout
            // and result handling.
            postData.SetFieldValue("X-AUTH", MyJson.SerializeObjectIgnoreNull(new PostHeader(o)));
            string content = string.Empty;
            _ms3.WaitOne(o.AccountId, () =>
                MyRequest.PostGzip(
                url,
                Encoding.UTF8,
                null,
                web =>
                {
                    web.ContentType = "multipart/form-data; boundary=" + postData.Boundary;
                    web.Method = "POST";
                    web.Headers.Set("Accept-Language", MyLanguage.Property.Tag);   // 多语言相关问题
                    web.Headers.Set("Traceparent", MyGuid.NewGuid());   // 用户行为相关接口header中应该包含类似Traceparent的信息，此信息用于客户端提交到服务端的时候能够定位用户操作。
                                                                        // 文件上传时间，默认是100秒作为全过程的超时时间，考虑到文件比较大（比如视频文件能达到1G）的情况就没法传了，设为半小时
                    web.Timeout = 30 * 60 * 1000;
                    // 上传大文件时，http请求的ContentLength会超出limit的限制
                    web.ContentLength = postData.ContentLength;
                    using (Stream newStream = web.GetRequestStream())
                    {
                        foreach (var formItemBytes in postData.Content())
                        {
                            newStream.Write(formItemBytes, 0, formItemBytes.Length);
                        }
                    }
                }, out content));

            var res = MyJson.Deserialize<Result<T>>(content);

            return res ?? new Result<T>(Fail.DataIsEmpty.Code, Fail.DataIsEmpty.Message);
        }


        // 数据
        [Serializable]
        private class PostData
        {
            /// <summary>
            /// Serialized as the header object of each JSON request, alongside body, which carries
            /// the caller's payload.
            /// </summary>
            public PostHeader header { get; private set; }
            public object body { get; set; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PostData(AuthVelsalix header)
            {
                // This constructor leaves body null, so only the header carries data.
                this.header = new PostHeader(header);
                body = null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PostData(AuthVelsalix header, object data)
            {
                this.header = new PostHeader(header);
                body = data;
            }
        }


        // 头
        [Serializable]
        private class PostHeader
        {
            /// <summary>
            /// The property names are used as the JSON keys of the auth header object.
            /// </summary>
            public string username { get; set; }
            public string password { get; set; }
            public string token { get; set; }
            public string target { get; set; }
            public string source { get; set; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PostHeader(AuthVelsalix header)
            {
                // AR selects where the credentials come from. Values 1 and 2 send a fixed built-in
                // username and password with the session token and the app name as source, and 2
                // also adds target. Any other value sends the account's own username, password and
                // token and leaves target and source null.
                if (header.AR == 1)
                {
                    username = "shinei";
                    password = "TalvoLioJW";
                    token = header.Token;
                    source = header.AppName;
                }
                else if (header.AR == 2)
                {
                    username = "shinei";
                    password = "TalvoLioJW";
                    token = header.Token;
                    this.target = header.Target;
                    source = header.AppName;
                }
                else
                {
                    username = header.UserName;
                    password = header.Password;
                    token = header.Token;
                }
            }
        }
    }
}

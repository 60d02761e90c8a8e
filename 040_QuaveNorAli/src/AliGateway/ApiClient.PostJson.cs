/*
 * Sends an authenticated JSON POST with gzip and parses the reply into a typed result. The two
 * entry points resolve an AuthVelsalix from the Auth through TryAuthHuichuan and hand it to
 * PostJsonGzipCore, or return the configured token-failure result. The core methods wrap header
 * and data in a PostData envelope and serialize it to UTF-8 JSON. They run MyRequest.PostGzip
 * under requestSemaphores, keyed by the account id, and deserialize the reply text as Result<T>.
 * PostJsonGzipCore blanks the header source before sending, while PostJsonCore sends it as
 * PostHeader built it.
 */
using QuaveNor;
using QuaveNor.Ali;
using System.Text;
using MyRequest = Prilarix.Login.V3.Common.MyRequest;

namespace AliGateway
{
    partial class ApiClient
    {
        /// <summary>
        /// 由于任务上传下载，设定为只允许串行
        /// </summary>
        internal static QuaveNor.Ali.Result<T> PostJsonSourceless<T>(QuaveNor.Auth auth, string url, object data) where T : class, new()
        {
            //授权
            AuthVelsalix id = null;
            // TryAuthHuichuan fills id only on success; when it returns false no request is made.
            if (auth.TryAuthHuichuan(out id))
            {
                // This calls PostJsonGzipCore, which clears the header source; PostJsonCore is the
                // variant that keeps it.
                return PostJsonGzipCore<T>(id, url, data);
            }
            else
            {
                return QuaveNor.Ali.Config.AuthTokenFail<T>();
            }
        }

        /// <summary>
        /// 由于任务上传下载，设定为只允许串行
        /// </summary>
        internal static QuaveNor.Ali.Result<T> PostJsonGzip<T>(QuaveNor.Auth auth, string url, object data) where T : class, new()
        {
            //授权
            AuthVelsalix id = null;
            if (auth.TryAuthHuichuan(out id))
            {
                return PostJsonGzipCore<T>(id, url, data);
            }
            else
            {
                return QuaveNor.Ali.Config.AuthTokenFail<T>();
            }
        }

        /// <summary>
        /// 由于任务上传下载，设定为只允许串行
        /// </summary>
        internal static QuaveNor.Ali.Result<T> PostJsonGzipCore<T>(QuaveNor.AuthVelsalix header, string url, object data) where T : class, new()
        {
            // A missing header, an empty url or null data returns SystemFail before any
            // serialization or network call.
            if (header == null || string.IsNullOrEmpty(url) || data == null)
            {
                return new QuaveNor.Ali.Result<T>(Prilarix.Login.V3.Fail.SystemFail.Code, Prilarix.Login.V3.Fail.SystemFail.Message);
            }
            // The nested initializer sets source on the PostHeader that the constructor built, so
            // no source value is sent; this also drops the "proxy" value used when ParId > 0. It
            // compiles despite header's private setter because it only reads the property.
            var rPostData = Encoding.UTF8.GetBytes(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(new PostData(header, data) { header = { source = null } }, ""));

            var content = string.Empty;
            // The request runs as a callback under requestSemaphores for this account id; the out
            // argument inside it writes content, which stays empty if the callback never runs.
            requestSemaphores.WaitOne(header.AccountId, () =>
            {
                MyRequest.PostGzip(url, Encoding.UTF8, rPostData, web =>
                {
                    web.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                    // Adds one extra request header whose name and value come from string table
                    // entries 3972 and 4006.
                    web.Headers.Set(Endpoints.StringTable.F60bu0H43s(3972), Endpoints.StringTable.F60bu0H43s(4006));
                }, out content);
            });

            // A null deserialization result is replaced by DataIsEmpty, so callers get a Result<T>
            // rather than null.
            return Prilarix.Common.MyJson.Deserialize<QuaveNor.Ali.Result<T>>(content) ??
                   new QuaveNor.Ali.Result<T>(Prilarix.Login.V3.Fail.DataIsEmpty.Code, Prilarix.Login.V3.Fail.DataIsEmpty.Message);
        }
        /// <summary>
        /// 由于任务上传下载，设定为只允许串行
        /// </summary>
        internal static QuaveNor.Ali.Result<T> PostJsonCore<T>(QuaveNor.AuthVelsalix header, string url, object data) where T : class, new()
        {
            if (header == null || string.IsNullOrEmpty(url) || data == null)
            {
                return new QuaveNor.Ali.Result<T>(Prilarix.Login.V3.Fail.SystemFail.Code, Prilarix.Login.V3.Fail.SystemFail.Message);
            }
            // Same as PostJsonGzipCore, except the header keeps the source that PostHeader chose,
            // for example "proxy" when ParId > 0.
            var rPostData = Encoding.UTF8.GetBytes(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(new PostData(header, data), ""));

            var content = string.Empty;
            requestSemaphores.WaitOne(header.AccountId, () =>
            {
                MyRequest.PostGzip(url, Encoding.UTF8, rPostData, web =>
                {
                    web.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                    web.Headers.Set(Endpoints.StringTable.F60bu0H43s(3972), Endpoints.StringTable.F60bu0H43s(4006));
                }, out content);
            });

            return Prilarix.Common.MyJson.Deserialize<QuaveNor.Ali.Result<T>>(content) ??
                   new QuaveNor.Ali.Result<T>(Prilarix.Login.V3.Fail.DataIsEmpty.Code, Prilarix.Login.V3.Fail.DataIsEmpty.Message);
        }
    }
}

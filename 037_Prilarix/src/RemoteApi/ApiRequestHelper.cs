/*
 * Builds a JSON envelope pairing a header derived from the caller's auth with an arbitrary body,
 * GZIP-posts it as UTF-8 and deserializes the reply into a typed Result. PostAndDeserialize is the
 * single entry point, and PostData and PostHeader only shape the serialized payload. Every network
 * call in the process passes through one shared static semaphore object.
 */
using System;
using Prilarix.Common;
using Prilarix.Login.V3.Common;

namespace RemoteApi
{
    class ApiRequestHelper
    {
        #region 公共方法
        /// <summary>
        /// Shared by all calls, and PostAndDeserialize hands it the account id with each request.
        /// </summary>
        static readonly MySemaphores _semaphore = new MySemaphores(1, 1, 1200);
        /**
         * GZIP压缩请求
         * */
        internal static Prilarix.Login.V3.Ali.Api.Result<T> PostAndDeserialize<T>(Prilarix.Login.V3.Ali.Api.AuthVelsalix auth, string requestUrl, object data) where T : class, new()
        {
            var url = requestUrl;
            // Missing auth, URL or body returns a SystemFail result before any serialization or
            // network call.
            if (auth == null || string.IsNullOrEmpty(url) || data == null)
            {
                return new Prilarix.Login.V3.Ali.Api.Result<T>(Prilarix.Login.V3.Fail.SystemFail.Code, Prilarix.Login.V3.Fail.SystemFail.Message);
            }
            string sJson = MyJson.SerializeObjectIgnoreNull(new PostData(auth, data), "");
            var rPostData = System.Text.Encoding.UTF8.GetBytes(sJson);
            // Stays empty unless the POST inside the semaphore callback assigns it, because the
            // lambda captures this local and writes the out value into it.
            var content = string.Empty;
            _semaphore.WaitOne(auth.AccountId, () =>
            {
                MyRequest.PostGzip(url, System.Text.Encoding.UTF8, rPostData, (web) => {
                    web.ContentType = "application/json; charset=utf-8";
                    web.Headers.Set("X-Ca-Stage", "RELEASE");
                }, out content);
            });
            // A null deserialization result becomes a DataIsEmpty failure, so callers never
            // receive null from this method.
            return MyJson.Deserialize<Prilarix.Login.V3.Ali.Api.Result<T>>(content) ?? new Prilarix.Login.V3.Ali.Api.Result<T>(Prilarix.Login.V3.Fail.DataIsEmpty.Code, Prilarix.Login.V3.Fail.DataIsEmpty.Message);
        }
        #endregion

        #region 内部类
        /**
         * POST传输结构
         * */
        [Serializable]
        class PostData
        {
            PostHeader _header;
            object _data;
            /**
             * 发心跳包
             * */
            public PostData(Prilarix.Login.V3.Ali.Api.AuthVelsalix header)
            {
                // Body is set to null, so only the header carries data in this package.
                this.header = new PostHeader(header);
                Body = null;
            }

            /**
             * 更多包
             * */
            public PostData(Prilarix.Login.V3.Ali.Api.AuthVelsalix header, Object data)
            {
                this.header = new PostHeader(header);
                Body = data;
            }
            public PostHeader header { get { return _header; } private set { _header = value; } }
            public Object Body { get { return _data; } set { _data = value; } }
        }
        [Serializable]
        class PostHeader
        {
            /**
             * 构造函数
             * @param header 授权信息
             * */
            internal PostHeader(Prilarix.Login.V3.Ali.Api.AuthVelsalix header)
            {
                // Username and password come from the client config chosen by ClientTarget, not
                // from the auth object, and only token and target are copied from it.
                var c = Prilarix.Login.V3.Ali.Config.GetClientInfo(header.ClientTarget);
                username = c.Id.ToString();
                password = c.Secret;
                token = header.Token;
                target = header.Target;
                // Fixed source tag, the same for every request.
                source = "alilogin";
            }
            string _username;
            string _password;
            string _token;
            string _target;
            string _source;

            public string username { get { return _username; } set { _username = value; } }
            public string password { get { return _password; } set { _password = value; } }
            public string token { get { return _token; } set { _token = value; } }
            public string target { get { return _target; } set { _target = value; } }
            public string source
            {
                get { return _source; }
                set { _source = value; }
            }
        }
        #endregion
    }
}

/*
 * Sends authenticated POST requests to a remote API and turns the JSON reply into a typed
 * Result<T>. Each entry point first resolves the caller's Auth into an AuthBaidu through
 * TryAuthBaidu. It then hands off to a WithToken variant that builds the request, posts it through
 * MyRequest.Post and deserializes the reply. The JSON path wraps the payload in a PostData
 * envelope whose PostHeader carries the user name, password, target and a token derived from the
 * stored token and user name. The upload path writes those same values as form fields and streams
 * a multipart body. Failures the code detects come back as a Result<T> carrying a failure code.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.CompilerServices;
using Logging;

namespace BaiduSdk
{
    internal class BaiduRequests
    {
        /// <summary>
        /// 提交Json数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Result<T> PostJson<T>(QuaveNor.Auth auth, string url, object data) where T : class, new()
        {
            QuaveNor.AuthBaidu obj = null;
            // TryAuthBaidu fills obj only when it returns true; otherwise the configured
            // auth-token failure result is returned and no request is sent.
            if (auth.TryAuthBaidu(out obj))
            {
                return PostJsonWithToken<T>(obj, url, data);
            }
            return QuaveNor.Baidu.Config.AuthTokenFail<T>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Result<T> PostJsonWithToken<T>(QuaveNor.AuthBaidu authBaidu, string url, object data) where T : class, new()
        {
            // A null authBaidu, a null or empty url, or null data gives the SystemFail code and
            // message without any network call.
            if (authBaidu == null || string.IsNullOrEmpty(url) || data == null)
            {
                return new QuaveNor.Baidu.Result<T>(QuaveNor.Fail.SystemFail.Code, QuaveNor.Fail.SystemFail.Message);
            }
            // The whole envelope is sent: header with credentials and derived token, and body with
            // the caller's data. Null members are left out of the JSON.
            string Json = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(new PostData(authBaidu, data));
            if (QuaveNor.Baidu.Config.IsOpenLog)
            {
                // When logging is on, only the url and the caller's raw data are written, not the
                // envelope with its credentials.
                LogHelper.GetLog().Error(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(0) + url + VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(16) + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(data));
            }
            // The JSON is encoded as UTF-8, matching the Encoding.UTF8 passed to Post.
            byte[] requestData = Encoding.UTF8.GetBytes(Json);
            string ReadHtml = string.Empty;
            // Post sends the bytes after the callback adjusts the WebRequest, and returns the
            // reply text through ReadHtml.
            QuaveNor.Fail Fail = QuaveNor.MyRequest.Post(url, Encoding.UTF8, requestData, delegate (WebRequest web)
            {
                web.ContentType = VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(1100);
            }, out ReadHtml);
            // A non-success code from Post is passed through as the result's code and message, and
            // the reply is not parsed.
            if (Fail.Code != QuaveNor.Fail.Success.Code)
            {
                return new QuaveNor.Baidu.Result<T>(Fail.Code, Fail.Message);
            }
            if (QuaveNor.Baidu.Config.IsOpenLog)
            {
                LogHelper.GetLog().Error(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(0) + url + VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(30) + ReadHtml);
            }
            // If deserialization yields null, for example from an empty reply, the DataIsEmpty
            // code is returned instead, so callers get a Result<T> rather than null.
            return Prilarix.Common.MyJson.Deserialize<QuaveNor.Baidu.Result<T>>(ReadHtml) ?? new QuaveNor.Baidu.Result<T>(QuaveNor.Fail.DataIsEmpty.Code, QuaveNor.Fail.DataIsEmpty.Message);
        }

        /// <summary>
        /// 提交表单数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Result<T> PostUpload<T>(QuaveNor.Auth auth, string url, QuaveNor.HttpUpload postData) where T : class, new()
        {
            QuaveNor.AuthBaidu obj = null;
            // Same auth resolution as PostJson: on failure the configured auth-token failure
            // result is returned and nothing is uploaded.
            if (auth.TryAuthBaidu(out obj))
            {
                return PostUploadWithToken<T>(obj, url, postData);
            }
            return QuaveNor.Baidu.Config.AuthTokenFail<T>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Baidu.Result<T> PostUploadWithToken<T>(QuaveNor.AuthBaidu authBaidu, string url, QuaveNor.HttpUpload postData) where T : class, new()
        {
            // This sets TLS 1.2 for the whole process through ServicePointManager. It runs before
            // the argument checks, so even a rejected call changes it for all later requests.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            if (authBaidu == null || string.IsNullOrEmpty(url) || postData == null)
            {
                return new QuaveNor.Baidu.Result<T>(QuaveNor.Fail.SystemFail.Code, QuaveNor.Fail.SystemFail.Message);
            }
            // The header is built here to get the derived token; its other values match those on
            // authBaidu.
            PostHeader header = new PostHeader(authBaidu);
            // The four credential fields are written into the caller's postData, so that object
            // still carries them after this call returns.
            postData.SetFieldValue(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(44), authBaidu.UserName);
            postData.SetFieldValue(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(64), authBaidu.Password);
            postData.SetFieldValue(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(84), authBaidu.Target);
            postData.SetFieldValue(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(100), header.token);
            if (QuaveNor.Baidu.Config.IsOpenLog)
            {
                // Only the url is logged before sending; the file content and credentials are not.
                LogHelper.GetLog().Error(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(0) + url);
            }
            string ReadHtml = null;
            QuaveNor.Fail Fail = QuaveNor.MyRequest.Post(url, Encoding.UTF8, delegate (WebRequest web)
            {
                // The content type pairs a fixed prefix with the upload's own Boundary so the
                // receiver can split the parts.
                web.ContentType = VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(1164) + postData.Boundary;
                web.Method = VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(1228);
                web.Headers.Set(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(1240), Prilarix.Common.MyGuid.NewGuid());
                // 1800000 ms is 30 minutes, allowing for long uploads. The casts below require an
                // HttpWebRequest and throw InvalidCastException for any other WebRequest.
                web.Timeout = 1800000;
                ((HttpWebRequest)web).KeepAlive = true;
                ((HttpWebRequest)web).AllowWriteStreamBuffering = false;
                // Write-stream buffering is off, so ContentLength must be set before
                // GetRequestStream and must equal the total bytes that Content() yields.
                web.ContentLength = postData.ContentLength;
                // Disposing the stream after the loop closes the request body.
                using (System.IO.Stream requestStream = web.GetRequestStream())
                {
                    // Content() yields the body in chunks, which are written in order.
                    foreach (byte[] buffer in postData.Content())
                    {
                        requestStream.Write(buffer, 0, buffer.Length);
                    }
                }
            }, out ReadHtml);
            // Unlike the JSON path, the reply is logged before the failure check, so replies from
            // failed calls are logged too.
            if (QuaveNor.Baidu.Config.IsOpenLog)
            {
                LogHelper.GetLog().Error(VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(0) + url + VTh634FBCfXd28arVS.xKsYetDUsxoPVwoJIE.CjH0cYBAoS(30) + ReadHtml);
            }
            if (Fail.Code != QuaveNor.Fail.Success.Code)
            {
                return new QuaveNor.Baidu.Result<T>(Fail.Code, Fail.Message);
            }
            return Prilarix.Common.MyJson.Deserialize<QuaveNor.Baidu.Result<T>>(ReadHtml) ?? new QuaveNor.Baidu.Result<T>(QuaveNor.Fail.DataIsEmpty.Code, QuaveNor.Fail.DataIsEmpty.Message);
        }

        /// <summary>
        /// 提交数据结构
        /// </summary>
        [Serializable]
        private class PostData
        {
            /// <summary>
            /// Builds the envelope: the header is derived from authBaidu, and body holds the
            /// caller's payload unchanged.
            /// </summary>
            public PostData(QuaveNor.AuthBaidu authBaidu, object data)
            {
                header = new PostHeader(authBaidu);
                body = data;
            }
            /// <summary>
            /// 头
            /// </summary>
            private PostHeader _header;
            /// <summary>
            /// Set only in the constructor; the private setter keeps it fixed from outside the
            /// class.
            /// </summary>
            public PostHeader header
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _header;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                private set
                {
                    _header = value;
                }
            }
            /// <summary>
            /// 正文
            /// </summary>
            private object _body;
            public object body
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _body;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _body = value;
                }
            }
        }

        /// <summary>
        /// 提交的头结构
        /// </summary>
        [Serializable]
        private class PostHeader
        {
            /// <summary>
            /// Copies UserName, Password and Target from the given AuthBaidu, and computes token
            /// from the stored Token together with the user name.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PostHeader(QuaveNor.AuthBaidu header)
            {
                username = header.UserName;
                password = header.Password;
                // This reads username, which is assigned on the line above, so the two assignments
                // must stay in this order.
                token = q5qNDx9O76Di3x8lxq.le4e6bV9iMR25iJWbf.xEcpRuF6c(header.Token, username);
                target = header.Target;
            }
            /// <summary>
            /// 用户名
            /// </summary>
            private string _username;
            public string username
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _username;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _username = value;
                }
            }
            /// <summary>
            /// 密码
            /// </summary>
            private string _password;
            public string password
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _password;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _password = value;
                }
            }
            /// <summary>
            /// 标识
            /// </summary>
            private string _token;
            public string token
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _token;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _token = value;
                }
            }
            /// <summary>
            /// 目标
            /// </summary>
            private string _target;
            public string target
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _target;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _target = value;
                }
            }
            /// <summary>
            /// 令牌
            /// </summary>
            private string _accessToken;
            public string accessToken
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _accessToken;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _accessToken = value;
                }
            }
        }
    }
}

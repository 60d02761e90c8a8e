/*
 * Base class for services, with protected helpers that send API calls through ApiRequest. The
 * untyped Request first makes sure a logon access token exists, then sends the call. The typed
 * Request wraps it and deserializes the body into T. TrackReportRequest always sends with a
 * session and the logon token, and adds retries.
 */
using Prilarix.Common;
using QuaveNor.Ellanix;
using QuaveNor;
using System.Web;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using ApiClient;

namespace QuaveNor.Ellanix
{
    public class ServiceBase
    {
        /// <summary>
        /// Static, so one lock serializes the token check across every service instance and thread.
        /// </summary>
        static readonly object requestLock = new object();

        /// <summary>
        /// The storage host that FileService uploads reports to: the app setting "Ellanix.AliOssHost",
        /// else the OSS host that FileService names (AliOssClientHost).
        /// </summary>
        internal static readonly string AliOssHost = System.Configuration.ConfigurationManager.AppSettings["Ellanix.AliOssHost"] ?? "https://oss-cn-zhangjiakou.aliyuncs.com";

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected Result<T> Request<T>(string api, object value = null, EAMToken amtoken = EAMToken.LogonAccessToken, int timeout = 0, bool session = true) where T : class, new()
        {
            var result = Request(api, value, amtoken, timeout, session);
            // A null result has no head or body, so it is reported as SystemFailure.
            if (result == null)
                return new Result<T> { status = ResutStatus.SystemFailure };
            
            return new Result<T> { status = result.status, Head = result.Head, Body = Prilarix.Common.MyJson.Deserialize<T>(result.Body) };
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected Result Request(string api, object value = null, EAMToken amtoken = EAMToken.LogonAccessToken, int timeout = 0, bool session = true)
        {
            ApiRequest request = new ApiRequest(api, amtoken, session);

            // The logon call itself and sessionless calls skip the token check.
            if (api != Xsv3Info.Logon && session)
            {
                lock (requestLock)
                {
                    // The token is checked inside the lock, so only one caller sends the logon
                    // while the others wait.
                    var lat = EllanixConfig.LogonAccessToken;
                    if (string.IsNullOrEmpty(lat))
                    {
                        ApiRequest r = new ApiRequest(Xsv3Info.Logon, EAMToken.None, true);
                        // The logon result is ignored, and the original call is sent even if no
                        // token was obtained.
                        r.SendRequest(null, 500);
                    }
                }
            }

            return request.SendRequest(value, timeout);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected Result<T> TrackReportRequest<T>(string api, object value = null, int timeout = 0) where T : class, new()
        {
            ApiRequest request = new ApiRequest(api, EAMToken.LogonAccessToken, true);

            // Passes 3 to SendWithRetry.
            return request.SendWithRetry<T>(value, timeout, 3);
        }
    }
}

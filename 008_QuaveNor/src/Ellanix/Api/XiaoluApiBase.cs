/*
 * Sends API requests for derived classes. Request first makes sure an access token has been
 * requested, but only for new-URL calls that are not themselves the token endpoint, and then sends
 * the call. RequestObject runs Request and deserializes the returned body into a typed Result.
 * RequestWithRetry skips the token check and passes 3 to SendWithRetry.
 */
using Prilarix.Common;
using QuaveNor.Common;
using QuaveNor.Ellanix;

namespace QuaveNor.Ellanix.Api
{
    internal class XiaoluApiBase
    {
        /// <summary>
        /// Static, so a single lock is shared by every instance and subclass, and all callers are
        /// serialized around the token check.
        /// </summary>
        private static readonly object tokenLock = new object();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected Result<T> RequestObject<T>(string url, object param = null,
            EAMToken stype = EAMToken.LogonAccessToken, int timeout = 0, bool isNewUrl = true)
            where T : class, new()
        {
            Result result = Request(url, param, stype, timeout, isNewUrl);
            // A null result becomes a SystemFailure result with no head or body.
            if (result == null)
            {
                return new Result<T>
                {
                    status = ResutStatus.SystemFailure
                };
            }
            Result<T> result2 = new Result<T>();
            result2.status = result.status;
            result2.head = result.head;
            result2.body = MyJson.Deserialize<T>(result.body);
            return result2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected Result Request(string action, object param = null,
            EAMToken stype = EAMToken.LogonAccessToken, int timeout = 0, bool isNewUrl = true)
        {
            XiaoluWebRequest web = new XiaoluWebRequest(action, stype, isNewUrl);
            // The token endpoint itself and old-URL calls skip the token check.
            if (action != Token.OPENAPI_TOKEN && isNewUrl)
            {
                lock (tokenLock)
                {
                    // The check is made while the lock is held, so concurrent callers send at most
                    // one token request at a time.
                    if (string.IsNullOrEmpty(Token.ACCESS_TOKEN))
                    {
                        XiaoluWebRequest tokenWeb = new XiaoluWebRequest(Token.OPENAPI_TOKEN, EAMToken.None, true);
                        // The token response is not read here, and the request is sent with a
                        // fixed timeout of 500.
                        tokenWeb.Send(null, 500);
                    }
                }
            }
            return web.Send(param, timeout);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected Result<T> RequestWithRetry<T>(string url, object param = null, int timeout = 0)
            where T : class, new()
        {
            XiaoluWebRequest web = new XiaoluWebRequest(url, EAMToken.LogonAccessToken, true);
            return web.SendWithRetry<T>(param, timeout, 3);
        }
    }
}

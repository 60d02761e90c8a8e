/*
 * Exposes two account-authorization calls. Each forwards its request to WUcrvDZWV2 with the logon
 * access token and the same trailing arguments, expects an AuthSgResponse, and differs only in the
 * route it uses.
 */
using QuaveNor.Ellanix;
using static QuaveNor.Auth;
using System.Security.Cryptography;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;

using System.Runtime.Remoting.Lifetime;

namespace xf9D0y8EPUgQdjEL2p
{
    internal class AuthApi : MNUJf7X1odPfJ3VdTr7.FT2xLeXwUMsOLIfRAta
    { 
        /// <summary>
        /// 账户授权
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result<AuthSgResponse> AcceptAuthorization(AuthSgRequest request)
        {
            return WUcrvDZWV2<AuthSgResponse>("advc/auth/accept", request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 账户授权
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal Result<AuthSgResponse> AuthorizeAccount(AuthSgRequest request)
        {
            // This is the same call as AcceptAuthorization, but it targets the versioned api/v1
            // route.
            return WUcrvDZWV2<AuthSgResponse>("api/v1/auth/account", request, EAMToken.LogonAccessToken, 0, true);
        }
    }
}

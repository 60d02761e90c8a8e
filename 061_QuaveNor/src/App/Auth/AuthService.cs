/*
 * Both methods pass an AuthSgRequest to the inherited jw2mEcB8kN and return its Result of
 * AuthSgResponse. They differ only in the string-table entry passed as the first argument.
 */
using QuaveNor.Ellanix.Auth;
using XDapxuKEqmMMwd7HUk;
namespace App.Auth
{
    internal class AuthService : ApiClientBase
    {
        
        
        /// <summary>
        /// Auths the service.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>登录结果.</returns>
        internal QuaveNor.Ellanix.Result<QuaveNor.Ellanix.Auth.AuthSgResponse> AuthenticateSg(QuaveNor.Ellanix.Auth.AuthSgRequest request)
        {
            // The request goes with the LogonAccessToken token kind and the fixed arguments 0 and
            // true, after string-table entry 4298.
            return jw2mEcB8kN<QuaveNor.Ellanix.Auth.AuthSgResponse>(
                bYPFSn9EkArpAG1vQE6.Strings.GFqdHXqN5i(4298),
                 request,
                QuaveNor.Ellanix.EAMToken.LogonAccessToken,
                0, true);
        }
        
        /// <summary>
        /// Auths the service.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>登录结果.</returns>
        internal QuaveNor.Ellanix.Result<QuaveNor.Ellanix.Auth.AuthSgResponse> AuthenticateSgAlternate(QuaveNor.Ellanix.Auth.AuthSgRequest request)
        {
            // This is the same call as AuthenticateSg, but with string-table entry 4354 in place
            // of 4298.
            return jw2mEcB8kN<QuaveNor.Ellanix.Auth.AuthSgResponse>(
                bYPFSn9EkArpAG1vQE6.Strings.GFqdHXqN5i(4354),
                 request,
                QuaveNor.Ellanix.EAMToken.LogonAccessToken,
                0, true);
        }
    }
}

/*
 * Wraps the authentication calls of the service layer, each of which forwards a request object to
 * the inherited Request helper and returns that helper's typed Result unchanged. All eight methods
 * pass the same trailing arguments (the logon access token, 0 and true) and differ only in the
 * resource lookup index that yields the path, and in their request and response types. The class
 * holds no state of its own, so the calls are independent of one another.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Auth;

namespace Auth2
{
    /// <summary>
    /// 认证
    /// </summary>
    internal class AuthService : ServiceBase
    {
        /// <summary>
        /// 认证
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AuthSgResponse> AuthenticateSg(AuthSgRequest data)
        {
            // The path comes from the resource string table by index rather than a literal, so
            // changing the endpoint means changing that index.
            return Request<AuthSgResponse>(Resources.StringLookup.gfFs99K7AT(4796), data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 重新认证
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AuthSgResponse> ReauthenticateSg(AuthSgRequest data)
        {
            // It sends the same request type and expects the same response as AuthenticateSg; only
            // the lookup index differs.
            return Request<AuthSgResponse>(Resources.StringLookup.gfFs99K7AT(4852), data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 获取令牌
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MTokenResponse>> GetTokens(MTokenRequest data)
        {
            // The response is a list, so one call can return several token entries.
            return Request<List<MTokenResponse>>(Resources.StringLookup.gfFs99K7AT(4898), data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 获取代理令牌
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MTokenResponse>> GetAgentTokens(MAgentTokenRequest data)
        {
            // It takes its own request type but shares the token response model with GetTokens.
            return Request<List<MTokenResponse>>(Resources.StringLookup.gfFs99K7AT(4952), data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 获取状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<MStateIdResponse> GetStateId(MStateIdRequest data)
        {
            // A plain pass-through that returns whatever state id the service reports.
            return Request<MStateIdResponse>(Resources.StringLookup.gfFs99K7AT(5016), data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 获取验证码图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<MCaptchaImageRespone> GetCaptchaImage()
        {
            // The payload is null because this call sends no request data.
            return Request<MCaptchaImageRespone>(Resources.StringLookup.gfFs99K7AT(5060), null, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 认证
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<MAuthResultFalure> AuthenticateHuiChuan(MHuiChuanAuthRequest data)
        {
            // The response type is MAuthResultFalure rather than a success model, so callers read
            // the outcome from it.
            return Request<MAuthResultFalure>(Resources.StringLookup.gfFs99K7AT(5118), data, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 登录修复
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<MLoginAccountResponse> LogonFix(MLogonFixRequest data)
        {
            // On success it returns the login account response model.
            return Request<MLoginAccountResponse>(Resources.StringLookup.gfFs99K7AT(5170), data, EAMToken.LogonAccessToken, 0, true);
        }
    }
}

/*
 * Sends authentication-related requests through the Request method inherited from ServiceBase,
 * each returning that call's Result typed to the expected reply. Each method passes the same fixed
 * arguments: an endpoint string looked up by number, its request object, the LogonAccessToken
 * token kind, zero and true. Only the lookup number, the request type and the reply type change
 * from one method to the next. The class holds no state of its own, so the methods can be called
 * in any order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Auth;

namespace Clc03ekAHaGcxri0Ay
{
	internal class AuthServiceClient : ServiceBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<AuthSgResponse> SendAuthSgRequest(AuthSgRequest request)
		{
			// The secondary variant below has the same request and reply types and differs only in
			// its lookup number, so it reaches a different endpoint.
			return base.Request<AuthSgResponse>(mPJcXh1etSeF9g7wmU.JBJso9OxMLcK4QZ2EE.qEV2uAA5TW(4796), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<AuthSgResponse> SendAuthSgRequestSecondary(AuthSgRequest request)
		{
			return base.Request<AuthSgResponse>(mPJcXh1etSeF9g7wmU.JBJso9OxMLcK4QZ2EE.qEV2uAA5TW(4852), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<List<MTokenResponse>> GetTokenList(MTokenRequest request)
		{
			// Both token-list methods read the reply as a list. They differ in request type and
			// lookup number.
			return base.Request<List<MTokenResponse>>(mPJcXh1etSeF9g7wmU.JBJso9OxMLcK4QZ2EE.qEV2uAA5TW(4898), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<List<MTokenResponse>> GetAgentTokenList(MAgentTokenRequest request)
		{
			return base.Request<List<MTokenResponse>>(mPJcXh1etSeF9g7wmU.JBJso9OxMLcK4QZ2EE.qEV2uAA5TW(4952), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<MStateIdResponse> GetStateId(MStateIdRequest request)
		{
			return base.Request<MStateIdResponse>(mPJcXh1etSeF9g7wmU.JBJso9OxMLcK4QZ2EE.qEV2uAA5TW(5016), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<MCaptchaImageRespone> GetCaptchaImage()
		{
			// Sends null as the body because this call takes no input.
			return base.Request<MCaptchaImageRespone>(mPJcXh1etSeF9g7wmU.JBJso9OxMLcK4QZ2EE.qEV2uAA5TW(5060), null, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<MAuthResultFalure> SendHuiChuanAuth(MHuiChuanAuthRequest request)
		{
			// The generic argument fixes the type the reply is read as. Here it is the same type
			// whatever the outcome.
			return base.Request<MAuthResultFalure>(mPJcXh1etSeF9g7wmU.JBJso9OxMLcK4QZ2EE.qEV2uAA5TW(5118), request, EAMToken.LogonAccessToken, 0, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Result<MLoginAccountResponse> SendLogonFix(MLogonFixRequest request)
		{
			return base.Request<MLoginAccountResponse>(mPJcXh1etSeF9g7wmU.JBJso9OxMLcK4QZ2EE.qEV2uAA5TW(5170), request, EAMToken.LogonAccessToken, 0, true);
		}
	}
}

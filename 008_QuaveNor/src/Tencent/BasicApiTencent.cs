/*
 * Wraps each Tencent API call so it runs with a current auth header, turns the API's Result status
 * into the program's Return types, and retries after an auth failure. The caller passes an Auth, a
 * function that makes the request with an AuthHeader, and a callback or converter. Each attempt
 * gets a header from Convert, runs the request and maps its status through a private mapper. Only
 * on AuthFail does it ask QuaveNor.Auth.ResetAuthTencent to reset the auth and try again. The
 * three retrying overloads differ only in what they return: a bare Return, one converted object,
 * or an array.
 */
using System;
using QuaveNor.Interface;

namespace QuaveNor.Tencent
{
    public abstract class BasicApiTencent
    {
        /// <summary>
        /// Yields null when there is no auth data or its state is Cancel, and the callers treat
        /// null as AuthFail without calling the API. The cast assumes the inner GetAuth returns an
        /// AuthHeader.
        /// </summary>
        protected AuthHeader Convert(Auth auth)
        {
            IAuth data = auth.GetAuth();
            if (data == null || data.State == EAuthStatus.Cancel) return null;
            return (AuthHeader)data.GetAuth();
        }

		/// <summary>
		/// Success sets no code. PartialSuccess and Fail keep the API's own code, while SystemFail,
		/// DataIsEmpty and WebException get the fixed codes -4, -9 and -5. Any other status leaves
		/// Status and Code at their defaults.
		/// </summary>
		private Return Result<T2>(Result<T2> a)
			where T2 : class, new()
		{
			var result = new Return();
			switch (a.status)
			{
				case ResultStatus.Success:
					result.Status = EStatus.Success;
					break;
				case ResultStatus.PartialSuccess:
					result.Status = EStatus.PartFail;
					result.Code = a.code;
					break;
                case ResultStatus.Fail:
                    result.Status = EStatus.Fail;
                    result.Code = a.code;
                    break;
                case ResultStatus.SystemFail:
					result.Status = EStatus.Fail;
					result.Code = -4;
					break;
				case ResultStatus.DataIsEmpty:
					result.Status = EStatus.Fail;
					result.Code = -9;
					break;
				case ResultStatus.WebException:
					result.Status = EStatus.WebFail;
					result.Code = -5;
					break;
			}
			if (AccountInvalidManager.IsAccountTokenError(EPlatform.Tencent, result.Code))
			{
				// A code the account manager reports as a token error overrides the mapped status,
				// and this AuthFail is the only status that makes the callers' loops retry.
				result.Status = EStatus.AuthFail;
			}
			return result;
		}

		/// <summary>
		/// Same mapping as above, into a Return&lt;U&gt; whose Data the caller fills only after a
		/// success.
		/// </summary>
		private Return<U> Result<T2, U>(Result<T2> a)
			where T2 : class, new()
			where U : class, new()
		{
			var result = new Return<U>();
			switch (a.status)
			{
				case ResultStatus.Success:
					result.Status = EStatus.Success;
					break;
				case ResultStatus.PartialSuccess:
					result.Status = EStatus.PartFail;
					result.Code = a.code;
					break;
                case ResultStatus.Fail:
                    result.Status = EStatus.Fail;
                    result.Code = a.code;
                    break;
                case ResultStatus.SystemFail:
					result.Status = EStatus.Fail;
					result.Code = -4;
					break;
				case ResultStatus.DataIsEmpty:
					result.Status = EStatus.Fail;
					result.Code = -9;
					break;
				case ResultStatus.WebException:
					result.Status = EStatus.WebFail;
					result.Code = -5;
					break;
			}
			if (AccountInvalidManager.IsAccountTokenError(EPlatform.Tencent, result.Code))
			{
                result.Status = EStatus.AuthFail;
			}
			return result;
		}

		/// <summary>
		/// Unlike the other mappers, the three fixed-code cases also set a Message from
		/// ESystemError and a one-entry Fails array with that code and message.
		/// </summary>
		private ReturnArray<U> ResultArray<T2, U>(Result<T2> a)
			where T2 : class, new()
			where U : class, new()
		{
			var result = new ReturnArray<U>();
			switch (a.status)
			{
				case ResultStatus.Success:
					result.Status = EStatus.Success;
					break;
				case ResultStatus.PartialSuccess:
					result.Status = EStatus.PartFail;
					result.Code = a.code;
					break;
				case ResultStatus.Fail:
					result.Status = EStatus.Fail;
					result.Code = a.code;
					break;
				case ResultStatus.SystemFail:
					result.Status = EStatus.Fail;
					result.Code = -4;
					result.Message = ESystemError.SystemError.ToDesc();
					result.Fails = new Fail[] { new Fail { Code = result.Code, Message = result.Message } };
					break;
				case ResultStatus.DataIsEmpty:
					result.Status = EStatus.Fail;
					result.Code = -9;
					result.Message = ESystemError.DataIsEmpty.ToDesc();
					result.Fails = new Fail[] { new Fail { Code = result.Code, Message = result.Message } };
					break;
				case ResultStatus.WebException:
					result.Status = EStatus.WebFail;
					result.Code = -5;
					result.Message = ESystemError.WebError.ToDesc();
					result.Fails = new Fail[] { new Fail { Code = result.Code, Message = result.Message } };
					break;
			}
			if (AccountInvalidManager.IsAccountTokenError(EPlatform.Tencent, result.Code))
			{
				result.Status = EStatus.AuthFail;
			}
			return result;
		}



		/// <summary>
		/// Each pass calls Convert again, so an auth reset by ResetAuthTencent is used on the next
		/// attempt.
		/// </summary>
		protected Return Result<T2>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Action<T2> action = null)
            where T2 : class, new()
		{
			int count = 0;
			Return result = null;
			do
			{
				count++;
				// Caps the API at three calls; a fourth pass returns the last result.
				if (count > 3) return result;
				var ah = Convert(auth);
				// A missing or cancelled auth returns a bare AuthFail with no code, before any
				// request is made.
				if (ah == null) return new Return { Status = EStatus.AuthFail };
				var ret = funcApi(ah);
				result = Result<T2>(ret);
				switch (result.Status)
				{
					case EStatus.Success:
					case EStatus.PartFail:
						// The callback runs for PartFail too, so it can receive partial data.
						action?.Invoke(ret.data);
						return result;
					case EStatus.AuthFail:
						break;
					default:
						return result;
				}

			}
			while (QuaveNor.Auth.ResetAuthTencent?.Invoke(auth, result.Code) == EAuthStatus.Normal);
			return result;
		}
        /// <summary>
        /// Same loop as above; the converter runs only on Success or PartFail, so failed results
        /// keep Data unset.
        /// </summary>
        protected Return<T1> Result<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1> funcConver)
            where T2 : class, new()
            where T1 : class, new()
		{
			int count = 0;
			Return<T1> result = null;
			do
			{
				count++;
				// As in the overload above, exceeding three attempts returns the last AuthFail
				// result.
				if (count > 3) return result;
				var ah = Convert(auth);
				if (ah == null) return new Return<T1> { Status = EStatus.AuthFail };
				var ret = funcApi(ah);
				result = Result<T2, T1>(ret);
				switch (result.Status)
				{
					case EStatus.Success:
					case EStatus.PartFail:
						result.Data = funcConver(ret.data);
						return result;
					case EStatus.AuthFail:
						break;
					default:
						return result;
				}

			}
			while (QuaveNor.Auth.ResetAuthTencent?.Invoke(auth, result.Code) == EAuthStatus.Normal);
			return result;
		}
        /// <summary>
        /// Array variant, with the same retry rules.
        /// </summary>
        protected ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1[]> funcConver)
            where T2 : class, new()
            where T1 : class, new()
        {
			int count = 0;
			ReturnArray<T1> result = null;
			do
			{
				count++;
				if (count > 3) return result;
				var ah = Convert(auth);
				if (ah == null) return new ReturnArray<T1> { Status = EStatus.AuthFail };
				var ret = funcApi(ah);
                result = ResultArray<T2, T1>(ret);
				switch (result.Status)
				{
					case EStatus.Success:
					case EStatus.PartFail:
						// On failure Datas stays unset, but results from the fixed-code cases
						// still carry Message and Fails.
						result.Datas = funcConver(ret.data);
						return result;
					case EStatus.AuthFail:
						break;
					default:
						return result;
				}

			}
			while (QuaveNor.Auth.ResetAuthTencent?.Invoke(auth, result.Code) == EAuthStatus.Normal);
			// Reached only when a reset returns a status other than Normal, giving back the last
			// AuthFail result with its code.
			return result;
		}



	}
}

/*
 * Wraps API calls so that a result with Error status is retried once, and only when
 * ConfigEvents.ResetAuthStatus(auth) reports AuthStatus.Success. Each helper then shapes the final
 * result: handing its data to a callback, or converting it with ToReturn or ToReturnArray.
 */
using System;

namespace QuaveNor.Feed.Kuaishou
{
    public abstract class BasicApi
	{
		protected Return Result<T2>(Auth auth, Func<Return<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
		{
			var result = funcApi();
			// Because of short-circuiting, the auth reset is tried only after an Error; if it
			// fails, the first result is returned unchanged.
			if (result.Status == EStatus.Error && AuthStatus.Success == ConfigEvents.ResetAuthStatus(auth))
			{
				result = funcApi();
			}
			// The callback also runs for ErrorToUser, not just Success.
			if (result.Status == EStatus.Success || result.Status == EStatus.ErrorToUser)
			{
				if (action != null) action(result.Data);
			}
			return result;
		}

		protected Return<T1> Result<T2, T1>(Auth auth, Func<Return<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
		{
			var result = funcApi();
			if (EStatus.Error == result.Status && AuthStatus.Success == ConfigEvents.ResetAuthStatus(auth))
			{
				result = funcApi();
			}

			return result.ToReturn(funcConver);
		}

		protected ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<Return<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
		{
			var result = funcApi();
			if (EStatus.Error == result.Status && AuthStatus.Success == ConfigEvents.ResetAuthStatus(auth))
			{
				result = funcApi();
			}

			return result.ToReturnArray(funcConver);
		}

		/// <summary>
		/// Unlike the overload above, funcApi yields a ReturnArray&lt;T2&gt; and the converter maps
		/// to a single T1.
		/// </summary>
		protected ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<ReturnArray<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
		{
			var result = funcApi();
			if (EStatus.Error == result.Status && AuthStatus.Success == ConfigEvents.ResetAuthStatus(auth))
			{
				result = funcApi();
			}

			return result.ToReturnArray(funcConver);
		}
	}
}

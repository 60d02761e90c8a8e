/*
 * Wraps remote API calls so that an expired-authorization answer triggers one auth reset and, only
 * if that reset succeeds, a single repeat of the same call. Derived API classes pass the call as a
 * delegate plus a callback or a converter, and get back a Return, Return<T1> or ReturnArray<T1>.
 * The last four overloads take the SDK's own Result<T2>, cast it to Return<T2> and forward to the
 * matching overload above, so the retry logic lives in one place.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia
{
    public abstract class BasicApi
    {
        /// <summary>
        /// 通用基础API方法：
        /// 1）出现过期错误：授权过期，重新获取一次，如还未过期，则再获得刷新后的Auth信息，重新执行本方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return Result<T2>(Auth auth, Func<Return<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
        {
            // The delegate is run again after a reset, so it must read the current auth each time
            // it is invoked for the repeat to carry the refreshed token.
            var ret = funcApi();
            if (ret.Status == EStatus.Expired)
            {
                // Only a Success reset triggers the repeat. Any other reset status leaves ret as
                // the Expired answer, which is returned unchanged and skips the callback.
                if (ConfigEvents.ResetAuthStatus(auth) == AuthStatus.Success) //Token授权过期
                    ret = funcApi();
            }
            // EmptyData counts as success here, so action may receive ret.Data for an empty
            // result. Failed or still-expired answers never reach the callback.
            if (ret.Status == EStatus.Success || ret.Status == EStatus.EmptyData)
                action?.Invoke(ret.Data);
            return ret;
        }

        /// <summary>
        /// 通用基础API方法：
        /// 1）出现过期错误：授权过期，重新获取一次，如还未过期，则再获得刷新后的Auth信息，重新执行本方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return<T1> Result<T2, T1>(Auth auth, Func<Return<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
        {
            var ret = funcApi();
            // Because of the && short-circuit, ResetAuthStatus runs only when the first answer is
            // Expired.
            if (EStatus.Expired == ret.Status && ConfigEvents.ResetAuthStatus(auth) == AuthStatus.Success)
                ret = funcApi();
            // The conversion is applied to whichever answer is final, so a second Expired answer
            // is passed to ToReturn as it is.
            return ret.ToReturn(funcConver);
        }

        /// <summary>
        /// 通用基础API方法：
        /// 1）出现过期错误：授权过期，重新获取一次，如还未过期，则再获得刷新后的Auth信息，重新执行本方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<Return<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
        {
            var ret = funcApi();
            if (EStatus.Expired == ret.Status && ConfigEvents.ResetAuthStatus(auth) == AuthStatus.Success)
                ret = funcApi();
            return ret.ToReturnArray(funcConver);
        }

        /// <summary>
        /// 通用基础API方法：
        /// 1）出现过期错误：授权过期，重新获取一次，如还未过期，则再获得刷新后的Auth信息，重新执行本方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<ReturnArray<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
        {
            var ret = funcApi();
            if (EStatus.Expired == ret.Status && ConfigEvents.ResetAuthStatus(auth) == AuthStatus.Success)
                ret = funcApi();
            return ret.ToReturnArray<T1>(funcConver);
        }

        /// <summary>
        /// 通用基础API方法：
        /// 1）出现过期错误：授权过期，重新获取一次，如还未过期，则再获得刷新后的Auth信息，重新执行本方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<T1> ResultArray<T2, T1>(AuthVelsalix authHeader, Func<Return<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
        {
            var ret = funcApi();
            // This overload looks up the Auth itself from the header's AccountId, using platform
            // HuiChuan and the MEMORY data operation, instead of receiving one from the caller.
            if (EStatus.Expired == ret.Status && ConfigEvents.ResetAuthStatus(Auth.GetAuth(EPlatform.HuiChuan, authHeader.AccountId, DataOperation.MEMORY)) == AuthStatus.Success)
                ret = funcApi();
            return ret.ToReturnArray(funcConver); ;
        }

        // The SDK's request classes answer its own Result<T> (header and body), which converts to
        // Return<T>; these overloads take such calls and hand them on to the ones above.

        protected Return Result<T2>(Auth auth, Func<global::QuaveNor.BelnoDex.Result<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
        {
            // The cast sits inside the lambda, so a repeat calls the SDK again and converts that
            // fresh result.
            return Result<T2>(auth, () => (Return<T2>)funcApi(), action);
        }

        protected Return<T1> Result<T2, T1>(Auth auth, Func<global::QuaveNor.BelnoDex.Result<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
        {
            return Result<T2, T1>(auth, () => (Return<T2>)funcApi(), funcConver);
        }

        protected ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<global::QuaveNor.BelnoDex.Result<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
        {
            return ResultArray<T2, T1>(auth, () => (Return<T2>)funcApi(), funcConver);
        }

        /// <summary>
        /// Forwards to the AuthVelsalix overload, so a reset uses the auth looked up from the
        /// AccountId.
        /// </summary>
        protected ReturnArray<T1> ResultArray<T2, T1>(AuthVelsalix authHeader, Func<global::QuaveNor.BelnoDex.Result<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
        {
            return ResultArray<T2, T1>(authHeader, () => (Return<T2>)funcApi(), funcConver);
        }
    }
}

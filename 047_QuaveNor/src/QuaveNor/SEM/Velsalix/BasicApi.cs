using System;
using Prilarix.Common;

namespace QuaveNor.SEM.Velsalix
{
    /// <summary>
    /// Base of the Velsalix SEM services of this part (Component, Download, Image, Report, Tool): they call
    /// the QuaveNor.Ali.SEM endpoints and turn the answer into Return types. A call that fails on the
    /// sign-in (AuthFail) asks the platform's credential hook for the next token and is made once more,
    /// as the feed clients' BasicApi does.
    /// </summary>
    public abstract class BasicApi
    {
        protected Return Result<T2>(Auth auth, Func<Return<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
        {
            var result = Call(auth, funcApi);
            // Partial success (Info) still hands its body to the callback.
            if (action != null && (result.Status == EStatus.Success || result.Status == EStatus.Info))
            {
                action(result.Data);
            }
            return result;
        }

        protected Return Result<T2>(Auth auth, Func<QuaveNor.Ali.Result<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
            => Result<T2>(auth, () => (Return<T2>)funcApi(), action);

        protected Return<T1> Result<T2, T1>(Auth auth, Func<Return<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
            => Call(auth, funcApi).ToReturn(funcConver);

        protected Return<T1> Result<T2, T1>(Auth auth, Func<QuaveNor.Ali.Result<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
            => Result<T2, T1>(auth, () => (Return<T2>)funcApi(), funcConver);

        protected ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<Return<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
            => Call(auth, funcApi).ToReturnArray(funcConver);

        protected ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<QuaveNor.Ali.Result<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
            => ResultArray<T2, T1>(auth, () => (Return<T2>)funcApi(), funcConver);

        private static Return<T2> Call<T2>(Auth auth, Func<Return<T2>> funcApi) where T2 : class, new()
        {
            var result = funcApi();
            if (result.Status == EStatus.AuthFail && AuthStatus.Success == ConfigEvents.ResetAuthStatus(auth))
            {
                result = funcApi();
            }
            return result;
        }
    }
}

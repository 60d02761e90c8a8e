/*
 * Wraps SDK calls with one retry on expired authorization and converts SDK payloads into model
 * types. Each helper calls funcApi, and if the status is InvalidAuth it asks
 * ConfigEvents.ResetAuthStatus to renew the auth. Only when that reports Success is funcApi called
 * a second time, and the second result is kept whatever its status. The overloads differ in what
 * they do with the final result: run an action, convert one object, expand one object to an array,
 * or convert each element of an array.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed;
using QuaveNor.Feed.Weibo;
using System;

namespace QuaveNor.Feed.Weibo
{
    public abstract class BasicApi
    {
        /// <summary>
        /// The action runs only on Success or PartialSuccess and receives result.Data as returned;
        /// the unconverted result is handed back.
        /// </summary>
        protected Return Result<T2>(Auth auth, Func<Return<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
        {
            var result = funcApi();
            if (result.Status == EStatus.InvalidAuth)
            {
                if (ConfigEvents.ResetAuthStatus(auth) == AuthStatus.Success)
                {
                    // There are no further retries, so a second InvalidAuth is returned as is.
                    result = funcApi();
                }
            }


            {
                if (result.Status == EStatus.Success || result.Status == EStatus.PartialSuccess)
                {
                    if (action != null)
                    {
                        action(result.Data);
                    }
                }
            }

            return result;
        }

        protected Return<T1> Result<T2, T1>(Auth auth, Func<Return<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
        {
            var result = funcApi();
            if (EStatus.InvalidAuth == result.Status)
            {
                if (ConfigEvents.ResetAuthStatus(auth) == AuthStatus.Success)
                {
                    result = funcApi();
                }
            }

            // Conversion is left to ToReturn, so its handling of failed statuses and null data
            // applies.
            return result.ToReturn<T1>(funcConver);
        }

        /// <summary>
        /// Use this when one payload object expands into many model items.
        /// </summary>
        protected ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<Return<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
        {
            var result = funcApi();
            if (EStatus.InvalidAuth == result.Status)
            {
                if (ConfigEvents.ResetAuthStatus(auth) == AuthStatus.Success)
                {
                    result = funcApi();
                }
            }


            return result.ToReturnArray<T1>(funcConver);
        }

        /// <summary>
        /// Use this when the SDK already returns an array; the converter maps one element at a
        /// time.
        /// </summary>
        protected ReturnArray<T1> ResultArray<T2, T1>(Auth auth, Func<ReturnArray<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
        {
            var result = funcApi();
            if (EStatus.InvalidAuth == result.Status)
            {
                if (ConfigEvents.ResetAuthStatus(auth) == AuthStatus.Success)
                {
                    result = funcApi();
                }
            }


            return result.ToReturnArray<T1>(funcConver);
        }

    }
}

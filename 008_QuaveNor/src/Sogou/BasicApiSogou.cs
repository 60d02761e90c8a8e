/*
 * Provides the shared call pipeline for Sogou API wrappers. Each Result or Results method gets an
 * AuthHeader through Convert, calls the caller's API delegate with it, and maps the raw Result<T2>
 * into a QuaveNor return object through one of the filter methods. Success and partial success
 * pass the payload, or in one overload the failure list, to a caller-supplied delegate; a web
 * failure returns at once. An authentication failure asks Auth.ResetAuthSogou to repair the
 * credentials and retries only when it reports Normal, with at most three API calls per request.
 */
using System;
using Prilarix.Common;
using QuaveNor.Interface;
using QuaveNor;
using QuaveNor.Sogou;
using System.Runtime.CompilerServices;

namespace QuaveNor.Sogou
{
    /// <summary>
    /// 搜狗开放AIP基类
    /// </summary>
    public abstract class BasicApiSogou
    {
        /// <summary>
        /// 变量委托
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AuthHeader Convert(Auth auth)
        {
            // GetAuth is called on two levels: the Auth object yields an IAuth holder, and the
            // holder's own GetAuth yields the object that is cast to AuthHeader at the end.
            IAuth iAuth = auth.GetAuth();
            // A missing holder, or one in Cancel state, yields null; every caller turns that into
            // an AuthFail return without calling the API.
            if (iAuth == null || iAuth.State == EAuthStatus.Cancel)
                return null;
            return (AuthHeader)iAuth.GetAuth();
        }

        /// <summary>
        /// 接口结果过滤
        /// </summary>
        /// <typeparam name="T2"></typeparam>
        /// <param name="apiResult"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Return ApiResultFilter<T2>(Result<T2> apiResult) where T2 : class, new()
        {
            // A new result is built on each call; only Status and Code are set here, and the
            // caller fills any payload.
            QuaveNor.Return result = new QuaveNor.Return();
            // A status not listed in this switch falls through, so Status and Code keep the values
            // the Return constructor gave them.
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    result.Status = EStatus.Success;
                    break;
                case ResultStatus.PartialSuccess:
                    result.Status = EStatus.PartFail;
                    // Only the first failure's code is kept; for example, failures with codes A
                    // then B give Code = A. A null or empty failures array leaves Code unset.
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                        result.Code = apiResult.failures[0].code;
                    break;
                case ResultStatus.Fail:
                    result.Status = EStatus.Fail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                        result.Code = apiResult.failures[0].code;
                    break;
                // System, empty-data and web failures carry no remote code, so the fixed local
                // codes -4, -9 and -5 are used instead.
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
            // This runs after the switch, so any code, remote or local, that the account manager
            // classifies as a Sogou token error replaces the mapped status with AuthFail. That
            // AuthFail is what makes the Result loops try a credential reset.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.SoGou, result.Code))
                result.Status = EStatus.AuthFail;

            return result;
        }
        /// <summary>
        /// Uses the same status and code mapping as the untyped filter, but builds a
        /// Return&lt;T1&gt; so that Result&lt;T2, T1&gt; can attach converted Data afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Return<T1> ApiResultFilter<T2, T1>(Result<T2> apiResult) where T2 : class, new() where T1 : class, new()
        {
            QuaveNor.Return<T1> result = new QuaveNor.Return<T1>();
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    result.Status = EStatus.Success;
                    break;
                case ResultStatus.PartialSuccess:
                    result.Status = EStatus.PartFail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                        result.Code = apiResult.failures[0].code;
                    break;
                case ResultStatus.Fail:
                    result.Status = EStatus.Fail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                        result.Code = apiResult.failures[0].code;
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
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.SoGou, result.Code))
                result.Status = EStatus.AuthFail;

            return result;
        }
        /// <summary>
        /// Array variant: instead of keeping only the first failure code, it copies every remote
        /// failure into Fails with its position. For local failures it builds a single Fail that
        /// carries the fixed code and a description from ESystemError.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.ReturnArray<T1> ApiResultArrayFilter<T2, T1>(Result<T2> apiResult) where T2 : class, new() where T1 : class, new()
        {
            QuaveNor.ReturnArray<T1> result = new QuaveNor.ReturnArray<T1>();
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    result.Status = EStatus.Success;
                    break;
                case ResultStatus.PartialSuccess:
                    result.Status = EStatus.PartFail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        // The array is allocated at full length before the loop, so an early
                        // return below leaves the later slots null.
                        result.Fails = new Fail[apiResult.failures.Length];
                        for (int i = 0; i < apiResult.failures.Length; i++)
                        {
                            result.Fails[i] = new Fail()
                            {
                                Code = apiResult.failures[i].code,
                                Postion = apiResult.failures[i].PositionNumber,
                            };
                            // Each failure is checked for a token error, and the first match sets
                            // AuthFail and returns at once. For example, with three failures where
                            // the second is a token error, Fails[0] and Fails[1] are filled and
                            // Fails[2] stays null.
                            if (AccountInvalidManager.IsAccountTokenError(EPlatform.SoGou, result.Fails[i].Code))
                            {
                                result.Status = EStatus.AuthFail;
                                return result;
                            }
                        }
                    }
                    break;
                case ResultStatus.Fail:
                    // Copies the failures the same way as the partial-success branch; only the
                    // starting status differs.
                    result.Status = EStatus.Fail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        result.Fails = new Fail[apiResult.failures.Length];
                        for (int i = 0; i < apiResult.failures.Length; i++)
                        {
                            result.Fails[i] = new Fail()
                            {
                                Code = apiResult.failures[i].code,
                                Postion = apiResult.failures[i].PositionNumber,
                            };
                            if (AccountInvalidManager.IsAccountTokenError(EPlatform.SoGou, result.Fails[i].Code))
                            {
                                result.Status = EStatus.AuthFail;
                                return result;
                            }
                        }
                    }
                    break;
                case ResultStatus.SystemFail:
                    result.Status = EStatus.Fail;
                    result.Code = -4;
                    // The Message is set on the result and copied into the single Fail, so callers
                    // reading either one see the same text.
                    result.Message = ESystemError.SystemError.ToDesc();
                    result.Fails = new Fail[]
                    {
                        new Fail()
                        {
                            Code = result.Code,
                            Message = result.Message,
                        }
                    };
                    break;
                case ResultStatus.DataIsEmpty:
                    result.Status = EStatus.Fail;
                    result.Code = -9;
                    result.Message = ESystemError.DataIsEmpty.ToDesc();
                    result.Fails = new Fail[]
                    {
                        new Fail()
                        {
                            Code = result.Code,
                            Message = result.Message,
                        }
                    };
                    break;
                case ResultStatus.WebException:
                    result.Status = EStatus.WebFail;
                    result.Code = -5;
                    result.Message = ESystemError.WebError.ToDesc();
                    result.Fails = new Fail[]
                    {
                        new Fail()
                        {
                            Code = result.Code,
                            Message = result.Message,
                        }
                    };
                    break;
            }
            // Unlike the single-result filters, no account-manager check follows the switch; here
            // AuthFail comes only from the per-failure checks above.
            return result;
        }

        /// <typeparam name="T2"></typeparam>
        /// <param name="auth"></param>
        /// <param name="funcApi"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Return Result<T2>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
        {
            // count limits the loop: it goes up before each attempt, so funcApi runs at most three
            // times and a fourth pass returns null.
            int count = 0;
            QuaveNor.Return jdDkReturn = null;
            while (true)
            {
                count++;
                if (count > 3)
                    return null;
                // Credentials are read again on every pass, so a reset made by ResetAuthSogou is
                // used on the retry.
                AuthHeader accessToken = Convert(auth);
                if (accessToken == null)
                    return new QuaveNor.Return() { Status = EStatus.AuthFail };
                Result<T2> apiResult = funcApi.Invoke(accessToken);
                jdDkReturn = ApiResultFilter(apiResult);
                switch (jdDkReturn.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // action is optional; when given, it receives the raw payload for both
                        // full and partial success.
                        if (action == null)
                            break;
                        action.Invoke(apiResult.data);
                        break;
                    case EStatus.WebFail:
                        return jdDkReturn;
                    case EStatus.AuthFail:
                        // If no reset handler is registered, the null-conditional yields null,
                        // which is not Normal, so the loop ends and returns the AuthFail result.
                        // Only a Normal reply leads to another attempt.
                        if (Auth.ResetAuthSogou?.Invoke(auth, jdDkReturn.Code) != EAuthStatus.Normal) break;
                        continue;
                }
                // This is reached after success, partial success, a failed reset, or any other
                // status such as Fail, so those results are returned without a retry.
                break;
            }
            return jdDkReturn;
        }

        /// <summary>
        /// 转换单收集单
        /// </summary>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="auth"></param>
        /// <param name="funcApi"></param>
        /// <param name="funcConver"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Return<T1> Result<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
        {
            // Follows the same retry scheme as the untyped Result, except that using up the three
            // attempts returns the last AuthFail result instead of null.
            int count = 0;
            QuaveNor.Return<T1> jdDkReturn = null;
            while (true)
            {
                count++;
                if (count > 3)
                    return jdDkReturn;
                AuthHeader accessToken = Convert(auth);
                if (accessToken == null)
                    return new QuaveNor.Return<T1>() { Status = EStatus.AuthFail };
                Result<T2> apiResult = funcApi.Invoke(accessToken);
                jdDkReturn = ApiResultFilter<T2, T1>(apiResult);
                switch (jdDkReturn.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // funcConver turns the raw payload into the T1 stored in Data; for the
                        // other statuses Data is not set.
                        jdDkReturn.Data = funcConver.Invoke(apiResult.data);
                        break;
                    case EStatus.WebFail:
                        return jdDkReturn;
                    case EStatus.AuthFail:
                        if (Auth.ResetAuthSogou?.Invoke(auth, jdDkReturn.Code) != EAuthStatus.Normal) break;
                        continue;
                }
                break;
            }
            return jdDkReturn;
        }

        /// <summary>
        /// Array counterpart of Result&lt;T2, T1&gt;: it filters through ApiResultArrayFilter, so
        /// Fails holds each reported failure, and funcConver maps the payload into Datas. Using up
        /// the three attempts returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
        {
            int count = 0;
            QuaveNor.ReturnArray<T1> jdDkReturn = null;
            while (true)
            {
                count++;
                if (count > 3)
                    return null;
                AuthHeader accessToken = Convert(auth);
                if (accessToken == null)
                    return new QuaveNor.ReturnArray<T1>() { Status = EStatus.AuthFail };
                Result<T2> apiResult = funcApi.Invoke(accessToken);
                jdDkReturn = ApiResultArrayFilter<T2, T1>(apiResult);
                switch (jdDkReturn.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // The converter gets the raw payload for both full and partial success; on
                        // the other statuses Datas stays unset.
                        jdDkReturn.Datas = funcConver.Invoke(apiResult.data);
                        break;
                    case EStatus.WebFail:
                        return jdDkReturn;
                    case EStatus.AuthFail:
                        if (Auth.ResetAuthSogou?.Invoke(auth, jdDkReturn.Code) != EAuthStatus.Normal) break;
                        continue;
                }
                break;
            }
            return jdDkReturn;
        }
        /// <summary>
        /// In this overload the converter receives the Fails array built by the filter instead of
        /// apiResult.data, so Datas comes from the per-failure records. On a plain success the
        /// filter does not assign Fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<Fail[], T1[]> funcConver) where T2 : class, new() where T1 : class, new()
        {
            int count = 0;
            QuaveNor.ReturnArray<T1> jdDkReturn = null;
            while (true)
            {
                count++;
                if (count > 3)
                    return null;
                AuthHeader accessToken = Convert(auth);
                if (accessToken == null)
                    return new QuaveNor.ReturnArray<T1>() { Status = EStatus.AuthFail };
                Result<T2> apiResult = funcApi.Invoke(accessToken);
                jdDkReturn = ApiResultArrayFilter<T2, T1>(apiResult);
                switch (jdDkReturn.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // The Fails array passed here may hold null slots only when the filter
                        // returned early, and that happens only on AuthFail, so it does not reach
                        // this branch.
                        jdDkReturn.Datas = funcConver.Invoke(jdDkReturn.Fails);
                        break;
                    case EStatus.WebFail:
                        return jdDkReturn;
                    case EStatus.AuthFail:
                        // This is the same reset-and-retry rule as the other loops: a reply other
                        // than Normal, including no handler at all, ends the loop with the
                        // AuthFail result.
                        if (Auth.ResetAuthSogou?.Invoke(auth, jdDkReturn.Code) != EAuthStatus.Normal) break;
                        continue;
                }
                break;
            }
            return jdDkReturn;
        }
    }
}

/*
 * Shared base for Baidu API wrappers: it runs a caller-supplied API call with an auth header,
 * turns the raw Result<T2> into Return, Return<T1> or ReturnArray<T1>, and converts the payload
 * with a caller-supplied function. Every Result and Results method takes the same path: Convert
 * builds the header from Auth, funcApi performs the call, a filter maps ResultStatus to EStatus
 * and failure codes, and on Success or PartFail the data is converted and returned. On AuthFail
 * the static Auth.ResetAuthBaidu hook is asked to re-authorize and the call repeats, with at most
 * three API calls in total. The filters ask AccountInvalidManager which codes count as Baidu token
 * errors.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// Declares no fields, so each method works only on its arguments and on the static
    /// Auth.ResetAuthBaidu hook.
    /// </summary>
    public abstract class BasicApiBaidu
    {
        #region 基础数据处理

        /// <summary>
        /// 将Auth转成AuthHeader
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AuthHeader Convert(Auth auth)
        {
            var authInfo = auth.GetAuth();
            // A missing auth record, or one whose state is Cancel, yields null. Every Result and
            // Results caller turns that null into an immediate AuthFail without calling the API.
            if (authInfo == null || authInfo.State == EAuthStatus.Cancel)
            {
                return null;
            }
            // The header comes from the inner record's own GetAuth. The direct cast throws
            // InvalidCastException if that object is not an AuthHeader.
            return (AuthHeader)authInfo.GetAuth();
        }

        /// <summary>
        /// API调用状态过滤
        ///  /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return ApiResultFilter<T2>(Result<T2> apiResult) where T2 : class, new()
        {
            // The switch fills Status and Code. A ResultStatus not listed leaves both as a new
            // Return holds them.
            var result = new Return();
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    result.Status = EStatus.Success;
                    break;

                case ResultStatus.PartFail:
                    result.Status = EStatus.PartFail;
                    // Only the first failure's code is kept. With failures whose codes are 100 and
                    // 200, Code becomes 100 and the second is dropped. With no failures, Code is
                    // left unset.
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        result.Code = apiResult.header.failures[0].code;
                    }

                    break;

                case ResultStatus.Fail:
                    result.Status = EStatus.Fail;
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        result.Code = apiResult.header.failures[0].code;
                    }

                    break;

                // SysFail, DataIsEmpty and WebFail carry no server failure list, so fixed local
                // codes stand in: -4, -9 and -5. SysFail and DataIsEmpty both map to Fail, so only
                // Code tells them apart.
                case ResultStatus.SysFail:
                    result.Status = EStatus.Fail;
                    result.Code = -4;
                    break;

                case ResultStatus.DataIsEmpty:
                    result.Status = EStatus.Fail;
                    result.Code = -9;
                    break;

                case ResultStatus.WebFail:
                    result.Status = EStatus.WebFail;
                    result.Code = -5;
                    break;
            }
            // Runs after the switch so it can override any status, Success included, whenever the
            // chosen code is a Baidu token error. This AuthFail is what makes the Result loops try
            // re-authorization.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Baidu, result.Code))
            {
                result.Status = EStatus.AuthFail;
            }
            return result;
        }

        /// <summary>
        /// API调用状态过滤
        ///  /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return<T1> ApiResultFilter<T2, T1>(Result<T2> apiResult) where T2 : class, new() where T1 : class, new()
        {
            // Same mapping as the non-generic filter, but yields a Return<T1> whose Data the typed
            // Result method fills afterwards.
            var result = new Return<T1>();
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    result.Status = EStatus.Success;
                    break;

                case ResultStatus.PartFail:
                    result.Status = EStatus.PartFail;
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        result.Code = apiResult.header.failures[0].code;
                    }

                    break;

                case ResultStatus.Fail:
                    result.Status = EStatus.Fail;
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        result.Code = apiResult.header.failures[0].code;
                    }

                    break;

                case ResultStatus.SysFail:
                    result.Status = EStatus.Fail;
                    result.Code = -4;
                    break;

                case ResultStatus.DataIsEmpty:
                    result.Status = EStatus.Fail;
                    result.Code = -9;
                    break;

                case ResultStatus.WebFail:
                    result.Status = EStatus.WebFail;
                    result.Code = -5;
                    break;
            }
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Baidu, result.Code))
            {
                result.Status = EStatus.AuthFail;
            }
            return result;
        }

        /// <summary>
        /// API调用状态过滤
        ///  /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<T1> ApiResultArrayFilter<T2, T1>(Result<T2> apiResult) where T2 : class, new() where T1 : class, new()
        {
            // Unlike the single-result filters, this one keeps every failure with its position
            // rather than only the first code. It leaves result.Code unset for Fail and PartFail.
            var result = new ReturnArray<T1>();
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    result.Status = EStatus.Success;
                    break;

                case ResultStatus.PartFail:
                    result.Status = EStatus.PartFail;
                    if (apiResult.header != null && apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        result.Fails = new Fail[apiResult.header.failures.Length];
                        for (var i = 0; i < apiResult.header.failures.Length; i++)
                        {
                            result.Fails[i] = new Fail
                            {
                                Code = apiResult.header.failures[i].code,
                                Postion = apiResult.header.failures[i].pos
                            };
                            // The token check runs per failure and returns at the first match, so
                            // later slots of Fails stay null. With three failures where the second
                            // is a token error, Fails[2] is never filled.
                            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Baidu, result.Fails[i].Code))
                            {
                                result.Status = EStatus.AuthFail;
                                return result;
                            }
                        }
                    }

                    break;

                case ResultStatus.Fail:
                    result.Status = EStatus.Fail;
                    if (apiResult.header != null && apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        result.Fails = new Fail[apiResult.header.failures.Length];
                        for (var i = 0; i < apiResult.header.failures.Length; i++)
                        {
                            result.Fails[i] = new Fail
                            {
                                Code = apiResult.header.failures[i].code,
                                Postion = apiResult.header.failures[i].pos
                            };
                            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Baidu, result.Fails[i].Code))
                            {
                                result.Status = EStatus.AuthFail;
                                return result;
                            }
                        }
                    }

                    break;

                // System, empty-data and network failures get one synthetic Fail entry mirroring
                // Code and the description text, so callers can read Fails the same way in every
                // case. These codes are not passed through the token-error check.
                case ResultStatus.SysFail:
                    result.Status = EStatus.Fail;
                    result.Code = -4;
                    result.Message = ESystemError.SystemError.ToDesc();
                    result.Fails = new[]
                    {
                        new Fail { Code = result.Code, Message = result.Message }
                    };
                    break;

                case ResultStatus.DataIsEmpty:
                    result.Status = EStatus.Fail;
                    result.Code = -9;
                    result.Message = ESystemError.DataIsEmpty.ToDesc();
                    result.Fails = new[]
                    {
                        new Fail { Code = result.Code, Message = result.Message }
                    };
                    break;

                case ResultStatus.WebFail:
                    result.Status = EStatus.WebFail;
                    result.Code = -5;
                    result.Message = ESystemError.WebError.ToDesc();
                    result.Fails = new[]
                    {
                        new Fail { Code = result.Code, Message = result.Message }
                    };
                    break;
            }

            return result;
        }

        #endregion

        #region Result

        /// <summary>
        /// 接口调用操作
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="auth">授权登录数据</param>
        /// <param name="funcApi">API调用函数</param>
        /// <param name="funcConver">数据转换函数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return<T1> Result<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1> funcConver) where T1 : class, new() where T2 : class, new()
        {
            // count caps the loop at three calls of funcApi. A fourth pass returns the last
            // filtered result, which at that point is still AuthFail.
            var count = 0;
            Return<T1> apiResult = null;
            bool reset;
            do
            {
                count++;
                if (count > 3) { return apiResult; }
                // The header is rebuilt on every pass, so any change ResetAuthBaidu makes to auth
                // is seen by the next call.
                var authAuthz = Convert(auth);
                if (authAuthz == null) { return new Return<T1>() { Status = EStatus.AuthFail }; }
                var response = funcApi(authAuthz);
                apiResult = ApiResultFilter<T2, T1>(response);
                switch (apiResult.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // Only the first data item of the response is converted. PartFail counts
                        // as usable here, so Data is set alongside the failure code.
                        apiResult.Data = funcConver(response.FirstData());
                        return apiResult;
                    // AuthFail falls out of the switch to the reset step. Any other non-success
                    // status returns at once with no retry.
                    case EStatus.AuthFail:
                        break;
                    default:
                        return apiResult;
                }

                //授权失败重新登录
                reset = Auth.ResetAuthBaidu?.Invoke(auth, apiResult.Code) != EAuthStatus.Normal;
            } while (!reset);

            // Reached when the reset hook is absent or answers anything other than Normal. The
            // null-conditional call then yields null or that status, which differs from Normal, so
            // the loop ends with the AuthFail result. Example: AuthFail, a Normal reset, then
            // Success on the second pass returns with data. Three AuthFail passes with Normal
            // resets end at the count check instead.
            return apiResult;
        }

        /// <summary>
        /// Untyped variant: instead of converting the payload, it hands the first data item to an
        /// optional action, which callers may omit when only the status matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return Result<T2>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Action<T2> action = default) where T2 : class, new()
        {
            var count = 0;
            Return apiResult = null;
            bool reset;
            do
            {
                count++;
                // As in the typed overload, the last result, still AuthFail, is returned once
                // attempts run out.
                if (count > 3) { return apiResult; }
                var authAuthz = Convert(auth);
                if (authAuthz == null) { return new Return() { Status = EStatus.AuthFail }; }
                var response = funcApi(authAuthz);
                // Uses the non-generic filter, so Code holds the first failure's code, and that
                // code is what the reset hook receives.
                apiResult = ApiResultFilter(response);
                switch (apiResult.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // When action is null, FirstData is not evaluated at all, because the
                        // null-conditional call skips its argument.
                        action?.Invoke(response.FirstData());
                        return apiResult;
                    case EStatus.AuthFail:
                        break;
                    default:
                        return apiResult;
                }

                //授权失败重新登录
                reset = Auth.ResetAuthBaidu?.Invoke(auth, apiResult.Code) != EAuthStatus.Normal;
            } while (!reset);
            // Same exit as the typed overload: reached when the reset hook is missing or reports a
            // status other than Normal.
            return apiResult;
        }

        /// <summary>
        /// 接口调用操作
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="auth">授权登录数据</param>
        /// <param name="funcApi">API调用函数</param>
        /// <param name="funcConver">数据转换函数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1> funcConver) where T1 : class, new() where T2 : class, new()
        {
            var count = 0;
            ReturnArray<T1> apiResult = null;
            bool reset;
            do
            {
                count++;
                if (count > 3) { return apiResult; }
                // Same retry shape as Result: at most three API calls, re-authorization on
                // AuthFail, and an immediate return for other non-success statuses.
                var head = Convert(auth);
                if (head == null) return new ReturnArray<T1> { Status = EStatus.AuthFail };
                var response = funcApi(head);
                // The array filter keeps every failure with its position, so PartFail results
                // carry both Fails and, below, the converted data.
                apiResult = ApiResultArrayFilter<T2, T1>(response);
                switch (apiResult.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // Datas gets exactly one converted entry per list element, in list order.
                        // An empty data list yields an empty array rather than null.
                        var datalist = response.GetDataList();
                        apiResult.Datas = new T1[datalist.Count];
                        for (var i = 0; i < datalist.Count; i++)
                        {
                            apiResult.Datas[i] = funcConver(datalist[i]);
                        }
                        return apiResult;
                    case EStatus.AuthFail:
                        break;
                    default:
                        return apiResult;
                }

                //授权失败重新登录
                reset = Auth.ResetAuthBaidu?.Invoke(auth, apiResult.Code) != EAuthStatus.Normal;
            } while (!reset);

            // Reached when re-authorization is unavailable or does not report Normal; the AuthFail
            // result is returned as is.
            return apiResult;
        }

        /// <summary>
        /// For APIs whose first data item already holds the whole collection: the converter turns
        /// that single item into the full T1 array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1[]> funcConver) where T1 : class, new() where T2 : class, new()
        {
            var count = 0;
            ReturnArray<T1> apiResult = null;
            bool reset;
            do
            {
                count++;
                if (count > 3) { return apiResult; }
                var head = Convert(auth);
                if (head == null) return new ReturnArray<T1> { Status = EStatus.AuthFail };
                var response = funcApi(head);
                apiResult = ApiResultArrayFilter<T2, T1>(response);
                switch (apiResult.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // The converter alone decides the length of Datas. No per-element
                        // conversion happens here, unlike the list-based overload.
                        apiResult.Datas = funcConver(response.FirstData());
                        return apiResult;
                    case EStatus.AuthFail:
                        break;
                    default:
                        return apiResult;
                }

                //授权失败重新登录
                reset = Auth.ResetAuthBaidu?.Invoke(auth, apiResult.Code) != EAuthStatus.Normal;
            } while (!reset);

            // Same exit as the other Results overloads when the reset hook is missing or does not
            // return Normal.
            return apiResult;
        }

        /// <summary>
        /// 接口调用操作
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="auth">授权登录数据</param>
        /// <param name="funcApi">API调用函数</param>
        /// <param name="funcConver">数据转换函数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<Fail[], T1[]> funcConver) where T1 : class, new() where T2 : class, new()
        {
            // Builds Datas from the Fail entries (code and position) that the array filter
            // collected, not from the response payload. The response is used only for its status
            // and failures.
            var count = 0;
            ReturnArray<T1> apiResult = null;
            bool reset;
            do
            {
                count++;
                if (count > 3) { return apiResult; }
                var head = Convert(auth);
                if (head == null) return new ReturnArray<T1> { Status = EStatus.AuthFail };
                var response = funcApi(head);
                apiResult = ApiResultArrayFilter<T2, T1>(response);
                switch (apiResult.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // On PartFail, Fails holds one entry per server failure, so the converter
                        // sees each failed position. On Success the filter does not set Fails.
                        apiResult.Datas = funcConver(apiResult.Fails);
                        return apiResult;
                    case EStatus.AuthFail:
                        break;
                    default:
                        return apiResult;
                }

                //授权失败重新登录
                reset = Auth.ResetAuthBaidu?.Invoke(auth, apiResult.Code) != EAuthStatus.Normal;
            } while (!reset);

            // Reached after a reset that did not return Normal, or with no reset hook; the last
            // AuthFail result goes back unchanged.
            return apiResult;
        }

        #endregion
    }
}

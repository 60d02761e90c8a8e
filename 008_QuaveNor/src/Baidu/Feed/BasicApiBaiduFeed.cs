/*
 * Converts raw Baidu feed API results into the program's Return, Return<T1> and ReturnArray<T1>
 * shapes, and wraps API calls in a bounded retry loop. Each auth-based wrapper resolves an
 * AuthHeader through Convert and runs the supplied API delegate. It then passes the raw result
 * through one of the filters to set status, code and messages, and converts the payload on Success
 * or PartFail. When a filter reports AuthFail, the wrapper asks Auth.ResetAuthBaiduFeed to recover
 * the account and, if it does, starts another pass, so the API delegate runs at most three times
 * per call. Error texts come from GetErrorMessage, which prefers the library's message for a code
 * over the API's own text.
 */
using Prilarix.Common;
using QuaveNor.Baidu.Feed.Api;
using System;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// Has no fields; derived classes call its protected members, which read the static
    /// Auth.ResetAuthBaiduFeed hook and the static AccountInvalidManager and ErrorManager lookups.
    /// </summary>
    public abstract class BasicApiBaiduFeed
    {
        /// <summary>
        /// Yields null when the account has no auth record or its record is in the Cancel state,
        /// and every auth-based wrapper here turns that null into an immediate AuthFail without
        /// calling the API; otherwise the record's own GetAuth value is cast to AuthHeader.
        /// </summary>
        protected AuthHeader Convert(Auth auth)
        {
            var file = auth.GetAuth();
            if (file == null || file.State == EAuthStatus.Cancel)
                return null;

            return (AuthHeader)file.GetAuth();
        }

        /// <summary>
        /// Maps the transport-level ResultStatus to an EStatus plus code and message for a
        /// single-result call; with FAIL or Unknown only the first entry of header.failures is read
        /// and the rest are ignored.
        /// </summary>
        protected Return ApiResultFilter<T2>(Result<T2> apiResult) where T2 : class, new()
        {
            var ret = new Return();
            switch (apiResult.status)
            {
                case ResultStatus.SUCCESS:
                    ret.Status = EStatus.Success;
                    break;
                case ResultStatus.FAIL:
                    {
                        // FAIL means the platform answered with a failure list, so it is kept
                        // apart from a full Fail as PartFail, and the wrappers still convert data
                        // for it.
                        ret.Status = EStatus.PartFail;
                        // A null or empty failures list leaves Code and Message at their defaults,
                        // so the token check after the switch sees the default code.
                        if (apiResult.header.failures != null)
                        {
                            if (apiResult.header.failures.Length >= 1)
                            {
                                ret.Code = apiResult.header.failures[0].code;
                                ret.Message = GetErrorMessage(ret.Code, apiResult.header.failures[0].message);
                            }
                        }
                    }
                    break;
                case ResultStatus.Unknown:
                    {
                        // Unknown reads the failures the same way as FAIL but reports a full Fail,
                        // so the wrappers skip data conversion for it.
                        ret.Status = EStatus.Fail;
                        if (apiResult.header.failures != null)
                        {
                            if (apiResult.header.failures.Length >= 1)
                            {
                                ret.Code = apiResult.header.failures[0].code;
                                ret.Message = GetErrorMessage(ret.Code, apiResult.header.failures[0].message);
                            }
                        }
                    }
                    break;
                // These statuses carry no platform failure list, so each gets a fixed ESystemError
                // code and no message; only ApiResultArrayFilter also fills in a description for
                // them.
                case ResultStatus.SystemError:
                    ret.Status = EStatus.Fail;
                    ret.Code = (int)ESystemError.SystemError;
                    break;
                case ResultStatus.JSONError:
                    ret.Status = EStatus.Fail;
                    ret.Code = (int)ESystemError.DataIsEmpty;
                    break;
                case ResultStatus.WebError:
                    ret.Status = EStatus.WebFail;
                    ret.Code = (int)ESystemError.WebError;
                    break;
            }

            // Runs after every branch, so a token-error code turns PartFail or Fail into AuthFail,
            // which is what triggers the reset-and-retry path in the Result wrappers; for Success,
            // Code is never set, so the check sees its default value.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.百度信息流, ret.Code))
                ret.Status = EStatus.AuthFail;

            return ret;
        }

        /// <summary>
        /// Same mapping as the non-generic overload, but it returns a Return&lt;T1&gt; so the
        /// caller can attach converted data afterwards; the filter itself never sets Data.
        /// </summary>
        protected Return<T1> ApiResultFilter<T2, T1>(Result<T2> apiResult) where T2 : class, new() where T1 : class, new()
        {
            var ret = new Return<T1>();
            switch (apiResult.status)
            {
                case ResultStatus.SUCCESS:
                    ret.Status = EStatus.Success;
                    break;
                case ResultStatus.FAIL:
                    {
                        ret.Status = EStatus.PartFail;
                        if (apiResult.header.failures != null)
                        {
                            if (apiResult.header.failures.Length >= 1)
                            {
                                ret.Code = apiResult.header.failures[0].code;
                                ret.Message = GetErrorMessage(ret.Code, apiResult.header.failures[0].message);
                            }
                        }
                    }
                    break;
                case ResultStatus.Unknown:
                    {
                        ret.Status = EStatus.Fail;
                        if (apiResult.header.failures != null)
                        {
                            if (apiResult.header.failures.Length >= 1)
                            {
                                ret.Code = apiResult.header.failures[0].code;
                                ret.Message = GetErrorMessage(ret.Code, apiResult.header.failures[0].message);
                            }
                        }
                    }
                    break;
                case ResultStatus.SystemError:
                    ret.Status = EStatus.Fail;
                    ret.Code = (int)ESystemError.SystemError;
                    break;
                case ResultStatus.JSONError:
                    ret.Status = EStatus.Fail;
                    ret.Code = (int)ESystemError.DataIsEmpty;
                    break;
                case ResultStatus.WebError:
                    ret.Status = EStatus.WebFail;
                    ret.Code = (int)ESystemError.WebError;
                    break;
            }

            if (AccountInvalidManager.IsAccountTokenError(EPlatform.百度信息流, ret.Code))
                ret.Status = EStatus.AuthFail;

            return ret;
        }

        /// <summary>
        /// Array variant: it keeps every failure rather than only the first, recording each one's
        /// code, message and pos so that callers can tell which request items failed.
        /// </summary>
        protected ReturnArray<T1> ApiResultArrayFilter<T2, T1>(Result<T2> apiResult) where T2 : class, new() where T1 : class, new()
        {
            var ret = new ReturnArray<T1>();
            switch (apiResult.status)
            {
                case ResultStatus.SUCCESS:
                    ret.Status = EStatus.Success;
                    break;
                case ResultStatus.FAIL:
                    {
                        ret.Status = EStatus.PartFail;
                        if (apiResult.header.failures != null)
                        {
                            if (apiResult.header.failures.Length >= 1)
                            {
                                // Fails gets one slot per reported failure, filled in the order
                                // the platform listed them.
                                ret.Fails = new Fail[apiResult.header.failures.Length];
                                for (var i = 0; i < apiResult.header.failures.Length; i++)
                                {
                                    var message = GetErrorMessage(ret.Code, apiResult.header.failures[i].message);
                                    ret.Fails[i] = new Fail
                                    {
                                        Code = apiResult.header.failures[i].code,
                                        Postion = apiResult.header.failures[i].pos,
                                        Message = message,
                                    };

                                    // Each failure is checked as it is added, and the method
                                    // returns at the first token-error code, so later slots of
                                    // Fails stay null; unlike the single-result filters, there is
                                    // no check on ret.Code after the switch.
                                    if (AccountInvalidManager.IsAccountTokenError(EPlatform.百度信息流, ret.Fails[i].Code))
                                    {
                                        ret.Status = EStatus.AuthFail;
                                        return ret;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case ResultStatus.Unknown:
                    {
                        // Same per-failure handling as FAIL, but the status starts as Fail, so no
                        // data is converted unless a token error turns it into AuthFail.
                        ret.Status = EStatus.Fail;
                        if (apiResult.header.failures != null)
                        {
                            if (apiResult.header.failures.Length >= 1)
                            {
                                ret.Fails = new Fail[apiResult.header.failures.Length];
                                for (var i = 0; i < apiResult.header.failures.Length; i++)
                                {
                                    var message = GetErrorMessage(ret.Code, apiResult.header.failures[i].message);
                                    ret.Fails[i] = new Fail
                                    {
                                        Code = apiResult.header.failures[i].code,
                                        Postion = apiResult.header.failures[i].pos,
                                        Message = message,
                                    };

                                    if (AccountInvalidManager.IsAccountTokenError(EPlatform.百度信息流, ret.Fails[i].Code))
                                    {
                                        ret.Status = EStatus.AuthFail;
                                        return ret;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case ResultStatus.SystemError:
                    // For local failures, a single Fail entry repeats the top-level code and its
                    // enum description, so Fails is non-null for these statuses; its Postion is
                    // left at its default.
                    ret.Status = EStatus.Fail;
                    ret.Code = (int)ESystemError.SystemError;
                    ret.Message = ESystemError.SystemError.ToDesc();
                    ret.Fails = new Fail[] { new Fail { Code = ret.Code, Message = ret.Message } };
                    break;
                case ResultStatus.JSONError:
                    ret.Status = EStatus.Fail;
                    ret.Code = (int)ESystemError.DataIsEmpty;
                    ret.Message = ESystemError.DataIsEmpty.ToDesc();
                    ret.Fails = new Fail[] { new Fail { Code = ret.Code, Message = ret.Message } };
                    break;
                case ResultStatus.WebError:
                    ret.Status = EStatus.WebFail;
                    ret.Code = (int)ESystemError.WebError;
                    ret.Message = ESystemError.WebError.ToDesc();
                    ret.Fails = new Fail[] { new Fail { Code = ret.Code, Message = ret.Message } };
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Runs the call at most three times. A fourth pass returns the last result.
        /// </summary>
        protected Return Result<T2>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
        {
            var tryCount = 0;
            Return ret = null;
            do
            {
                tryCount++;
                if (tryCount > 3)
                    return ret;

                // The header is fetched again on every pass, so a token replaced by the reset hook
                // on the previous pass is used by the next call.
                var acc = Convert(auth);
                // Returns a fresh AuthFail without calling the reset hook, even on a retry pass.
                if (acc == null)
                    return new Return { Status = EStatus.AuthFail };

                var ar = funcApi(acc);
                ret = ApiResultFilter(ar);
                switch (ret.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // Only the first data entry goes to the callback; the returned Return
                        // carries status, code and message only.
                        action?.Invoke(ar.FirstData());
                        break;
                    case EStatus.AuthFail:
                        // Retries only when the reset hook exists and recovered the account (a
                        // refreshed token or a new login). If the hook is missing or ends in Error,
                        // the AuthFail result is returned as is.
                        if ((Auth.ResetAuthBaiduFeed?.Invoke(auth, ret.Code) ?? EAuthStatus.Error) != EAuthStatus.Error)
                            continue;
                        break;
                    default:
                        break;
                }
                // Every status other than a recovered AuthFail ends the loop here; continue is the
                // only way back to the top.
                break;
            } while (true);

            return ret;
        }

        /// <summary>
        /// Same retry loop as Result&lt;T2&gt;, but on Success or PartFail the first data entry is
        /// converted into ret.Data; a fourth pass returns the third pass's AuthFail result, whose
        /// Data is unset.
        /// </summary>
        protected Return<T1> Result<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1> funcConver)
            where T2 : class, new() where T1 : class, new()
        {
            var tryCount = 0;
            Return<T1> ret = null;
            do
            {
                tryCount++;
                if (tryCount > 3)
                    return ret;

                var acc = Convert(auth);
                if (acc == null)
                    return new Return<T1> { Status = EStatus.AuthFail };

                var ar = funcApi(acc);
                ret = ApiResultFilter<T2, T1>(ar);
                switch (ret.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        ret.Data = funcConver(ar.FirstData());
                        break;
                    case EStatus.AuthFail:
                        if ((Auth.ResetAuthBaiduFeed?.Invoke(auth, ret.Code) ?? EAuthStatus.Error) != EAuthStatus.Error)
                            continue;
                        break;
                    default:
                        break;
                }
                break;
            } while (true);

            return ret;
        }

        /// <summary>
        /// Single-call variant for requests that need no AuthHeader: it calls funcApi once, never
        /// calls the reset hook, and returns AuthFail results unchanged.
        /// </summary>
        protected Return<T1> Result<T2, T1>(Func<Result<T2>> funcApi, Func<T2, T1> funcConver)
            where T2 : class, new() where T1 : class, new()
        {
            var tryCount = 0;
            Return<T1> ret = null;
            if (tryCount + 1 > 3)
                return ret;

            var ar = funcApi();
            ret = ApiResultFilter<T2, T1>(ar);
            switch (ret.Status)
            {
                case EStatus.Success:
                case EStatus.PartFail:
                    ret.Data = funcConver(ar.FirstData());
                    break;
                case EStatus.AuthFail:
                    break;
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Converts each item of body.data in order, so Datas has exactly one entry per returned
        /// item, with no link to request positions; otherwise the retry loop matches Result&lt;T2,
        /// T1&gt;.
        /// </summary>
        protected ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1> funcConver)
            where T2 : class, new() where T1 : class, new()
        {
            var tryCount = 0;
            ReturnArray<T1> ret = null;
            do
            {
                tryCount++;
                if (tryCount > 3)
                    return ret;
                var head = Convert(auth);
                if (head == null) return new ReturnArray<T1> { Status = EStatus.AuthFail };
                var ar = funcApi(head);
                ret = ApiResultArrayFilter<T2, T1>(ar);
                switch (ret.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        var source = ar.body.data;

                        ret.Datas = new T1[source.Count];
                        for (var i = 0; i < source.Count; i++)
                        {
                            ret.Datas[i] = funcConver(source[i]);
                        }
                        break;
                    case EStatus.AuthFail:
                        if ((Auth.ResetAuthBaiduFeed?.Invoke(auth, ret.Code) ?? EAuthStatus.Error) != EAuthStatus.Error)
                            continue;
                        break;
                    default:
                        break;
                }
                break;
            } while (true);

            return ret;
        }

        /// <summary>
        /// Gives the converter each item's request position as well as its data, for responses that
        /// list only the successful items in request order.
        /// </summary>
        protected ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<int, T2, T1> funcConver)
            where T2 : class, new() where T1 : class, new()
        {
            var tryCount = 0;
            ReturnArray<T1> ret = null;
            do
            {
                tryCount++;
                if (tryCount > 3)
                    return ret;
                var head = Convert(auth);
                if (head == null) return new ReturnArray<T1> { Status = EStatus.AuthFail };
                var ar = funcApi(head);
                ret = ApiResultArrayFilter<T2, T1>(ar);
                switch (ret.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        var source = ar.body.data;

                        ret.Datas = new T1[source.Count];
                        // i walks every request position, counted as failures plus returned items;
                        // positions named in Fails are skipped, and j advances only for returned
                        // items. Example: three items with a failure at position 1 give Datas[0] =
                        // funcConver(0, source[0]) and Datas[1] = funcConver(2, source[1]).
                        for (int i = 0, j = 0; i < ret.Fails.Length + ret.Datas.Length; i++)
                        {
                            if (!Array.Exists(ret.Fails, a => a.Postion == i))
                            {
                                ret.Datas[j] = funcConver(i, source[j]);
                                j++;
                            }
                        }
                        break;
                    case EStatus.AuthFail:
                        if ((Auth.ResetAuthBaiduFeed?.Invoke(auth, ret.Code) ?? EAuthStatus.Error) != EAuthStatus.Error)
                            continue;
                        break;
                    default:
                        break;
                }
                break;
            } while (true);

            return ret;
        }

        /// <summary>
        /// Hands the first data entry to funcConver, which builds the whole Datas array itself, for
        /// responses whose single payload holds the item list.
        /// </summary>
        protected ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1[]> funcConver)
            where T2 : class, new() where T1 : class, new()
        {
            var tryCount = 0;
            ReturnArray<T1> ret = null;
            do
            {
                tryCount++;
                if (tryCount > 3)
                    return ret;
                var head = Convert(auth);
                if (head == null) return new ReturnArray<T1> { Status = EStatus.AuthFail };
                var ar = funcApi(head);
                ret = ApiResultArrayFilter<T2, T1>(ar);
                switch (ret.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        ret.Datas = funcConver(ar.FirstData());
                        break;
                    case EStatus.AuthFail:
                        if ((Auth.ResetAuthBaiduFeed?.Invoke(auth, ret.Code) ?? EAuthStatus.Error) != EAuthStatus.Error)
                            continue;
                        break;
                    default:
                        break;
                }
                break;
            } while (true);

            return ret;
        }

        /// <summary>
        /// Prefers the message ErrorManager holds for this platform and code, and falls back to the
        /// API's own message when the library returns null or empty text, or text containing the
        /// fixed marker phrase checked here.
        /// </summary>
        private string GetErrorMessage(long code, string message)
        {
            var libMessage = ErrorManager.GetErrorMessage(EPlatform.百度信息流, code);
            if (string.IsNullOrEmpty(libMessage) || libMessage.Contains("未知类型错误"))
                return message;

            return libMessage;
        }
    }
}

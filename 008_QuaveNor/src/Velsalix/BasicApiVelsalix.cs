/*
 * Maps raw results from Velsalix API calls into the project's Return, Return<T1> and
 * ReturnArray<T1> types, and wraps each call in a loop that reauthorizes and retries. A derived
 * class calls Result or Results with an auth, a request delegate and an optional callback or
 * converter. Each pass gets a header through Convert, sends the request, and maps the response
 * with one of the filters. When the mapped status is AuthFail, Auth.ResetAuthVelsalix is asked to
 * repair the auth, and a Normal answer starts another pass, up to three requests in all. The
 * filters turn ResultStatus into EStatus plus a code, and AccountInvalidManager decides which
 * codes count as token errors.
 */
using QuaveNor.Interface;
using Prilarix.Common;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// 神马推基础实现
    /// </summary>
    public abstract class BasicApiVelsalix
    {
        /// <summary>
        /// 验证结果转换规则
        /// </summary>
        /// <typeparam name="T2">响应数据类型</typeparam>
        /// <param name="apiResult">响应参数</param>
        /// <returns>返回结果</returns>
        protected Return ApiResultFilter<T2>(Result<T2> apiResult)
            where T2 : class, new()
        {
            // If apiResult.status matches none of the cases, Status and Code stay as the
            // constructor left them.
            Return rT = new Return();
            // apiResult must be non-null, and for PartialSuccess and Fail its header must be
            // non-null too, because both are dereferenced without checks.
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    rT.Status = EStatus.Success;
                    break;
                case ResultStatus.PartialSuccess:
                    rT.Status = EStatus.PartFail;
                    // Only the first failure's code is kept. A null or empty failures array leaves
                    // Code as constructed while Status still says PartFail.
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        rT.Code = apiResult.header.failures[0].code;
                    }
                    break;
                case ResultStatus.Fail:
                    rT.Status = EStatus.Fail;
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        rT.Code = apiResult.header.failures[0].code;
                    }
                    break;
                // SystemFail, DataIsEmpty and WebException have no server failure entries, so each
                // gets a fixed local code: -4, -9 or -5. The array filter pairs these with the
                // SystemError, DataIsEmpty and WebError descriptions.
                case ResultStatus.SystemFail:
                    rT.Status = EStatus.Fail;
                    rT.Code = -4;
                    break;
                case ResultStatus.DataIsEmpty:
                    rT.Status = EStatus.Fail;
                    rT.Code = -9;
                    break;
                case ResultStatus.WebException:
                    rT.Status = EStatus.WebFail;
                    rT.Code = -5;
                    break;
            }

            // This check runs after every case, including Success, and overrides Status with
            // AuthFail while keeping Code. For example, a Fail whose first failure code is
            // recognized as a token error comes back as AuthFail with that code, and the Result
            // wrappers then try to reauthorize.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Velsalix, rT.Code))
            {
                rT.Status = EStatus.AuthFail;
            }

            return rT;
        }

        /// <summary>
        /// 验证结果转换规则
        /// </summary>
        /// <typeparam name="T2">响应数据类型</typeparam>
        /// <typeparam name="T1">转换数据类型</typeparam>
        /// <param name="apiResult">响应参数</param>
        /// <returns>返回结果</returns>
        protected Return<T1> ApiResultFilter<T2, T1>(Result<T2> apiResult)
            where T2 : class, new()
            where T1 : class, new()
        {
            // Uses the same mapping as the non-generic filter. Data is never filled here;
            // Result<T2, T1> assigns it after conversion.
            Return<T1> rT = new Return<T1>();
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    rT.Status = EStatus.Success;
                    break;
                case ResultStatus.PartialSuccess:
                    rT.Status = EStatus.PartFail;
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        rT.Code = apiResult.header.failures[0].code;
                    }
                    break;
                case ResultStatus.Fail:
                    rT.Status = EStatus.Fail;
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        rT.Code = apiResult.header.failures[0].code;
                    }
                    break;
                case ResultStatus.SystemFail:
                    rT.Status = EStatus.Fail;
                    rT.Code = -4;
                    break;
                case ResultStatus.DataIsEmpty:
                    rT.Status = EStatus.Fail;
                    rT.Code = -9;
                    break;
                case ResultStatus.WebException:
                    rT.Status = EStatus.WebFail;
                    rT.Code = -5;
                    break;
            }

            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Velsalix, rT.Code))
            {
                rT.Status = EStatus.AuthFail;
            }

            return rT;
        }

        /// <summary>
        /// 验证结果转换规则
        /// </summary>
        /// <typeparam name="T2">响应数据类型</typeparam>
        /// <typeparam name="T1">转换数据类型</typeparam>
        /// <param name="apiResult">响应参数</param>
        /// <returns>返回结果</returns>
        protected ReturnArray<T1> ApiResultArrayFilter<T2, T1>(Result<T2> apiResult)
            where T2 : class, new()
            where T1 : class, new()
        {
            // Unlike the single-result filters, this one copies every failure with its position
            // and applies the token check per failure, not to rT.Code.
            ReturnArray<T1> rT = new ReturnArray<T1>();
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    rT.Status = EStatus.Success;
                    break;
                case ResultStatus.PartialSuccess:
                    rT.Status = EStatus.PartFail;
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        // For server failures the per-item codes live only in Fails; rT.Code
                        // itself is not assigned in these two cases.
                        rT.Fails = new Fail[apiResult.header.failures.Length];
                        for (int i = 0; i < apiResult.header.failures.Length; i++)
                        {
                            rT.Fails[i] = new Fail
                            {
                                Code = apiResult.header.failures[i].code,
                                Postion = apiResult.header.failures[i].pos
                            };

                            // The first failure with a token-error code ends the method at once.
                            // With three failures where the second is a token error, Fails[0] and
                            // Fails[1] are filled, Fails[2] stays null and Status is AuthFail.
                            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Velsalix, rT.Fails[i].Code))
                            {
                                rT.Status = EStatus.AuthFail;
                                return rT;
                            }
                        }
                    }
                    break;
                case ResultStatus.Fail:
                    rT.Status = EStatus.Fail;
                    if (apiResult.header.failures != null && apiResult.header.failures.Length >= 1)
                    {
                        rT.Fails = new Fail[apiResult.header.failures.Length];
                        for (int i = 0; i < apiResult.header.failures.Length; i++)
                        {
                            rT.Fails[i] = new Fail
                            {
                                Code = apiResult.header.failures[i].code,
                                Postion = apiResult.header.failures[i].pos
                            };
                            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Velsalix, rT.Fails[i].Code))
                            {
                                rT.Status = EStatus.AuthFail;
                                return rT;
                            }
                        }
                    }
                    break;
                case ResultStatus.SystemFail:
                    rT.Status = EStatus.Fail;
                    rT.Code = -4;
                    // Local failures set Code, Message and a single Fail carrying both, so callers
                    // reading Fails always see one entry for them. These codes are not passed to
                    // the token check.
                    rT.Message = ESystemError.SystemError.ToDesc();
                    rT.Fails = new Fail[] {
                        new Fail(){
                            Code = rT.Code,
                            Message = rT.Message
                        }
                    };
                    break;
                case ResultStatus.DataIsEmpty:
                    rT.Status = EStatus.Fail;
                    rT.Code = -9;
                    rT.Message = ESystemError.DataIsEmpty.ToDesc();
                    rT.Fails = new Fail[] {
                        new Fail(){
                            Code = rT.Code,
                            Message = rT.Message
                        }
                    };
                    break;
                case ResultStatus.WebException:
                    rT.Status = EStatus.WebFail;
                    rT.Code = -5;
                    rT.Message = ESystemError.WebError.ToDesc();
                    rT.Fails = new Fail[] {
                        new Fail(){
                            Code = rT.Code,
                            Message = rT.Message
                        }
                    };
                    break;
            }
            return rT;
        }

        /// <summary>
        /// 按新规则执行API验证请求，需要重新授权则再请求
        /// </summary>
        /// <typeparam name="T2">响应数据类型</typeparam>
        /// <param name="auth">授权</param>
        /// <param name="funcApi">API请求方法</param>
        /// <param name="action">延时返回</param>
        /// <returns>请求结果</returns>
        protected Return Result<T2>(QuaveNor.Auth auth, System.Func<AuthHeader, Result<T2>> funcApi, System.Action<T2> action = null)
            where T2 : class, new()
        {
            // n counts passes through the loop, and rT keeps the latest mapped result so it can be
            // returned once the limit is passed.
            int n = 0;
            Return rT = null;
            do
            {
                // This allows at most three requests: the fourth pass returns the last AuthFail
                // result.
                n++;
                if (n > 3)
                {
                    return rT;
                }

                // Convert is called again on every pass so that a retry uses the auth that
                // ResetAuthVelsalix has just updated.
                AuthHeader authHeader = Convert(auth);
                if (authHeader == null)
                {
                    return new Return
                    {
                        Status = EStatus.AuthFail
                    };
                }

                // funcApi's response goes straight into the filter; its body is passed on only for
                // Success or PartFail.
                Result<T2> apiResult = funcApi(authHeader);
                rT = ApiResultFilter(apiResult);

                switch (rT.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        if (action != null)
                        {
                            // action also receives the body on PartFail, so it must cope with
                            // partial data. When action is null, the result is returned without
                            // side effects.
                            action(apiResult.body);
                        }
                        break;
                    case EStatus.AuthFail:
                        // If ResetAuthVelsalix is unset, ?. gives null, which is not Normal, so
                        // the AuthFail result is returned without a retry. Any answer other than
                        // Normal also stops the loop.
                        if (Auth.ResetAuthVelsalix?.Invoke(auth, rT.Code) == EAuthStatus.Normal)
                        {
                            // continue goes to the while (true) test and back to the top, where n
                            // is increased before the next request.
                            continue;
                        }
                        break;
                }

                // Every outcome except a retry, including Fail and WebFail, leaves the loop here
                // with the mapped result.
                break;
            } while (true);

            return rT;
        }

        /// <summary>
        /// 按新规则执行API验证请求，需要重新授权则再请求
        /// </summary>
        /// <typeparam name="T2">响应数据类型</typeparam>
        /// <typeparam name="T1">转换数据类型</typeparam>
        /// <param name="auth">授权</param>
        /// <param name="funcApi">API请求方法</param>
        /// <param name="funcConver">响应转换方法 Func(T2,T1)</param>
        /// <returns>请求结果</returns>
        protected Return<T1> Result<T2, T1>(QuaveNor.Auth auth, System.Func<AuthHeader, Result<T2>> funcApi, System.Func<T2, T1> funcConver)
            where T2 : class, new()
            where T1 : class, new()
        {
            // Same retry loop as the non-generic Result; only how the body reaches the caller
            // differs.
            int n = 0;
            Return<T1> rT = null;
            do
            {
                n++;
                if (n > 3)
                {
                    // As in the other wrappers, exhausting the retries returns the last AuthFail
                    // result.
                    return rT;
                }
                AuthHeader authHeader = Convert(auth);
                if (authHeader == null)
                {
                    return new Return<T1>
                    {
                        Status = EStatus.AuthFail
                    };
                }

                Result<T2> apiResult = funcApi(authHeader);
                // On failure Data is left unset, so callers must check Status before reading Data.
                rT = ApiResultFilter<T2, T1>(apiResult);
                if (rT.Status == EStatus.AuthFail)
                {
                    // The code passed to the reset is the first server failure code, or a local
                    // negative code, kept by the filter.
                    if (Auth.ResetAuthVelsalix?.Invoke(auth, rT.Code) == EAuthStatus.Normal)
                    {
                        continue;
                    }
                }
                else if (rT.Status == EStatus.Success || rT.Status == EStatus.PartFail)
                {
                    // funcConver runs only for Success and PartFail, and it receives the body
                    // unchanged in both cases.
                    rT.Data = funcConver(apiResult.body);
                }
                break;
            } while (true);

            return rT;
        }

        /// <summary>
        /// 按新规则执行API验证请求，需要重新授权则再请求
        /// </summary>
        /// <typeparam name="T2">响应数据类型</typeparam>
        /// <typeparam name="T1">转换数据类型</typeparam>
        /// <param name="auth">授权</param>
        /// <param name="funcApi">API请求方法</param>
        /// <param name="funcConver">响应转换方法</param>
        /// <returns>请求结果</returns>
        protected ReturnArray<T1> Results<T2, T1>(QuaveNor.Auth auth, System.Func<AuthHeader, Result<T2>> funcApi, System.Func<T2, T1[]> funcConver)
            where T2 : class, new()
            where T1 : class, new()
        {
            // Array version: the mapped result keeps every failure with its position, and
            // converted items go into Datas.
            int n = 0;
            ReturnArray<T1> rT = null;
            do
            {
                n++;
                if (n > 3)
                {
                    return rT;
                }
                // A cancelled or missing account fails as AuthFail without sending the request.
                AuthHeader authHeader = Convert(auth);
                if (authHeader == null)
                {
                    return new ReturnArray<T1>
                    {
                        Status = EStatus.AuthFail
                    };
                }
                Result<T2> apiResult = funcApi(authHeader);
                // For server failures the array filter leaves rT.Code as constructed, so
                // ResetAuthVelsalix receives that value rather than a failure code; the per-item
                // codes are in rT.Fails.
                rT = ApiResultArrayFilter<T2, T1>(apiResult);
                if (rT.Status == EStatus.AuthFail)
                {
                    if (Auth.ResetAuthVelsalix?.Invoke(auth, rT.Code) == EAuthStatus.Normal)
                    {
                        continue;
                    }
                }
                else if (rT.Status == EStatus.Success || rT.Status == EStatus.PartFail)
                {
                    // Datas comes from the body; Fails from the filter remains alongside it on
                    // PartFail, so callers can match failed positions.
                    rT.Datas = funcConver(apiResult.body);
                }
                break;
            } while (true);
            return rT;
        }

        /// <summary>
        /// 按新规则执行API验证请求，需要重新授权则再请求
        /// </summary>
        /// <typeparam name="T2">响应数据类型</typeparam>
        /// <typeparam name="T1">转换数据类型</typeparam>
        /// <param name="auth">授权</param>
        /// <param name="funcApi">API请求方法</param>
        /// <param name="funcConver">响应转换方法 Func(Fail[],T1[]) </param>
        /// <returns>请求结果</returns>
        protected ReturnArray<T1> Results<T2, T1>(QuaveNor.Auth auth, System.Func<AuthHeader, Result<T2>> funcApi, System.Func<Fail[], T1[]> funcConver)
            where T2 : class, new()
            where T1 : class, new()
        {
            // Differs from the other Results overload only in feeding the converter rT.Fails
            // instead of the response body.
            int n = 0;
            ReturnArray<T1> rT = null;
            do
            {
                n++;
                if (n > 3)
                {
                    return rT;
                }
                AuthHeader authHeader = Convert(auth);
                if (authHeader == null)
                {
                    return new ReturnArray<T1>
                    {
                        Status = EStatus.AuthFail
                    };
                }
                Result<T2> apiResult = funcApi(authHeader);
                rT = ApiResultArrayFilter<T2, T1>(apiResult);
                if (rT.Status == EStatus.AuthFail)
                {
                    if (Auth.ResetAuthVelsalix?.Invoke(auth, rT.Code) == EAuthStatus.Normal)
                    {
                        continue;
                    }
                }
                else if (rT.Status == EStatus.Success || rT.Status == EStatus.PartFail)
                {
                    // On Success the filter does not assign Fails, and on PartialSuccess without
                    // failure entries neither. In both cases funcConver sees whatever ReturnArray
                    // starts with, so it must handle that.
                    rT.Datas = funcConver(rT.Fails);
                }
                break;
            } while (true);
            return rT;
        }

        /// <summary>
        /// 转换授权认证
        /// </summary>
        /// <param name="auth">授权</param>
        /// <returns>授权认证头</returns>
        protected AuthHeader Convert(QuaveNor.Auth auth)
        {
            // The outer GetAuth gives an object with a State and an inner GetAuth. A null object
            // or the Cancel state yields no header, which every wrapper turns into AuthFail
            // without sending a request.
            var rT = auth.GetAuth();
            if (rT == null || rT.State == EAuthStatus.Cancel)
            {
                return null;
            }
            // The cast assumes the inner GetAuth returns an AuthHeader for this platform.
            return (AuthHeader)rT.GetAuth();
        }

    }
}

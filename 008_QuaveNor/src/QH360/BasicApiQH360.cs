/*
 * Wraps calls to the 360 search API in shared status translation and a bounded re-authorisation
 * retry. Each Result or Results helper gets an AuthHeader through Convert and calls the caller's
 * API delegate. It then passes the raw Result<T2> through a filter method, which maps ResultStatus
 * to an EStatus and an error code and raises token errors to AuthFail. On success or partial
 * failure the helper hands the response body to the caller's action or converter. On AuthFail it
 * asks Auth.ResetAuthQh360 to refresh credentials and tries again, making at most three API calls
 * per invocation. ToReturnArray maps a result on its own, with no retry and no token check.
 */
using System;
using System.Data;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;
using QuaveNor.QH360.Api;
using Newtonsoft.Json.Linq;


using QuaveNor;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 360搜索API
    /// </summary>
    public class BasicApiQH360
    {
        /// <summary>
        /// 默认错误
        /// </summary>
        /// <returns></returns>
        protected Return ApiResultFilter<T2>(Result<T2> apiResult) where T2 : class, new()
        {
            // Builds a Return that carries only a status and a code. A status the switch does not
            // cover leaves Status and Code at the defaults of a new Return.
            Return r = new Return();

            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    //正常结束
                    r.Status = EStatus.Success;
                    break;
                case ResultStatus.PartFail:
                    //部分成功
                    r.Status = EStatus.PartFail;
                    // Only the first failure's code is kept and later failures are dropped. A null
                    // or empty failures array leaves Code at its default.
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        r.Code = apiResult.failures[0].code;
                    }
                    break;
                case ResultStatus.Fail:
                    //全部失败
                    r.Status = EStatus.Fail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        r.Code = apiResult.failures[0].code;
                    }
                    break;
                case ResultStatus.SystemFailure:
                // System-level and local failures both become the single SystemError code, so Code
                // cannot tell them apart.
                case ResultStatus.LocalFail:
                    //系统异常
                    r.Status = EStatus.Fail;
                    r.Code = (long)ESystemError.SystemError;
                    break;
                case ResultStatus.DataIsEmpty:
                    r.Status = EStatus.Fail;
                    r.Code = (long)ESystemError.DataIsEmpty;
                    break;
                case ResultStatus.WebFail:
                    r.Status = EStatus.WebFail;
                    r.Code = (long)ESystemError.WebError;
                    break;
            }
            // This check runs after the switch so that any branch, including a code taken from the
            // service's first failure, can be raised to AuthFail. The retry helpers use that
            // status to start re-authorisation.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.QH360, r.Code))
            {
                r.Status = EStatus.AuthFail;
            }
            return r;

        }

        /// <summary>
        /// 默认错误
        /// </summary>
        /// <returns></returns>
        protected Return<T1> ApiResultFilter<T2, T1>(Result<T2> apiResult)
            where T2 : class, new()
            where T1 : class, new()
        {
            // Uses the same mapping as the non-generic ApiResultFilter but returns a Return<T1>.
            // This method leaves Data unset; the calling helper fills it afterwards.
            Return<T1> r = new Return<T1>();

            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    //正常结束
                    r.Status = EStatus.Success;
                    break;
                case ResultStatus.PartFail:
                    //部分成功
                    r.Status = EStatus.PartFail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        r.Code = apiResult.failures[0].code;
                    }
                    break;
                case ResultStatus.Fail:
                    //全部失败
                    r.Status = EStatus.Fail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        r.Code = apiResult.failures[0].code;
                    }
                    break;
                case ResultStatus.SystemFailure:
                case ResultStatus.LocalFail:
                    //系统异常
                    r.Status = EStatus.Fail;
                    r.Code = (long)ESystemError.SystemError;
                    break;
                case ResultStatus.DataIsEmpty:
                    r.Status = EStatus.Fail;
                    r.Code = (long)ESystemError.DataIsEmpty;
                    break;
                case ResultStatus.WebFail:
                    r.Status = EStatus.WebFail;
                    r.Code = (long)ESystemError.WebError;
                    break;
            }
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.QH360, r.Code))
            {
                r.Status = EStatus.AuthFail;
            }
            return r;
        }

        /// <summary>
        /// 默认错误(列表)
        /// </summary>
        protected ReturnArray<T1> ApiResultArrayFilter<T2, T1>(Result<T2> apiResult)
            where T2 : class, new()
            where T1 : class, new()
        {
            // List variant of the mapping. Besides Status and Code it records per-item failures in
            // Fails. For system-level outcomes it also sets Message from the error enum's
            // description.
            ReturnArray<T1> r = new ReturnArray<T1>();

            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    //正常结束
                    r.Status = EStatus.Success;
                    break;
                case ResultStatus.PartFail:
                    //部分成功
                    r.Status = EStatus.PartFail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        // Each failure becomes a Fail, with a null id mapped to 0 and no Message
                        // copied. For failures [{code 5, id null}, {code 7, id 12}], Fails holds
                        // (5, 0) and (7, 12) and Code becomes 5.
                        r.Fails = new Fail[apiResult.failures.Length];
                        for (int i = 0; i < apiResult.failures.Length; i++)
                        {
                            r.Fails[i] = new Fail()
                            {
                                Code = apiResult.failures[i].code,
                                Id = apiResult.failures[i].id == null ? 0 : (long)apiResult.failures[i].id,
                            };
                            // A token error on any item returns AuthFail at once. Fails is then
                            // filled only up to that item, and Code has not been assigned yet.
                            if (AccountInvalidManager.IsAccountTokenError(EPlatform.QH360, r.Fails[i].Code))
                            {
                                r.Status = EStatus.AuthFail;
                                return r;
                            }
                        }
                        r.Code = apiResult.failures[0].code;
                    }
                    break;
                case ResultStatus.Fail:
                    //全部失败
                    r.Status = EStatus.Fail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        r.Code = apiResult.failures[0].code;
                        // Every failure is copied here, including its description, and there is no
                        // per-item token check. The check after the switch sees only the first
                        // code.
                        r.Fails = apiResult.failures.Select(x => new Fail
                        {
                            Code = x.code,
                            Message = x.desc,
                            Id = x.id == null ? 0 : (long)x.id
                        }).ToArray();
                    }
                    break;
                case ResultStatus.SystemFailure:
                case ResultStatus.LocalFail:
                    //系统异常
                    r.Status = EStatus.Fail;
                    r.Code = (long)ESystemError.SystemError;
                    r.Message = ESystemError.SystemError.ToDesc();
                    // One synthetic Fail mirrors Code and Message, so a caller reading Fails still
                    // finds an entry for system errors.
                    r.Fails = new Fail[] { new Fail() { Code = r.Code, Message = r.Message } };
                    break;
                case ResultStatus.DataIsEmpty:
                    r.Status = EStatus.Fail;
                    r.Code = (long)ESystemError.DataIsEmpty;
                    r.Message = ESystemError.DataIsEmpty.ToDesc();
                    r.Fails = new Fail[] { new Fail() { Code = r.Code, Message = r.Message } };
                    break;
                case ResultStatus.WebFail:
                    r.Status = EStatus.WebFail;
                    r.Code = (long)ESystemError.WebError;
                    r.Message = ESystemError.WebError.ToDesc();
                    r.Fails = new Fail[] { new Fail() { Code = r.Code, Message = r.Message } };
                    break;
            }
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.QH360, r.Code))
            {
                r.Status = EStatus.AuthFail;
            }
            return r;
        }

        /// <summary>
        /// 转化为360请求头
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        protected AuthHeader Convert(QuaveNor.Auth auth)
        {
            // Turns the shared auth object into the SDK header. A cancelled authorisation yields
            // null, which every retry helper turns into an immediate AuthFail without calling the
            // API.
            var tmpAuth = auth.GetAuth();
            if (tmpAuth.State == EAuthStatus.Cancel)
            {
                return null;
            }
            // The inner GetAuth result is cast directly, so a value that is not an AuthHeader
            // throws InvalidCastException here.
            return (AuthHeader)tmpAuth.GetAuth();
        }


        #region 公共方法

        /// <summary>公用方法（固定认证信息）</summary>
        /// <typeparam name="T2">SDK类型</typeparam>
        /// <param name="auth">授权信息</param>
        /// <param name="funcApi">处理方法</param>
        /// <param name="action">处理方法</param>
        /// <returns></returns>
        protected QuaveNor.Return Result<T2>(QuaveNor.Auth auth, Func<AuthHeader, Result<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
        {
            // retryCount is tested before it is incremented, so calls run at counts 0, 1 and 2. A
            // fourth pass returns the last mapped result, which can only be the AuthFail from the
            // third call.
            int retryCount = 0;
            Return apiReturn = null;
            do
            {
                //超出重试次数
                if ((retryCount++) >= 3)
                {
                    return apiReturn;
                }
                //获取认证头
                AuthHeader header = Convert(auth);
                if (header == null)
                {
                    // A missing header means the authorisation is cancelled. Returning here skips
                    // ResetAuthQh360, so a cancelled account is never retried.
                    return new Return() { Status = EStatus.AuthFail };
                }
                //执行API接口
                Result<T2> apiResult = funcApi(header);
                //处理API返回信息
                apiReturn = ApiResultFilter(apiResult);
                switch (apiReturn.Status)
                {
                    //完成
                    case EStatus.Success:
                    // The optional action gets the body as it is, possibly null, on both full and
                    // partial success.
                    case EStatus.PartFail:
                        if (action != null)
                        {
                            action(apiResult.body);
                        }
                        break;
                    //重新授权
                    case EStatus.AuthFail:
                        // In a do-while, continue jumps to the loop condition. ResetAuthQh360 is
                        // called with the failing code: a result of 0 starts another attempt, and
                        // any other value ends the loop and returns the AuthFail result.
                        continue;
                    //失败直接退出
                    default:
                        break;
                }
                // Every outcome other than AuthFail leaves the loop here without evaluating the
                // condition, so re-authorisation follows only an AuthFail.
                break;
            } while (Auth.ResetAuthQh360(auth, apiReturn.Code) == 0);
            return apiReturn;
        }


        /// <summary>公用方法（固定认证信息）</summary> 
        /// <typeparam name="T1">返回类型</typeparam>  
        /// <typeparam name="T2">SDK类型</typeparam>      
        /// <param name="auth">授权信息</param>
        /// <param name="funcApi">处理方法</param>      
        /// <param name="funcConver">处理方法</param>
        /// <returns></returns>
        protected Return<T1> Result<T2, T1>(QuaveNor.Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1> funcConver)
            where T2 : class, new()
            where T1 : class, new()
        {
            // Same retry shape as the action-based Result, except that the body is converted into
            // Data on success or partial failure.
            int retryCount = 0;
            Return<T1> apiReturn = null;
            do
            {
                //超出重试次数
                if ((retryCount++) >= 3)
                {
                    return apiReturn;
                }
                //获取认证头
                AuthHeader header = Convert(auth);
                if (header == null)
                {
                    return new Return<T1>() { Status = EStatus.AuthFail };
                }
                //执行API接口
                Result<T2> apiResult = funcApi(header);
                //处理API返回信息
                apiReturn = ApiResultFilter<T2, T1>(apiResult);

                switch (apiReturn.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // funcConver receives the body even when it is null, so the converter must
                        // cope with a missing body.
                        apiReturn.Data = funcConver(apiResult.body);
                        break;
                    case EStatus.AuthFail:
                        continue;
                    default:
                        break;

                }
                break;
            } while (Auth.ResetAuthQh360?.Invoke(auth, apiReturn.Code) == 0);
            return apiReturn;
        }

        /// <summary>公用方法（固定认证信息）</summary>
        /// <typeparam name="T1">返回类型</typeparam>  
        /// <typeparam name="T2">SDK类型</typeparam>      
        /// <param name="auth">授权信息</param>
        /// <param name="funcApi">处理方法</param>      
        /// <param name="funcConver">处理方法</param>
        /// <returns></returns>
        protected ReturnArray<T1> Results<T2, T1>(QuaveNor.Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1[]> funcConver)
          where T2 : class, new()
          where T1 : class, new()
        {
            // List version of the retry helper. It maps through ApiResultArrayFilter, so Fails and
            // Message are filled as well.
            int retryCount = 0;
            ReturnArray<T1> apiReturn = null;
            do
            {
                //超出重试次数
                if ((retryCount++) >= 3)
                {
                    return apiReturn;
                }
                //获取认证头
                AuthHeader header = Convert(auth);
                if (header == null)
                {
                    return new ReturnArray<T1>() { Status = EStatus.AuthFail };
                }
                Result<T2> apiResult = funcApi(header);
                //处理API返回信息
                apiReturn = ApiResultArrayFilter<T2, T1>(apiResult);

                switch (apiReturn.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        {
                            var obj = apiResult.body;
                            // A null body skips conversion and leaves Datas unset while keeping
                            // the success or partial status. This break leaves only the switch;
                            // the break after it leaves the loop.
                            if (obj == null)
                            {
                                break;
                            }
                            apiReturn.Datas = funcConver(obj);
                        }
                        break;
                    case EStatus.AuthFail:
                        continue;
                    default:
                        break;
                }
                break;
            } while (Auth.ResetAuthQh360?.Invoke(auth, apiReturn.Code) == 0);
            return apiReturn;
        }

        /// <summary>
        /// 公用方法（固定认证信息，按失败信息转换）
        /// </summary>
        protected ReturnArray<T1> Results<T2, T1>(QuaveNor.Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<Fail[], T1[]> funcConver)
            where T2 : class, new()
            where T1 : class, new()
        {
            // This variant builds the result items from the Fails array made by
            // ApiResultArrayFilter instead of from the body. The body is only checked for null.
            int retryCount = 0;
            ReturnArray<T1> apiReturn = null;
            do
            {
                //超出重试次数
                if ((retryCount++) >= 3)
                {
                    return apiReturn;
                }
                //获取认证头
                AuthHeader header = Convert(auth);
                if (header == null)
                {
                    return new ReturnArray<T1>() { Status = EStatus.AuthFail };
                }
                Result<T2> apiResult = funcApi(header);
                //处理API返回信息
                apiReturn = ApiResultArrayFilter<T2, T1>(apiResult);

                switch (apiReturn.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        {
                            var obj = apiResult.body;
                            if (obj == null)
                            {
                                break;
                            }
                            // On Success, ApiResultArrayFilter does not assign Fails, so
                            // funcConver receives whatever value ReturnArray starts with.
                            apiReturn.Datas = funcConver(apiReturn.Fails);
                        }
                        break;
                    case EStatus.AuthFail:
                        continue;
                    default:
                        break;
                }
                break;
            } while (Auth.ResetAuthQh360?.Invoke(auth, apiReturn.Code) == 0);
            return apiReturn;
        }

        #endregion

        #region 返回结果转换

        /// <summary>
        /// API返回结果转换成列表结果
        /// </summary>
        /// <typeparam name="TBody">返回类</typeparam>
        /// <typeparam name="TData">结果类</typeparam>
        /// <param name="apiResult">API返回结果</param>
        /// <param name="converter">转换方法</param>
        /// <returns>转换后的列表结果</returns>
        internal ReturnArray<TData> ToReturnArray<TBody, TData>(Result<TBody> apiResult, Converter<TBody, TData[]> converter)
             where TBody : class, new()
             where TData : class, new()
        {
            // Maps a single API result to a ReturnArray. It makes no API call, does not retry and
            // does not check for token errors.
            ReturnArray<TData> r = new ReturnArray<TData>();
            switch (apiResult.status)
            {
                case ResultStatus.Success:
                    r.Status = EStatus.Success;
                    // On success the converter runs even when the body is null.
                    r.Datas = converter(apiResult.body);
                    break;
                case ResultStatus.PartFail:
                    r.Status = EStatus.PartFail;
                    // A partial result is converted only when a body exists, and Code comes from
                    // the first failure.
                    if (apiResult.body != null)
                    {
                        r.Datas = converter(apiResult.body);
                    }
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        r.Code = apiResult.failures[0].code;
                    }
                    break;
                case ResultStatus.Fail:
                    r.Status = EStatus.Fail;
                    if (apiResult.failures != null && apiResult.failures.Length >= 1)
                    {
                        r.Code = apiResult.failures[0].code;
                    }
                    break;
                case ResultStatus.DataIsEmpty:
                // All four system-level outcomes, DataIsEmpty included, report the WebError code
                // here.
                case ResultStatus.SystemFailure:
                case ResultStatus.WebFail:
                case ResultStatus.LocalFail:
                    r.Status = EStatus.Fail;
                    r.Code = (long)ESystemError.WebError;
                    break;
            }
            return r;
        }
        #endregion


    }
}

/*
 * Converts results from Kuaishou API delegates into the program's Return, Return<T2> and
 * ReturnArray<T2> shapes, and retries when a credential can be renewed. The authenticated Result
 * and Results wrappers build an AuthHeader from the Auth through Convert and invoke the caller's
 * API delegate with it. They then map the returned status and code with Convert or ConvertArray,
 * and on success or partial failure pass the data to the caller's action or converter. When the
 * mapped status is AuthFail, Auth.ResetAuthKuaishou is asked to repair the credential; a reply of
 * Normal starts another attempt, for at most three API calls. The AddKs methods pass report rows
 * to DataManager.Methods and return the int it gives back.
 */
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Interface;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Base for Kuaishou API classes: derived classes supply the API delegates and converters, and
    /// get back replies whose status already reflects the token-error check.
    /// </summary>
    public abstract class BasicApiKuaishou
    {
        /// <summary>
        /// 转换账户
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AuthHeader Convert(Auth auth)
        {
            // GetAuth is called twice: first on the Auth, to get the credential record whose State
            // is checked, then on that record, to get the object that is cast to the header.
            var auth1 = auth.GetAuth();
            if (auth1 is null || auth1.State == EAuthStatus.Cancel)
            {
                // Null tells the wrappers that the credential is missing or cancelled; each of
                // them turns it into an AuthFail reply without calling the API.
                return null;
            }

            // A non-null object of another type makes this cast throw InvalidCastException; a null
            // object passes through as a null header.
            return (AuthHeader)auth1.GetAuth();
        }

        /// <summary>
        /// 转换值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private QuaveNor.Return Convert<T>(Result<T> result) where T : class, new()
        {
            var returnInfo = new QuaveNor.Return();

            // Success copies no code or message, so Code keeps whatever a new Return holds. The
            // system-side statuses get fixed codes and no message: SysFail gets -4, DataIsEmpty
            // gets -9 and WebFail gets -5. A status not listed leaves the new object untouched.
            switch (result.status)
            {
                case ResultStatus.Success:
                    returnInfo.Status = QuaveNor.EStatus.Success;
                    break;
                case ResultStatus.PartFail:
                    returnInfo.Status = QuaveNor.EStatus.PartFail;
                    returnInfo.Code = result.code;
                    returnInfo.Message = result.message;
                    break;
                case ResultStatus.Fail:
                    returnInfo.Status = QuaveNor.EStatus.Fail;
                    returnInfo.Code = result.code;
                    returnInfo.Message = result.message;
                    break;
                // SysFail and DataIsEmpty both come out as Fail; only the code, -4 or -9, tells
                // them apart.
                case ResultStatus.SysFail:
                    returnInfo.Status = QuaveNor.EStatus.Fail;
                    returnInfo.Code = -4;
                    break;
                case ResultStatus.DataIsEmpty:
                    returnInfo.Status = QuaveNor.EStatus.Fail;
                    returnInfo.Code = -9;
                    break;
                case ResultStatus.WebFail:
                    returnInfo.Status = QuaveNor.EStatus.WebFail;
                    returnInfo.Code = -5;
                    break;
            }
            // This runs after the switch so that any code, whether copied from the platform or
            // fixed above, can turn the status into AuthFail. For example, a Fail whose platform
            // code IsAccountTokenError recognizes for Kuaishou leaves as AuthFail, and the
            // wrappers then try to reset the credential.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Kuaishou, returnInfo.Code))
            {
                returnInfo.Status = EStatus.AuthFail;
            }
            return returnInfo;
        }

        /// <summary>
        /// 转换值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private QuaveNor.Return<T2> Convert<T1, T2>(Result<T1> result) where T1 : class, new() where T2 : class, new()
        {
            var returnInfo = new QuaveNor.Return<T2>();

            // The mapping is the same as in the non-generic Convert. Data is not set here; the
            // wrapper fills it from the converter only on Success or PartFail.
            switch (result.status)
            {
                case ResultStatus.Success:
                    returnInfo.Status = QuaveNor.EStatus.Success;
                    break;
                case ResultStatus.PartFail:
                    returnInfo.Status = QuaveNor.EStatus.PartFail;
                    returnInfo.Code = result.code;
                    returnInfo.Message = result.message;
                    break;
                case ResultStatus.Fail:
                    returnInfo.Status = QuaveNor.EStatus.Fail;
                    returnInfo.Code = result.code;
                    returnInfo.Message = result.message;
                    break;
                case ResultStatus.SysFail:
                    returnInfo.Status = QuaveNor.EStatus.Fail;
                    returnInfo.Code = -4;
                    break;
                case ResultStatus.DataIsEmpty:
                    returnInfo.Status = QuaveNor.EStatus.Fail;
                    returnInfo.Code = -9;
                    break;
                case ResultStatus.WebFail:
                    returnInfo.Status = QuaveNor.EStatus.WebFail;
                    returnInfo.Code = -5;
                    break;
            }
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Kuaishou, returnInfo.Code))
            {
                returnInfo.Status = EStatus.AuthFail;
            }
            return returnInfo;
        }

        /// <summary>
        /// 转换值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private QuaveNor.ReturnArray<T2> ConvertArray<T1, T2>(Result<T1> result) where T1 : class, new() where T2 : class, new()
        {
            var returnInfo = new QuaveNor.ReturnArray<T2>();

            // Unlike the two Convert methods, every failure branch here also sets a Message and a
            // one-element Fails array holding the same code and message. For the fixed codes, the
            // message is the description of the matching ESystemError value.
            switch (result.status)
            {
                case ResultStatus.Success:
                    returnInfo.Status = QuaveNor.EStatus.Success;
                    break;
                case ResultStatus.PartFail:
                    returnInfo.Status = QuaveNor.EStatus.PartFail;
                    returnInfo.Code = result.code;
                    returnInfo.Message = result.message;
                    returnInfo.Fails = new QuaveNor.Fail[] { new QuaveNor.Fail { Code = result.code, Message = result.message } };
                    break;
                case ResultStatus.Fail:
                    returnInfo.Status = QuaveNor.EStatus.Fail;
                    returnInfo.Code = result.code;
                    returnInfo.Message = result.message;
                    returnInfo.Fails = new QuaveNor.Fail[] { new QuaveNor.Fail { Code = result.code, Message = result.message } };
                    break;
                case ResultStatus.SysFail:
                    returnInfo.Status = QuaveNor.EStatus.Fail;
                    returnInfo.Code = -4;
                    returnInfo.Message = ESystemError.SystemError.ToDesc();
                    returnInfo.Fails = new QuaveNor.Fail[] { new QuaveNor.Fail { Code = returnInfo.Code, Message = returnInfo.Message } };
                    break;
                case ResultStatus.DataIsEmpty:
                    returnInfo.Status = QuaveNor.EStatus.Fail;
                    returnInfo.Code = -9;
                    returnInfo.Message = ESystemError.DataIsEmpty.ToDesc();
                    returnInfo.Fails = new QuaveNor.Fail[] { new QuaveNor.Fail { Code = returnInfo.Code, Message = returnInfo.Message } };
                    break;
                case ResultStatus.WebFail:
                    returnInfo.Status = QuaveNor.EStatus.WebFail;
                    returnInfo.Code = -5;
                    returnInfo.Message = ESystemError.WebError.ToDesc();
                    returnInfo.Fails = new QuaveNor.Fail[] { new QuaveNor.Fail { Code = returnInfo.Code, Message = returnInfo.Message } };
                    break;
            }
            // The token-error check comes last here too, so a Fails array built above can sit in a
            // reply whose status is AuthFail.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.Kuaishou, returnInfo.Code))
            {
                returnInfo.Status = EStatus.AuthFail;
            }
            return returnInfo;
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Return Result<T1>(QuaveNor.Auth auth, Func<AuthHeader, Result<T1>> funcApi, Action<T1> action = null) where T1 : class, new()
        {
            // Counts attempts. With a handler that keeps returning false, the API is called three
            // times: attempts 1, 2 and 3 each continue, then the condition 3 <= 3 loops once more,
            // startIndex becomes 4 and the last AuthFail result is returned.
            var startIndex = 0;
            // This holds the latest converted reply, so that when the attempts run out, the result
            // of the last API call is what the caller gets.
            Return returnInfo = null;
            do
            {
                startIndex++;
                if (startIndex > 3)
                {
                    return returnInfo;
                }

                // The header is rebuilt on every pass, so a credential renewed by
                // ResetAuthKuaishou is used by the next call. If the credential has become missing
                // or cancelled, the reply is a bare AuthFail with no code.
                var newAuth = Convert(auth);
                if (newAuth is null)
                {
                    return new Return { Status = EStatus.AuthFail };
                }

                var result = funcApi.Invoke(newAuth);
                returnInfo = Convert(result);
                switch (returnInfo.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // This overload hands result.data to the caller's action; nothing from the
                        // data is written into returnInfo.
                        action?.Invoke(result.data);
                        break;
                    case EStatus.AuthFail:
                        // If ResetAuthKuaishou is null, the comparison is false and the AuthFail
                        // reply is returned at once. Only a reset that reports Normal causes
                        // another attempt. In a do-while, continue jumps to the loop condition,
                        // not straight back to the top.
                        if (Auth.ResetAuthKuaishou?.Invoke(auth, returnInfo.Code) == EAuthStatus.Normal)
                        {
                            continue;
                        }
                        break;
                    default:
                        break;
                }

                // Every path that does not continue leaves the loop after a single call.
                break;
            } while (startIndex <= 3);
            return returnInfo;
        }

        /// <summary>
        /// 返回转换值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Return<T2> Result<T1, T2>(QuaveNor.Auth auth, Func<AuthHeader, Result<T1>> funcApi, Func<T1, T2> funcConver) where T1 : class, new() where T2 : class, new()
        {
            // This uses the same retry scheme with the condition startIndex < 3. After a third
            // retried call, 3 < 3 is false, so the loop exits with that third AuthFail reply; the
            // API is still called at most three times.
            var startIndex = 0;
            Return<T2> returnInfo = null;
            do
            {
                startIndex++;
                if (startIndex > 3)
                {
                    return returnInfo;
                }

                var newAuth = Convert(auth);
                if (newAuth is null)
                {
                    return new Return<T2> { Status = EStatus.AuthFail };
                }

                var result = funcApi.Invoke(newAuth);
                returnInfo = Convert<T1, T2>(result);
                switch (returnInfo.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // Data is assigned only on Success or PartFail, from the converter's
                        // result; on other statuses it is left as a new Return<T2> holds it.
                        returnInfo.Data = funcConver.Invoke(result.data);
                        break;
                    case EStatus.AuthFail:
                        if (Auth.ResetAuthKuaishou?.Invoke(auth, returnInfo.Code) == EAuthStatus.Normal)
                        {
                            continue;
                        }
                        break;
                    default:
                        break;
                }

                break;
            } while (startIndex < 3);
            return returnInfo;
        }

        /// <summary>
        /// 返回转换值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.Return<T2> Result<T1, T2>(Func<Result<T1>> funcApi, Func<T1, T2> funcConver) where T1 : class, new() where T2 : class, new()
        {
            // Without an Auth there is no header and no reset. Every status reaches the break
            // after the switch, so the API is called once per call of this method. An AuthFail set
            // by the token check is returned unchanged.
            var startIndex = 0;
            Return<T2> returnInfo = null;
            do
            {
                startIndex++;
                if (startIndex > 3)
                {
                    return returnInfo;
                }

                var result = funcApi.Invoke();
                returnInfo = Convert<T1, T2>(result);
                switch (returnInfo.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // On Success or PartFail the converter always runs on result.data, even if
                        // a partial failure left that data incomplete.
                        returnInfo.Data = funcConver.Invoke(result.data);
                        break;
                    default:
                        break;
                }
                break;
            } while (startIndex < 3);
            return returnInfo;
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.ReturnArray<T2> Results<T1, T2>(QuaveNor.Auth auth, Func<AuthHeader, Result<T1>> funcApi, Func<T1, T2> funcConver) where T1 : class, new() where T2 : class, new()
        {
            // This overload fits a single-object response into the array shape; the retry and
            // reset rules are the same as in Result<T1, T2> with an Auth.
            var startIndex = 0;
            QuaveNor.ReturnArray<T2> returnInfo = null;
            do
            {
                startIndex++;
                if (startIndex > 3)
                {
                    return returnInfo;
                }

                // The header is rebuilt on each attempt; a missing or cancelled credential is
                // reported as an authorization failure without calling the API.
                var newAuth = Convert(auth);
                if (newAuth is null)
                {
                    return new ReturnArray<T2> { Status = EStatus.AuthFail };
                }

                var result = funcApi.Invoke(newAuth);
                returnInfo = ConvertArray<T1, T2>(result);
                switch (returnInfo.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // The one converted object is wrapped in a one-element array, so Datas has
                        // length 1 on Success or PartFail.
                        returnInfo.Datas = new T2[] { funcConver.Invoke(result.data) };
                        break;
                    case EStatus.AuthFail:
                        if (Auth.ResetAuthKuaishou?.Invoke(auth, returnInfo.Code) == EAuthStatus.Normal)
                        {
                            continue;
                        }
                        break;
                    default:
                        break;
                }
                break;
            } while (startIndex < 3);
            return returnInfo;
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected QuaveNor.ReturnArray<T2> Results<T1, T2>(QuaveNor.Auth auth, Func<AuthHeader, Result<T1>> funcApi, Func<T1, T2[]> funcConver) where T1 : class, new() where T2 : class, new()
        {
            // This differs from the overload above only in that the converter produces the whole
            // array.
            var startIndex = 0;
            QuaveNor.ReturnArray<T2> returnInfo = null;
            do
            {
                startIndex++;
                if (startIndex > 3)
                {
                    return returnInfo;
                }

                var newAuth = Convert(auth);
                if (newAuth is null)
                {
                    return new ReturnArray<T2> { Status = EStatus.AuthFail };
                }

                var result = funcApi.Invoke(newAuth);
                returnInfo = ConvertArray<T1, T2>(result);
                switch (returnInfo.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // The converter's array is stored as returned. If the converter returns
                        // null, Datas is null even though the status is Success or PartFail.
                        returnInfo.Datas = funcConver.Invoke(result.data);
                        break;
                    case EStatus.AuthFail:
                        if (Auth.ResetAuthKuaishou?.Invoke(auth, returnInfo.Code) == EAuthStatus.Normal)
                        {
                            continue;
                        }
                        break;
                    default:
                        break;
                }
                break;
            } while (startIndex < 3);
            return returnInfo;
        }

        // The store of the Ks report steps (Download.cs): one page of rows through DataManager.Methods.
        protected int AddKsAccountReport(Auth auth, System.Collections.Generic.List<QuaveNor.Model.AccountKsReport> data) => DataManager.Methods.AccountReport_AddArray(auth, data.ToArray());

        /// <summary>
        /// This follows the same pattern for plan rows. ToArray copies the list, so the caller may
        /// clear or reuse it after the call.
        /// </summary>
        protected int AddKsPlanReport(Auth auth, System.Collections.Generic.List<QuaveNor.Model.PlanKsReport> data) => DataManager.Methods.PlanReport_AddArray(auth, data.ToArray());

        /// <summary>
        /// This is the group-level counterpart; the int comes straight from GroupReport_AddArray.
        /// </summary>
        protected int AddKsGroupReport(Auth auth, System.Collections.Generic.List<QuaveNor.Model.GroupKsReport> data) => DataManager.Methods.GroupReport_AddArray(auth, data.ToArray());

        /// <summary>
        /// This is the idea-level counterpart, passing a copied array to IdeaReport_AddArray.
        /// </summary>
        protected int AddKsIdeaReport(Auth auth, System.Collections.Generic.List<QuaveNor.Model.IdeaKsReport> data) => DataManager.Methods.IdeaReport_AddArray(auth, data.ToArray());

        /// <summary>
        /// As with the other AddKs methods, a null list throws on ToArray before
        /// DataManager.Methods is reached, and an empty list is passed on as an empty array.
        /// </summary>
        protected int AddKsAdvIdeaReport(Auth auth, System.Collections.Generic.List<QuaveNor.Model.AdvIdeaKsReport> data) => DataManager.Methods.AdvIdeaReport_AddArray(auth, data.ToArray());
    }
}

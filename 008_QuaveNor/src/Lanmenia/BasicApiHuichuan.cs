/*
 * Wraps calls to a remote API behind one result shape: derived classes pass an Auth and a delegate
 * that takes an AuthHeader and returns a Result<T2>, and the Result and Results helpers turn that
 * into a Return, Return<T1> or ReturnArray<T1>. Each helper gets a header through Convert(Auth),
 * calls the delegate, and maps the raw status and failure details through one of the private
 * converters. It then either hands the body to a callback or converter or, on AuthFail, asks
 * Auth.ResetAuthHuichuan to renew credentials and tries again. Retries stop after three attempts,
 * and no state is kept between calls.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Lanmenia;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Interface;
using System.Web;
namespace QuaveNor.Lanmenia
{
    public abstract class BasicApiHuichuan
    {
        /// <summary>
        /// Returns null when the Auth yields no option or its state is Cancel, and every helper
        /// that takes an Auth turns that null into an AuthFail result; otherwise the inner GetAuth
        /// value is cast to AuthHeader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AuthHeader Convert(Auth auth)
        {
            var authopt = auth.GetAuth();
            if (authopt == null || authopt.State == QuaveNor.EAuthStatus.Cancel) return null;
            return (AuthHeader)authopt.GetAuth();
        }

        /// <summary>
        /// Maps a raw Result status to an EStatus plus code and message. For PartialSuccess and
        /// Fail, only the first entry of header.failures supplies Code and Message. The three local
        /// error cases use ESystemError codes instead. A status that matches no case leaves the new
        /// Return as constructed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Return Convert<T>(Result<T> result) where T : class, new()
        {
            Return entity = new Return();
            switch (result.status)
            {
                case ResultStatus.Success:
                    entity.Status = EStatus.Success;
                    break;
                case ResultStatus.PartialSuccess:
                    entity.Status = EStatus.PartFail;
                    if (result.header != null && result.header.failures != null && result.header.failures.Length >= 1)
                    {
                        entity.Code = result.header.failures[0].code;
                        entity.Message = result.header.failures[0].message;
                    }
                    break;
                case ResultStatus.Fail:
                    entity.Status = EStatus.Fail;
                    if (result.header != null && result.header.failures != null && result.header.failures.Length >= 1)
                    {
                        entity.Code = result.header.failures[0].code;
                        entity.Message = result.header.failures[0].message;
                    }
                    break;
                case ResultStatus.SystemFail:
                    entity.Status = EStatus.Fail;
                    entity.Code = (long)ESystemError.SystemError;
                    break;
                case ResultStatus.DataIsEmpty:
                    entity.Status = EStatus.Fail;
                    entity.Code = (long)ESystemError.DataIsEmpty;
                    break;
                case ResultStatus.WebException:
                    entity.Status = EStatus.WebFail;
                    entity.Code = (long)ESystemError.WebError;
                    break;
            }
            // Runs after every branch, so a code the account manager classes as a token error
            // overrides Fail or PartFail with AuthFail, which is what makes the Result helpers
            // attempt a credential reset.
            if (AccountInvalidManager.IsAccountTokenError(QuaveNor.EPlatform.HuiChuan, entity.Code))
                entity.Status = EStatus.AuthFail;

            return entity;
        }

        /// <summary>
        /// Same mapping as the single-result converter, producing a Return&lt;T1&gt; whose Data the
        /// caller fills later, once the status is known.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Return<T1> Convert<T2, T1>(Result<T2> result) where T2 : class, new() where T1 : class, new()
        {
            Return<T1> entity = new Return<T1>();
            switch (result.status)
            {
                case ResultStatus.Success:
                    entity.Status = EStatus.Success;
                    break;
                case ResultStatus.PartialSuccess:
                    entity.Status = EStatus.PartFail;
                    if (result.header != null && result.header.failures != null && result.header.failures.Length >= 1)
                    {
                        entity.Code = result.header.failures[0].code;
                        entity.Message = result.header.failures[0].message;
                    }

                    break;
                case ResultStatus.Fail:
                    entity.Status = EStatus.Fail;
                    if (result.header != null && result.header.failures != null && result.header.failures.Length >= 1)
                    {
                        entity.Code = result.header.failures[0].code;
                        entity.Message = result.header.failures[0].message;
                    }

                    break;
                case ResultStatus.SystemFail:
                    entity.Status = EStatus.Fail;
                    entity.Code = (long)ESystemError.SystemError;
                    break;
                case ResultStatus.DataIsEmpty:
                    entity.Status = EStatus.Fail;
                    entity.Code = (long)ESystemError.DataIsEmpty;
                    break;
                case ResultStatus.WebException:
                    entity.Status = EStatus.WebFail;
                    entity.Code = (long)ESystemError.WebError;
                    break;
            }

            if (AccountInvalidManager.IsAccountTokenError(QuaveNor.EPlatform.HuiChuan, entity.Code))
                entity.Status = EStatus.AuthFail;


            return entity;
        }

        /// <summary>
        /// Besides the first failure's code and message, every failure is copied into Fails. The
        /// local error cases also get a ToDesc description and a one-entry Fails array. The
        /// token-error check runs on each failure entry rather than on the summary code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ReturnArray<T1> ConvertArray<T2, T1>(Result<T2> result) where T2 : class, new() where T1 : class, new()
        {
            ReturnArray<T1> entity = new ReturnArray<T1>();
            switch (result.status)
            {
                case ResultStatus.Success:
                    entity.Status = EStatus.Success;

                    break;
                case ResultStatus.PartialSuccess:
                    entity.Status = EStatus.PartFail;

                    if (result.header != null && result.header.failures != null && result.header.failures.Length >= 1)
                    {
                        entity.Code = result.header.failures[0].code;
                        entity.Message = result.header.failures[0].message;
                        entity.Fails = new Fail[result.header.failures.Length];
                        // Position arrives as a string, and values int.TryParse rejects, including
                        // null, become 0. For failure codes [100, T, 200] where T is a token
                        // error, Fails is sized 3, slots 0 and 1 are filled, status becomes
                        // AuthFail and slot 2 stays null.
                        for (int i = 0; i < result.header.failures.Length; i++)
                        {
                            entity.Fails[i] = new Fail() { Code = result.header.failures[i].code, Postion = int.TryParse(result.header.failures[i].position, out var pos) ? pos : 0, Message = result.header.failures[i].message };
                            if (AccountInvalidManager.IsAccountTokenError(QuaveNor.EPlatform.HuiChuan, entity.Fails[i].Code))
                            {
                                entity.Status = EStatus.AuthFail;
                                return entity;
                            }
                        }
                    }
                    break;
                case ResultStatus.Fail:
                    entity.Status = EStatus.Fail;

                    if (result.header != null && result.header.failures != null && result.header.failures.Length >= 1)
                    {
                        entity.Code = result.header.failures[0].code;
                        entity.Message = result.header.failures[0].message;
                        entity.Fails = new Fail[result.header.failures.Length];
                        for (int i = 0; i < result.header.failures.Length; i++)
                        {
                            entity.Fails[i] = new Fail() { Code = result.header.failures[i].code, Postion = int.TryParse(result.header.failures[i].position, out var pos) ? pos : 0, Message = result.header.failures[i].message };
                            if (AccountInvalidManager.IsAccountTokenError(QuaveNor.EPlatform.HuiChuan, entity.Fails[i].Code))
                            {
                                entity.Status = EStatus.AuthFail;
                                return entity;
                            }
                        }
                    }
                    break;
                case ResultStatus.SystemFail:
                    entity.Status = EStatus.Fail;
                    entity.Code = (long)ESystemError.SystemError;
                    entity.Message = ESystemError.SystemError.ToDesc();
                    // These cases carry no server failures, so Code and Message are repeated as a
                    // single Fail and consumers can read Fails for these statuses too.
                    entity.Fails = new Fail[] { new Fail() { Code = entity.Code, Message = entity.Message } };
                    break;
                case ResultStatus.DataIsEmpty:
                    entity.Status = EStatus.Fail;
                    entity.Code = (long)ESystemError.DataIsEmpty;
                    entity.Message = ESystemError.DataIsEmpty.ToDesc();
                    entity.Fails = new Fail[] { new Fail() { Code = entity.Code, Message = entity.Message } };
                    break;
                case ResultStatus.WebException:
                    entity.Status = EStatus.WebFail;
                    entity.Code = (long)ESystemError.WebError;
                    entity.Message = ESystemError.WebError.ToDesc();
                    entity.Fails = new Fail[] { new Fail() { Code = entity.Code, Message = entity.Message } };
                    break;
            }
            return entity;
        }
        /// <summary>
        /// Runs funcApi with a fresh header on each attempt and, on Success or PartFail, passes the
        /// body to the optional action. The Return itself carries no data. A null header ends the
        /// call at once with a new AuthFail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return Result<T2>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Action<T2> action = null) where T2 : class, new()
        {
            int ResetNum = 0;
            Return result = null;
            bool retry;
            do
            {
                retry = false;
                // Counts attempts. If the reset returns 0 every time, attempts 1, 2 and 3 run, and
                // the fourth pass sees ResetNum 4 and returns the third result.
                ResetNum++;
                // When every attempt ends in a reset, this overload returns the last AuthFail
                // result.
                if (ResetNum > 3) return result;

                // The header is fetched inside the loop so that a retry uses whatever credentials
                // the reset installed.
                var authhead = Convert(auth);
                if (authhead == null) return new Return { Status = EStatus.AuthFail };
                var apiresult = funcApi(authhead);
                result = Convert(apiresult);
                switch (result.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        if (action != null) action(apiresult.body);
                        break;
                    case EStatus.AuthFail:
                        // Another attempt happens only when the reset delegate exists and returns
                        // 0; any other outcome ends the loop with AuthFail.
                        if (Auth.ResetAuthHuichuan != null && Auth.ResetAuthHuichuan(auth, result.Code) == 0) retry = true;
                        break;
                }
            } while (retry);
            return result;
        }

        /// <summary>
        /// Same retry loop as the action overload, but funcConver turns the body into Data; on
        /// other statuses Data is left unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return<T1> Result<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
        {
            int ResetNum = 0;
            Return<T1> result = null;
            bool retry;
            do
            {
                retry = false;
                ResetNum++;
                // As in the single-result overload, running out of attempts returns the last
                // AuthFail result, never null.
                if (ResetNum > 3) return result;

                var authhead = Convert(auth);
                if (authhead == null) return new Return<T1> { Status = EStatus.AuthFail };
                var apiresult = funcApi(authhead);
                result = Convert<T2, T1>(apiresult);
                switch (result.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        // funcConver runs only on Success or PartFail, and an exception from it
                        // propagates to the caller.
                        result.Data = funcConver(apiresult.body);
                        break;
                    case EStatus.AuthFail:
                        if (Auth.ResetAuthHuichuan != null && Auth.ResetAuthHuichuan(auth, result.Code) == 0) retry = true;
                        break;
                }
            } while (retry);
            return result;
        }

        /// <summary>
        /// One call with no header, no retry and no reset, so an AuthFail from the converter is
        /// returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return<T1> Result<T2, T1>(Func<Result<T2>> funcApi, Func<T2, T1> funcConver) where T2 : class, new() where T1 : class, new()
        {
            Return<T1> result = null;

            var apiresult = funcApi();
            result = Convert<T2, T1>(apiresult);
            switch (result.Status)
            {
                case EStatus.Success:
                case EStatus.PartFail:
                    result.Data = funcConver(apiresult.body);
                    break;
            }
            return result;
        }

        /// <summary>
        /// List form of the retry loop. ConvertArray puts per-item failures in Fails, and the
        /// converted body goes into Datas. Any single failure entry with a token code can set
        /// AuthFail, but the reset receives result.Code, the first failure's code, which need not
        /// be the one that matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<T1> Results<T2, T1>(Auth auth, Func<AuthHeader, Result<T2>> funcApi, Func<T2, T1[]> funcConver) where T2 : class, new() where T1 : class, new()
        {
            int ResetNum = 0;
            ReturnArray<T1> result = null;
            bool retry;
            do
            {
                retry = false;
                ResetNum++;
                if (ResetNum > 3) return result;

                var authhead = Convert(auth);
                if (authhead == null) return new ReturnArray<T1> { Status = EStatus.AuthFail };
                var apiresult = funcApi(authhead);
                result = ConvertArray<T2, T1>(apiresult);
                switch (result.Status)
                {
                    case EStatus.Success:
                    case EStatus.PartFail:
                        result.Datas = funcConver(apiresult.body);
                        break;
                    case EStatus.AuthFail:
                        if (Auth.ResetAuthHuichuan != null && Auth.ResetAuthHuichuan(auth, result.Code) == 0) retry = true;
                        break;
                }
            } while (retry);
            return result;
        }

    }

}

/*
 * Wraps calls to the Toutiao advertising API and turns each platform reply into the program's
 * shared result types (Return, Return<T>, ReturnArray<T>). BasicApiToutiao does this work. It
 * resolves the caller's Auth into an AuthHeader, runs the supplied API delegate and maps the
 * platform status and code onto EStatus. When a token error is detected and Auth.ResetAuthToutiao
 * reports an update, it repeats the call, up to three calls in all. Agent builds on it to list the
 * child advertiser accounts of an agent or a manager account page by page, then fetches their
 * details through Account.Info. AuthToutiao holds the stored credentials and produces the header
 * those calls send.
 */
using System;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;
using QuaveNor.Toutiao.Api;

namespace QuaveNor.Toutiao {
    #region 代理商
    /// <summary>
    /// 代理商
    /// </summary>
    public class Agent : BasicApiToutiao {
        #region 代理商子账户
        /// <summary>
        /// 代理商子账户
        /// </summary>
        /// <param name="agentId">代理商id</param>
        /// <param name="role">角色</param>
        /// <returns></returns>
        public static ReturnArray<AccountTtInfo> GetAgentChild(long agentId, ERole role) {
            // Static entry point: looks up the stored Toutiao authorization for agentId and
            // forwards it to the single shared instance, so every caller uses the same
            // AgentService.
            return instance.GetAgentChildByAuth(Auth.GetAuth(EPlatform.TouTiao, agentId, 0), role);
        }
        #endregion

        #region 代理商子账户
        /// <summary>
        /// Returns null for any role the method does not handle; otherwise returns whatever
        /// OperManager.GetByPage assembles from the per-page delegate below.
        /// </summary>
        internal ReturnArray<AccountTtInfo> GetAgentChildByAuth(Auth auth, ERole role) {
            // Only first- and second-level agents go through advertiser_select; plain Agent
            // accounts use GetManagerChildByAuth instead.
            if (role != ERole.AgentL1 && role != ERole.AgentL2) return null;
            return OperManager.GetByPage((page, pageSize) => {
                // The converter passes on the reply's list, or null when the reply or its list is
                // missing, so r.Data can be null even when the status is Success.
                var r = base.Result(auth, (head) => {
                    // Page and page size come from GetByPage, and the request is always made for
                    // the authorized account itself.
                    var rsp = agentService.advertiser_select(head, new AgentService.AdvertiserSelectReq() {
                        advertiser_id = auth.AccountId,
                        page = page,
                        page_size = pageSize
                    });
                    return rsp;
                }, a => (a != null && a.list != null) ? a.list : null);
                // Any non-success result, including AuthFail after the retries in Result, is
                // logged with the serialized result, and this page yields null.
                if (r.Status != EStatus.Success) {
                    LogHelper.Error(SdkString.在线获取子账户失败 + MyJson.SerializeObject(r, ""));
                    return null;
                }
                // An empty reply also yields null for the page but is not logged, unlike the
                // failure paths.
                if (r.Data == null)return null;
                // advertiser_select supplies only the child identifiers; the account details come
                // from a second call to Account.Info, made under the agent's AccountId.
                var ret = Account.Info(auth.AccountId, r.Data.ToArray());
                if (ret.Status != EStatus.Success) {
                    LogHelper.Error(SdkString.调用信息接口获取子账户失败 + MyJson.SerializeObject(ret, ""));
                    return null;
                }
                if (ret.Datas == null) {
                    LogHelper.Error(SdkString.调用信息接口子账户为空 + MyJson.SerializeObject(ret, ""));
                    return null;
                }
                // A page is returned only when both calls succeed and Account.Info produced data.
                return ret;
            }, 100);
        }
        #endregion

        #region 代理商子账户
        /// <summary>
        /// 代理商子账户
        /// </summary>
        /// <param name="agentId">代理商id</param>
        /// <param name="role">角色</param>
        /// <returns></returns>
        public static ReturnArray<AccountTtInfo> GetManagerChild(long agentId, ERole role) {
            // Same forwarding as GetAgentChild, but for accounts whose children come from the
            // majordomo listing.
            return instance.GetManagerChildByAuth(Auth.GetAuth(EPlatform.TouTiao, agentId, 0), role);
        }
        #endregion

        #region 代理商子账户
        internal ReturnArray<AccountTtInfo> GetManagerChildByAuth(Auth auth, ERole role) {
            // Only ERole.Agent is handled here; AgentL1 and AgentL2 return null.
            if (role != ERole.Agent) return null;
            return OperManager.GetByPage((page, pageSize) => {
                var r = base.Result(auth, (head) => {
                    // Unlike advertiser_select, this request carries no paging fields, so each
                    // page delegate call sends the same request.
                    var w = agentService.majordomo_advertiser_select(head, auth.AccountId);
                    return w;
                }, a => (a != null && a.list != null) ? a.list : null);
                if (r.Status != EStatus.Success) {
                    LogHelper.Error(SdkString.在线获取子账户失败 + MyJson.SerializeObject(r, ""));
                    return null;
                }
                if (r.Data == null) return null;
                // Here the list entries are objects, so their advertiser_id values are projected
                // into the id array that Account.Info expects.
                var ret = Account.Info(auth.AccountId, r.Data.Select(_ => _.advertiser_id).ToArray());
                if (ret.Status != EStatus.Success) {
                    LogHelper.Error(SdkString.调用信息接口获取子账户失败 + MyJson.SerializeObject(ret, ""));
                    return null;
                }
                if (ret.Datas == null) {
                    LogHelper.Error(SdkString.调用信息接口子账户为空 + MyJson.SerializeObject(ret, ""));
                    return null;
                }
                return ret;
            }, 100);
        }
        #endregion

        #region 缓存数据
        /// <summary>
        /// Created once by the static constructor before any static member runs; both static entry
        /// points share it.
        /// </summary>
        private static Agent instance;
        #endregion

        #region 服务数据
        /// <summary>
        /// The service client used for both child-account listings; each Agent instance creates its
        /// own.
        /// </summary>
        private QuaveNor.Toutiao.Api.AgentService agentService;
        #endregion

        #region 构造方法
        public Agent() {
            agentService = new Api.AgentService();
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// Runs once per AppDomain before the first static access, so instance is never null when
        /// the static methods use it.
        /// </summary>
        static Agent() {
            instance = new Agent();
        }
        #endregion

    }
    #endregion

    #region 头条授权文件
    /// <summary>
    /// 头条授权文件
    /// </summary>
    public class AuthToutiao : Interface.IAuth {
        #region 授权状态
        /// <summary>
        /// 授权状态
        /// </summary>
        public EAuthStatus State { get; set; }
        #endregion

        #region 账户ID
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        #endregion

        #region 账户
        /// <summary>
        /// 账户
        /// </summary>
        public string Username { get; set; }
        #endregion

        #region 密码
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        #endregion

        #region 令牌
        /// <summary>
        /// 令牌
        /// </summary>
	    public string AccessToken { get; set; }
        #endregion

        #region 获取授权头
        /// <summary>
        /// 获取授权头
        /// </summary>
        /// <returns></returns>
        public object GetAuth() {
            // Builds a new header from the current AccountId and AccessToken on each call, so a
            // token replaced on this object is picked up by the next request.
            return new AuthHeader(AccountId, AccessToken);
        }
        #endregion
    }
    #endregion

    #region 接口基类
    /// <summary>
    /// 接口基类
    /// </summary>
    public abstract class BasicApiToutiao {
        #region 转行头条授权文件
        /// <summary>
        /// 转行头条授权文件
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        protected AuthHeader Convert(Auth auth) {
            //通用授权文件
            var a = auth.GetAuth();
            // A missing or cancelled authorization yields null. Every caller treats that as
            // AuthFail without calling the API. The cast below throws InvalidCastException if the
            // inner authorization is not an AuthHeader.
            if (a == null || a.State == EAuthStatus.Cancel) return null;
            //头条授权文件
            return (AuthHeader)a.GetAuth();
        }
        #endregion

        #region 接口返回结果
        /// <summary>
        /// 接口返回结果
        /// </summary>
        private Return ToReturn<TApi>(Api.Result<TApi> a) where TApi : class, new() {
            // Maps the platform status onto EStatus. Platform failures keep the platform's code
            // and message, while local failures (system error, empty data, network failure) get
            // fixed codes -4, -9 and -5 and no message. A status not listed leaves the defaults of
            // a new Return.
            var r = new Return();
            switch (a.status) {
                case ResultStatus.Success:
                    r.Status = EStatus.Success;
                    break;
                case ResultStatus.PartFail:
                    r.Status = EStatus.PartFail;
                    r.Code = a.code;
                    r.Message = a.message;
                    break;
                case ResultStatus.Fail:
                    r.Status = EStatus.Fail;
                    r.Code = a.code;
                    r.Message = a.message;
                    break;
                case ResultStatus.SysFail:
                    r.Status = EStatus.Fail;
                    r.Code = -4;
                    break;
                case ResultStatus.DataIsEmpty:
                    r.Status = EStatus.Fail;
                    r.Code = -9;
                    break;
                case ResultStatus.WebFail:
                    r.Status = EStatus.WebFail;
                    r.Code = -5;
                    break;
            };
            // Runs after the mapping, so a token-error code overrides any status with AuthFail.
            // Result then uses that to ask for an authorization refresh and retry.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.TouTiao, r.Code))
                r.Status = EStatus.AuthFail;
            return r;
        }
        #endregion

        #region 接口返回结果
        /// <summary>
        /// 接口返回结果
        /// </summary>
        private Return<TData> ToReturnData<TApi, TData>(Api.Result<TApi> a) where TApi : class, new() where TData : class, new() {
            // Same mapping as ToReturn, for single-object results; Data is filled in afterwards by
            // the caller.
            var r = new Return<TData>();
            switch (a.status) {
                case ResultStatus.Success:
                    r.Status = EStatus.Success;
                    break;
                case ResultStatus.PartFail:
                    r.Status = EStatus.PartFail;
                    r.Code = a.code;
                    r.Message = a.message;
                    break;
                case ResultStatus.Fail:
                    r.Status = EStatus.Fail;
                    r.Code = a.code;
                    r.Message = a.message;
                    break;
                case ResultStatus.SysFail:
                    r.Status = EStatus.Fail;
                    r.Code = -4;
                    break;
                case ResultStatus.DataIsEmpty:
                    r.Status = EStatus.Fail;
                    r.Code = -9;
                    break;
                case ResultStatus.WebFail:
                    r.Status = EStatus.WebFail;
                    r.Code = -5;
                    break;
            };
            // The same token-error override as in ToReturn, which lets Result<O, D0> retry after a
            // refresh.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.TouTiao, r.Code))
                r.Status = EStatus.AuthFail;


            return r;
        }
        #endregion

        #region 接口返回结果
        /// <summary>
        /// 接口返回结果
        /// </summary>
        private ReturnArray<TData> ToReturnArray<TApi, TData>(Api.Result<TApi> a)
where TApi : class, new() where TData : class, new() {
            // Like ToReturnData, but every non-success case also records a one-entry Fails array,
            // and the local failures carry a description taken from ESystemError.
            var r = new ReturnArray<TData>();
            switch (a.status) {
                case ResultStatus.Success:
                    r.Status = EStatus.Success;
                    break;
                case ResultStatus.PartFail:
                    r.Status = EStatus.PartFail;
                    r.Code = a.code;
                    r.Message = a.message;
                    // The Fails entry repeats the platform code and message, so callers that only
                    // read Fails see the same error.
                    r.Fails = new Fail[] {
                    new Fail(){
                        Code=a.code,
                        Message=a.message
                    }
                    };
                    break;
                case ResultStatus.Fail:
                    r.Status = EStatus.Fail;
                    r.Code = a.code;
                    r.Message = a.message;
                    r.Fails = new Fail[] {
                    new Fail(){
                        Code=a.code,
                        Message=a.message
                    }
                        };
                    break;
                // For local failures the Fails entry copies r.Code and r.Message after they are
                // set, so it holds the fixed code and the ESystemError description.
                case ResultStatus.SysFail:
                    r.Status = EStatus.Fail;
                    r.Code = -4;
                    r.Message = ESystemError.SystemError.ToDesc();
                    r.Fails = new Fail[] {
                        new Fail(){
                            Code=r.Code,
                            Message=r.Message
                        }
                        };
                    break;
                case ResultStatus.DataIsEmpty:
                    r.Status = EStatus.Fail;
                    r.Code = -9;
                    r.Message = ESystemError.DataIsEmpty.ToDesc();
                    r.Fails = new Fail[] {
                        new Fail(){
                            Code=r.Code,
                            Message=r.Message
                        }
                        };
                    break;
                case ResultStatus.WebFail:
                    r.Status = EStatus.WebFail;
                    r.Code = -5;
                    r.Message = ESystemError.WebError.ToDesc();
                    r.Fails = new Fail[] {
                        new Fail(){
                            Code=r.Code,
                            Message=r.Message
                        }
                        };
                    break;
            };
            // The token check sees the fixed local codes as well as platform codes, so any of them
            // can also turn into AuthFail.
            if (AccountInvalidManager.IsAccountTokenError(EPlatform.TouTiao, r.Code))
                r.Status = EStatus.AuthFail;
            return r;
        }
        #endregion

        #region 接口调用
        /// <summary>
        /// 接口调用
        /// </summary>
        protected Return Result<O>(Auth auth, Func<AuthHeader, Api.Result<O>> funcApi, Action<O> action = null) where O : class, new() {
            // i counts attempts; the loop allows at most three API calls, and another pass happens
            // only after a successful authorization refresh.
            var i = 0;
            Return r = null;
            while (true) {
                i++;
                // Reached only when the third attempt also ended in AuthFail followed by an Update
                // from the reset hook.
                if (i > 3) return null;
                //获取对应授权文件
                var h = Convert(auth);
                // Convert is re-run on each pass, so a header refreshed by ResetAuthToutiao is
                // used on the retry.
                if (h == null) return new Return() { Status = EStatus.AuthFail };
                var a = funcApi(h);
                r = ToReturn(a);
                // The action sees the raw reply data only on success or partial failure. On a
                // retried pass it has not run, because the earlier pass took the AuthFail branch.
                if (r.Status == EStatus.Success || r.Status == EStatus.PartFail) {
                    action?.Invoke(a.data);
                } else if (r.Status == EStatus.AuthFail
                    && Auth.ResetAuthToutiao?.Invoke(auth, r.Code) == EAuthStatus.Update) {
                    // Retries only when the reset hook is set and reports EAuthStatus.Update. A
                    // null hook or any other outcome returns the AuthFail result as it is.
                    continue;
                }
                return r;
            }
        }
        #endregion

        #region 接口调用
        /// <summary>
        /// 接口调用
        /// </summary>
        protected Return Result<O>(Func<Api.Result<O>> funcApi, Action<O> action = null) where O : class, new() {
            // Makes a single call with no authorization header, no Convert check and no retry
            // loop.
            var a = funcApi();
            var r = ToReturn(a);
            if (r.Status == EStatus.Success || r.Status == EStatus.PartFail) {
                action?.Invoke(a.data);
            }
            return r;
        }
        #endregion

        #region 接口调用
        /// <summary>
        /// 接口调用
        /// </summary>
        protected Return<D0> Result<O, D0>(Auth auth, Func<AuthHeader, Api.Result<O>> funcApi, Func<O, D0> funcConver) where O : class, new() where D0 : class, new() {
            // Same three-attempt loop as the Auth overload of Result, but it keeps the last mapped
            // result r.
            var i = 0;
            Return<D0> r = null;
            while (true) {
                i++;
                // After three AuthFail-then-Update passes, the last AuthFail result is returned
                // instead of a fresh one.
                if (i > 3) return r;
                var h = Convert(auth);
                if (h == null) return new Return<D0>() { Status = EStatus.AuthFail };
                var a = funcApi(h);
                r = ToReturnData<O, D0>(a);
                if (r.Status == EStatus.Success || r.Status == EStatus.PartFail) {
                    // Data is produced by the caller's converter only on success or partial
                    // failure; on other statuses it stays as the new Return<D0> left it.
                    r.Data = funcConver(a.data);
                } else if (r.Status == EStatus.AuthFail
                    && Auth.ResetAuthToutiao?.Invoke(auth, r.Code) == EAuthStatus.Update) {
                    continue;
                }
                return r;
            }
        }
        #endregion

        #region 接口调用
        /// <summary>
        /// 接口调用
        /// </summary>
        protected ReturnArray<D0> Results<O, D0>(Auth auth, Func<AuthHeader, Api.Result<O>> funcApi, Func<O, D0[]> funcConver)
where O : class, new() where D0 : class, new() {
            // Same retry loop as Result<O, D0>, producing an array result; r holds the last mapped
            // reply for the exhausted-retry case.
            var i = 0;
            ReturnArray<D0> r = null;
            while (true) {
                i++;
                if (i > 3) return r;
                var h = Convert(auth);
                if (h == null) return new ReturnArray<D0>() { Status = EStatus.AuthFail };
                var a = funcApi(h);
                r = ToReturnArray<O, D0>(a);
                if (r.Status == EStatus.Success || r.Status == EStatus.PartFail) {
                    // The converter turns the raw reply into the Datas array; as in the
                    // single-object overload, it is not called on failure.
                    r.Datas = funcConver(a.data);
                } else if (r.Status == EStatus.AuthFail
                    && Auth.ResetAuthToutiao?.Invoke(auth, r.Code) == EAuthStatus.Update) {
                    continue;
                }
                return r;
            }
        }
        #endregion

        #region 接口调用
        /// <summary>
        /// 接口调用: hands back the platform's reply as it came (Material's DMP, tools and DPA
        /// calls). Without a usable authorization the call is not made and the reply is a Fail.
        /// </summary>
        protected Api.Result<O> Execute<O>(Auth auth, Func<AuthHeader, Api.Result<O>> funcApi) where O : class, new() {
            // No status mapping, token-error check or retry happens here, so the caller inspects
            // ResultStatus directly.
            var h = Convert(auth);
            // This Fail carries no code or message, so it is told apart from a platform failure
            // only by those empty fields.
            if (h == null) return new Api.Result<O>() { status = ResultStatus.Fail };
            return funcApi(h);
        }

        /// <summary>
        /// 接口调用: as above, with the reply's data converted; status, code and message are kept.
        /// </summary>
        protected Api.Result<D> Execute<O, D>(Auth auth, Func<AuthHeader, Api.Result<O>> funcApi, Func<O, D> funcConver) where O : class, new() where D : class, new() {
            var a = Execute(auth, funcApi);
            // request_id is carried over too, so a converted reply can still be matched to the
            // platform request.
            var r = new Api.Result<D>() { status = a.status, code = a.code, message = a.message, request_id = a.request_id };
            if (a.status == ResultStatus.Success || a.status == ResultStatus.PartFail)
                r.data = funcConver(a.data);
            return r;
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// Protected so that only derived API classes such as Agent can be created.
        /// </summary>
        protected BasicApiToutiao() {
        }
        #endregion
    }
    #endregion
}

/*
 * Wraps a group of remote account calls in one service class. Each method builds or passes a
 * request object to the Request helper, together with a dotted method name and
 * EAMToken.LogonAccessToken, and returns that helper's Result or Result<T> unchanged. By method
 * name the calls fall into account info set, get and batget; logon credential set and get; token
 * get and agent lookups; and report index, read and save. Most methods are one-line pass-throughs.
 * The SetReport* methods reshape typed daily rows into untyped positional lists before sending,
 * and return early without any request when there is nothing to send. This partial declares no
 * fields, so nothing here keeps state between calls or needs a call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 账户网络通讯实现类
    /// </summary>
    public partial class AccService : ServiceBase
    {
        /// <summary>
        /// 设置百度账户基础资料
        /// </summary>
        /// <param name="postData">基础资料结构</param>
        /// <returns>更新结果</returns>
        public Result SetInfoBaidu(Account.AccInfoBDFullRequest postData)
        {
            // The SetInfo* methods differ only in parameter type and in the last segment of the
            // method name. The caller's object is forwarded as is, with no null or content check
            // on this side.
            return Request("account.info.set.baidu", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置点睛账户基础资料
        /// </summary>
        /// <param name="postData">基础资料结构</param>
        /// <returns>更新结果</returns>
        public Result SetInfoDianjing(AccInfoDJFullRequest postData)
        {
            return Request("account.info.set.dianjing", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置神马账户基础资料
        /// </summary>
        /// <param name="postData">基础资料结构</param>
        /// <returns>更新结果</returns>
        public Result SetInfoVelsalix(AccInfoSMFullRequest postData)
        {
            // Same pass-through as the other SetInfo* methods, under the velsalix segment of the
            // method name.
            return Request("account.info.set.velsalix", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置搜狗账户基础资料
        /// </summary>
        /// <param name="postData">基础资料结构</param>
        /// <returns>更新结果</returns>
        public Result SetInfoSogou(AccInfoSGFullRequest postData)
        {
            // Sent with the same logon token as every other call in this class; only the method
            // name and payload type change.
            return Request("account.info.set.sogou", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// This is the only call here under the bare account.accdata name rather than an
        /// account.info.* name. Like the setters, it returns the non-generic Result, so the caller
        /// gets no typed payload back.
        /// </summary>
        public Result AccData(Account.MAccData postData)
        {
            return Request("account.accdata", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置腾讯账户基础资料
        /// </summary>
        /// <param name="postData">基础资料结构</param>
        /// <returns>更新结果</returns>
        public Result SetInfoTencent(AccInfoTxFullRequest postData)
        {
            // The segment here is tencent. The tencent token calls further down use gdt instead,
            // so the two families do not share a name segment.
            return Request("account.info.set.tencent", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 取得百度账户基础资料
        /// </summary>
        /// <param name="postData">请求API参数包</param>
        /// <returns></returns>
        public Result<Account.AccInfoBDResponse> GetInfoBaidu(GetInfoBaiduRequest postData)
        {
            // Reads use the generic Request<T> overload, with T as the payload type of the
            // returned Result<T>. Here T is a single AccInfoBDResponse.
            return Request<Account.AccInfoBDResponse>("account.info.get.baidu", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取多个百度账户基础资料
        /// </summary>
        /// <param name="postData">待查询的百度账户ID列表</param>
        /// <returns></returns>
        public Result<List<Account.AccInfoBDResponse>> GetInfosBaidu(GetInfosBaiduRequest postData)
        {
            // Batch variant of GetInfoBaidu. The method name says batget instead of get, and T is
            // a List of the same response type the single read returns.
            return Request<List<Account.AccInfoBDResponse>>("account.info.batget.baidu", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 取得点睛账户基础资料
        /// </summary>
        /// <param name="postData">请求API参数包</param>
        /// <returns></returns>
        public Result<AccInfoDJResponse> GetInfoDianjing(GetInfoDianjingRequest postData)
        {
            // Same single-read pattern as GetInfoBaidu, with the dianjing request and response
            // types.
            return Request<AccInfoDJResponse>("account.info.get.dianjing", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取多个点睛账户基础资料
        /// </summary>
        /// <param name="postData">待查询的点睛账户ID列表</param>
        /// <returns></returns>
        public Result<List<AccInfoDJResponse>> GetInfosDianjing(GetInfosDianjingRequest postData)
        {
            // Batch read for dianjing, paired with GetInfoDianjing in the same way GetInfosBaidu
            // pairs with GetInfoBaidu.
            return Request<List<AccInfoDJResponse>>("account.info.batget.dianjing", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 取得神马账户基础资料
        /// </summary>
        /// <param name="postData">请求API参数包</param>
        /// <returns></returns>
        public Result<AccInfoSMResponse> GetInfoVelsalix(GetInfoVelsalixRequest postData)
        {
            return Request<AccInfoSMResponse>("account.info.get.velsalix", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取多个神马账户基础资料
        /// </summary>
        /// <param name="postData">待查询的神马账户ID列表</param>
        /// <returns></returns>
        public Result<List<AccInfoSMResponse>> GetInfosVelsalix(GetInfosVelsalixRequest postData)
        {
            // Batch read that returns a list of AccInfoSMResponse, the same item type as the
            // single GetInfoVelsalix.
            return Request<List<AccInfoSMResponse>>("account.info.batget.velsalix", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 取得搜狗账户基础资料
        /// </summary>
        /// <param name="postData">请求API参数包</param>
        /// <returns></returns>
        public Result<AccInfoSGResponse> GetInfoSogou(GetInfoSogouRequest postData)
        {
            return Request<AccInfoSGResponse>("account.info.get.sogou", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取多个搜狗账户基础资料
        /// </summary>
        /// <param name="postData">待查询的搜狗账户ID列表</param>
        /// <returns></returns>
        public Result<List<AccInfoSGResponse>> GetInfosSogou(GetInfosSogouRequest postData)
        {
            // Batch read that returns a list of AccInfoSGResponse, the same item type as the
            // single GetInfoSogou.
            return Request<List<AccInfoSGResponse>>("account.info.batget.sogou", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Unlike the other account reads, this call goes to manage.account.get.useables rather
        /// than an account.* name. It still returns a list and uses the same logon token.
        /// </summary>
        public Result<List<AccInnerBaiduResponse>> GetInnerBaidu(AccInnerBaiduRequest postData)
        {
            return Request<List<AccInnerBaiduResponse>>("manage.account.get.useables", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取多个腾讯账户基础资料
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        public Result<List<AccInfoTxResponse>> GetInfosTencent(GetInfosTencentRequest postData)
        {
            // Batch info read under the tencent segment, using the same batget naming as the other
            // platforms.
            return Request<List<AccInfoTxResponse>>("account.info.batget.tencent", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置百度APIv3账户Api登录凭据 
        /// </summary>
        /// <param name="postData">登录凭据结构</param>
        /// <returns>设置结果</returns>
        public Result SetLogonBaidu(SetBaiduLogonRequest postData)
        {
            // The logon setters return only the non-generic Result, so a caller learns the outcome
            // but gets back no stored credential.
            return Request("account.logon.set.baidu", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置搜狗APIv3账户Api登录凭据 
        /// </summary>
        /// <param name="postData">登录凭据结构</param>
        /// <returns>设置结果</returns>
        public Result SetLogonSogou(SetSogouLogonRequest postData)
        {
            return Request("account.logon.set.sogou", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置神马APIv3账户Api登录凭据
        /// </summary>
        /// <param name="postData">登录凭据结构</param>
        /// <returns>设置结果</returns>
        public Result SetLogonVelsalix(SetVelsalixLogonRequest postData)
        {
            return Request("account.logon.set.velsalix", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置点睛APIv3账户Api登录凭据 
        /// </summary>
        /// <param name="postData">登录凭据结构</param>
        /// <returns>设置结果</returns>
        public Result SetLogonDianjing(SetDianjingLogonRequest postData)
        {
            return Request("account.logon.set.dianjing", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置汇川APIv3账户Api登录凭据 
        /// </summary>
        /// <param name="postData">登录凭据结构</param>
        /// <returns>设置结果</returns>
        public Result SetLogonHuichuan(SetHuichuanLogonRequest postData)
        {
            // Same setter shape as the other SetLogon* methods, under the huichuan segment.
            return Request("account.logon.set.huichuan", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取百度账户Api登录凭据
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>百度账户Api登录凭据</returns>
        public Result<LogonBaiduResponse> GetLogonBaidu(GetLogonBaiduRequest postData)
        {
            // Logon reads take a caller-built request object. The token reads below instead build
            // their request from plain parameters.
            return Request<LogonBaiduResponse>("account.logon.get.baidu", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取搜狗账户Api登录凭据
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>搜狗账户Api登录凭据</returns>
        public Result<LogonSogouResponse> GetLogonSogou(GetLogonSogouRequest postData)
        {
            return Request<LogonSogouResponse>("account.logon.get.sogou", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取点睛账户Api登录凭据
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <returns>点睛账户Api登录凭据</returns>
        public Result<AccTokenDJResponse> GetTokenDianjing(long accountId)
        {
            // Only accid is set, so every other field of GetTokenDJRequest keeps its default value
            // when sent.
            var re = new GetTokenDJRequest { accid = accountId };
            return Request<AccTokenDJResponse>("account.token.get.dianjing", re, EAMToken.LogonAccessToken);
        }

        /// <summary> 
        ///获取点睛账户Api登录凭据代理
        /// </summary> 
        /// <param name="accountId">账户ID</param>
        /// <returns>点睛账户Api登录凭据</returns> 
        public Result<AccTokenDJResponse> GetTokenDianjingAgent(long accountId)
        {
            var re = new GetTokenDJRequest { accid = accountId };
            // The name account.token.agent.dianjing is also used by SetTokenDianjingAgent below.
            // The two calls differ only in payload type and in the result type they expect.
            return Request<AccTokenDJResponse>("account.token.agent.dianjing", re, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 设置点睛账户Api登录凭据代理 
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>设置结果</returns>
        public Result SetTokenDianjingAgent(Account.SetTokenDJARequest postData)
        {
            // Shares its method name with GetTokenDianjingAgent. This call sends a caller-built
            // SetTokenDJARequest and expects a plain Result rather than AccTokenDJResponse.
            return Request("account.token.agent.dianjing", postData, EAMToken.LogonAccessToken);
        }


        /// <summary>
        /// 获取神马账户Api登录凭据
        /// </summary>
        /// <param name="accountId">神马账户主键</param>
        /// <param name="appKey">应用ak</param>
        /// <returns>神马账户Api登录凭据</returns>
        public Result<AccTokenSMResponse> GetTokenVelsalix(long accountId, string appKey)
        {
            // This token lookup needs both the numeric account key and the application key. Both
            // go into one request object, with appKey carried in the AccessKey field.
            var re = new GetTokenSMRequest { accid = accountId, AccessKey = appKey };
            return Request<AccTokenSMResponse>("account.token.get.velsalix", re, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取神马账户Api登录凭据代理
        /// </summary>
        /// <param name="ak">应用ak</param>
        /// <param name="un">对应应用下的被授权的账号用户名</param>
        /// <returns>神马账户Api登录凭据</returns>
        public Result<AccTokenSMResponse> GetTokenVelsalixAgent(string ak, string un)
        {
            // The agent variant identifies the account by application key plus authorized user
            // name. No numeric accid is sent: ak fills AccessKey and un fills UserName.
            var re = new GetTokenSMARequest { AccessKey = ak, UserName = un };
            return Request<AccTokenSMResponse>("account.token.agent.velsalix", re, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取巨量引擎账户Api登录凭据
        /// </summary>
        /// <param name="accountId">巨量引擎账户主键Id</param>
        /// <param name="appId">引擎应用Id，为0则使用默认应用</param>
        /// <returns>巨量引擎账户Api登录凭据</returns>
        public Result<AccTokenTouTiaoResponse> GetTokenTouTiao(long accountId, long appId = 0L)
        {
            // With the default argument, GetTokenTouTiao(42) sends accid 42 and appid 0. The 0 is
            // passed through unchanged and is not replaced with any value on this side.
            var re = new TouTiaoTokenReq { accid = accountId, appid = appId };
            return Request<AccTokenTouTiaoResponse>("account.token.get.toutiao", re, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取巨量引擎账户Api登录凭据代理
        /// </summary>
        /// <param name="accountId">巨量引擎账户主键Id</param>
        /// <param name="appId">引擎应用Id，为0则使用默认应用</param>
        /// <returns>巨量引擎账户Api登录凭据</returns>
        public Result<AccTokenTouTiaoResponse> GetTokenTouTiaoAgent(long accountId, long appId = 0L)
        {
            // Builds the same TouTiaoTokenReq as GetTokenTouTiao; only the method name changes
            // from get to agent.
            var re = new TouTiaoTokenReq { accid = accountId, appid = appId };
            return Request<AccTokenTouTiaoResponse>("account.token.agent.toutiao", re, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取快手账户Api登录凭据
        /// </summary>
        /// <param name="accountId">快手账户主键Id</param>
        /// <param name="appId">快手应用Id，为0则使用默认应用</param>
        /// <returns>快手账户Api登录凭据</returns>
        public Result<AccTokenKuaishouResponse> GetTokenKuaiShou(long accountId, long appId = 0L)
        {
            // Follows the accid and appid pattern of the toutiao token call, with its own request
            // type, KuaishouTokenReq.
            var re = new KuaishouTokenReq { accid = accountId, appid = appId };
            return Request<AccTokenKuaishouResponse>("account.token.get.kuaishou", re, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取腾讯账户Api登录凭据
        /// </summary>
        /// <param name="accountId">腾讯账户主键Id</param>
        /// <param name="appId">引擎应用Id，为0则使用默认应用</param>
        /// <returns>腾讯账户Api登录凭据</returns>
        public Result<AccTokenTencentResponse> GetTokenTencent(long accountId, long appId = 0)
        {
            // The method name segment is gdt here, not tencent as in the info batget call, so the
            // exact string must be kept as is when editing.
            var re = new TencentTokenReq { accid = accountId, appid = appId };
            return Request<AccTokenTencentResponse>("account.token.get.gdt", re, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取腾讯账户Api登录凭据代理
        /// </summary>
        /// <param name="accountId">腾讯账户主键Id</param>
        /// <param name="appId">引擎应用Id，为0则使用默认应用</param>
        /// <returns>腾讯账户Api登录凭据</returns>
        public Result<AccTokenTencentResponse> GetTokenTencentAgent(long accountId, long appId = 0)
        {
            // Agent variant of the gdt token call, built from the same two TencentTokenReq fields.
            var re = new TencentTokenReq { accid = accountId, appid = appId };
            return Request<AccTokenTencentResponse>("account.token.agent.gdt", re, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取惠川账户Api登录凭据
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>惠川账户Api登录凭据</returns>
        public Result<AccTokenHCResponse> GetTokenHuiChuan(GetTokenHC postData)
        {
            // Unlike the numeric-id token calls, this takes a caller-built GetTokenHC, so the
            // caller decides which fields are filled.
            return Request<AccTokenHCResponse>("account.token.get.huichuan", postData, EAMToken.LogonAccessToken);
        }

        /// <summary> 
        ///获取惠川账户Api登录凭据代理
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>惠川账户Api登录凭据</returns> 
        public Result<AccTokenHCResponse> GetTokenHuiChuanAgent(GetTokenHCA postData)
        {
            // The agent lookup has its own request type, GetTokenHCA, so get and agent calls
            // cannot share one payload object.
            return Request<AccTokenHCResponse>("account.token.agent.huichuan", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取微博账户Api登录凭据
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>微博账户Api登录凭据</returns>
        public Result<AccTokenWeiboResponse> GetTokenWeiBo(GetTokenWB postData)
        {
            // Follows the HuiChuan pattern: a prebuilt GetTokenWB object is forwarded unchanged.
            return Request<AccTokenWeiboResponse>("account.token.get.weibo", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取微博账户Api登录凭据代理
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>微博账户Api登录凭据</returns>
        public Result<AccTokenWeiboResponse> GetTokenWeiBoAgent(GetTokenWBA postData)
        {
            // Agent variant with its own request type, GetTokenWBA, returning the same
            // AccTokenWeiboResponse as the plain get.
            return Request<AccTokenWeiboResponse>("account.token.agent.weibo", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取简易报表
        /// </summary>
        /// <param name="postData">请求报表ID列表</param>
        /// <returns>报表列表</returns>
        public Result<List<ResReportAccountSimpleResponse>> ReportAccountSimple(List<ReportAccountSimpleRequest> postData)
        {
            // The post data is the list itself, not a wrapper object. No check is made here, so a
            // null or empty list is forwarded as given.
            return Request<List<ResReportAccountSimpleResponse>>("account.report.get.simple", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取账户今日消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>账户今日消费</returns>
        public Result TodayReport(TodayReportRequest postData)
        {
            // The method name is report.save.todaycost and the return type is the non-generic
            // Result, so this call gives the caller no typed payload.
            return Request("report.save.todaycost", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 百度账户日消费概要图表
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>百度账户日消费概要图表</returns>
        public Result<List<MReportAccountIndexItemResponse>> ReportIndexBaidu(MReportAccountIndexBaiduRequest postData)
        {
            // All four index reads in this class return MReportAccountIndexItemResponse items.
            // Only the request type and the last name segment vary.
            return Request<List<MReportAccountIndexItemResponse>>("report.account.index.get.baidu", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取百度账户日消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>账户日消费列表</returns>
        public Result<List<MReportAccountBaiduItemResponse>> ReportAccBaidu(MReportAccountBaiduRequest postData)
        {
            // Per-day account reads, unlike index reads, return an item type specific to each
            // platform.
            return Request<List<MReportAccountBaiduItemResponse>>("report.account.get.baidu", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 批量保存账户消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>结果</returns>
        public Result SetReportAccountBaidu(SetReportAccountBaiduRequest postData)
        {
            // On null input, null rows or an empty rows list, nothing is sent and a freshly
            // constructed Result is returned. Count is never negative, so <= 0 behaves as == 0.
            if (postData == null || postData.rows == null || postData.rows.Count <= 0) return new Result();

            // Maps the header fields onto the wire object: AccountId becomes raid, begindate and
            // enddate become bdate and edate, and type is cast to int before sending.
            var ps = new setReportAccount
            {
                raid = postData.AccountId,
                type = (int)postData.type,
                bdate = postData.begindate,
                edate = postData.enddate
            };
            // Each typed row becomes an untyped List<object>. The result is a list of lists with
            // no field names, so each value's meaning rests entirely on its position.
            ps.rows = new List<List<object>>();
            foreach (var x in postData.rows)
            {
                // The Baidu row has eight fixed positions: the date as yyyy-MM-dd text, then
                // impression, click, ctr, cost, cpc, cpm and converstion. Inserting or reordering
                // a value shifts every later slot.
                var y = new List<object>()
                {
                    x.date.ToString("yyyy-MM-dd"), x.impression, x.click, x.ctr, x.cost, x.cpc, x.cpm, x.converstion
                };
                ps.rows.Add(y);
            }
            // Reached only when at least one row was converted, so this request never carries an
            // empty rows list.
            return Request("account.report.set.baidu", ps, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 搜狗账户日消费概要图表
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>搜狗账户日消费概要图表</returns>
        public Result<List<MReportAccountIndexItemResponse>> ReportIndexSogou(MReportAccountIndexSogouRequest postData)
        {
            return Request<List<MReportAccountIndexItemResponse>>("report.account.index.get.sogou", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取搜狗账户日消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns></returns>
        public Result<List<MReportAccountSogouItemResponse>> ReportAccSogou(MReportAccountSogouRequest postData)
        {
            return Request<List<MReportAccountSogouItemResponse>>("report.account.get.sogou", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 批量保存账户消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>结果</returns>
        public Result SetReportAccountSogou(SetReportAccountSogouRequest postData)
        {
            // Same empty-input rule as SetReportAccountBaidu: nothing is sent and a new Result is
            // returned.
            if (postData == null || postData.rows == null || postData.rows.Count <= 0) return new Result();

            // Reuses the setReportAccount wire type from the Baidu save, with the same header
            // mapping.
            var ps = new setReportAccount
            {
                raid = postData.AccountId,
                type = (int)postData.type,
                bdate = postData.begindate,
                edate = postData.enddate
            };
            ps.rows = new List<List<object>>();
            foreach (var x in postData.rows)
            {
                // Also eight positions, but slots seven and eight hold position and appdownload
                // where the Baidu row holds cpm and converstion. The two layouts are not
                // interchangeable even though their lengths match.
                var y = new List<object>()
                {
                    x.date.ToString("yyyy-MM-dd"), x.impression, x.click , x.ctr, x.cost, x.cpc, x.position, x.appdownload
                };
                ps.rows.Add(y);
            }
            // Sent under account.report.set.sogou only after the empty-input check has passed.
            return Request("account.report.set.sogou", ps, EAMToken.LogonAccessToken);

        }

        /// <summary>
        /// 点睛账户日消费概要图表
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>点睛账户日消费概要图表</returns>
        public Result<List<MReportAccountIndexItemResponse>> ReportIndexDianjing(MReportAccountIndexDianjingRequest postData)
        {
            return Request<List<MReportAccountIndexItemResponse>>("report.account.index.get.dianjing", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取神点睛账户日消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns></returns>
        public Result<List<MReportAccountDianjingItemResponse>> ReportAccDianjing(MReportAccountDianjingRequest postData)
        {
            return Request<List<MReportAccountDianjingItemResponse>>("report.account.get.dianjing", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 批量保存账户消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>结果</returns>
        public Result SetReportAccountDianjing(SetReportAccountDianjingRequest postData)
        {
            // Same guard as the other account saves, checked before any wire object is built.
            if (postData == null || postData.rows == null || postData.rows.Count <= 0) return new Result();

            var ps = new setReportAccount
            {
                raid = postData.AccountId,
                type = (int)postData.type,
                bdate = postData.begindate,
                edate = postData.enddate
            };
            ps.rows = new List<List<object>>();
            foreach (var x in postData.rows)
            {
                // The shortest row layout here has five positions: date text, then impression,
                // click, ctr and cost, with no cpc.
                var y = new List<object>()
                {
                    x.date.ToString("yyyy-MM-dd"), x.impression, x.click, x.ctr, x.cost
                };
                ps.rows.Add(y);
            }
            // Sent under account.report.set.dianjing with the same header mapping as the other
            // account saves.
            return Request("account.report.set.dianjing", ps, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 神马账户日消费概要图表
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>神马账户日消费概要图表</returns>
        public Result<List<MReportAccountIndexItemResponse>> ReportIndexVelsalix(MReportAccountIndexVelsalixRequest postData)
        {
            return Request<List<MReportAccountIndexItemResponse>>("report.account.index.get.velsalix", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取神马账户日消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns></returns>
        public Result<List<MReportAccountVelsalixItemResponse>> ReportAccVelsalix(MReportAccountVelsalixRequest postData)
        {
            return Request<List<MReportAccountVelsalixItemResponse>>("report.account.get.velsalix", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 批量保存账户消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>结果</returns>
        public Result SetReportAccountVelsalix(SetReportAccountVelsalixRequest postData)
        {
            // Same guard as the other account saves: null or empty rows send nothing.
            if (postData == null || postData.rows == null || postData.rows.Count <= 0) return new Result();

            var ps = new setReportAccount
            {
                raid = postData.AccountId,
                type = (int)postData.type,
                bdate = postData.begindate,
                edate = postData.enddate
            };
            ps.rows = new List<List<object>>();
            // Rows are converted in input order, so the nth entry of postData.rows becomes the nth
            // list in ps.rows.
            foreach (var x in postData.rows)
            {
                // Velsalix rows have six positions: date, impression, click, ctr, cost, cpc.
                var y = new List<object>()
                {
                    x.date.ToString("yyyy-MM-dd"), x.impression, x.click,x.ctr, x.cost, x.cpc
                };
                ps.rows.Add(y);
            }
            // Sent under account.report.set.velsalix once every row has been converted.
            return Request("account.report.set.velsalix", ps, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 百度计划日消费概要图表
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns>百度计划日消费概要图表</returns>
        public Result<List<MReportPlanIndexItemResponse>> ReportPlanIndexBaidu(MReportPlanIndexBaiduRequest postData)
        {
            // Plan index reads return MReportPlanIndexItemResponse items, a separate type from the
            // account index items.
            return Request<List<MReportPlanIndexItemResponse>>("report.plan.index.get.baidu", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 获取百度计划日消费
        /// </summary>
        /// <param name="postData">请求参数结构</param>
        /// <returns></returns>
        public Result<List<MReportPlanBaiduItemResponse>> ReportPlanBaidu(MReportPlanBaiduRequest postData)
        {
            return Request<List<MReportPlanBaiduItemResponse>>("report.plan.get.baidu", postData, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// 批量保存计划消费
        /// </summary>
        /// <param name="postDatas">请求参数结构</param>
        /// <returns>结果</returns>
        public Result SetReportPlanBaidu(List<SetReportPlanBaiduRequest> postDatas)
        {
            // Only a null or empty outer list stops here. Null or empty entries inside the list
            // are handled one by one in the loop.
            if (postDatas == null || postDatas.Count <= 0) return new Result();

            // Collects one wire object per usable plan, so that all plans go out in a single
            // request after the loop.
            var es = new List<MReportPlanSetRequest>();

            foreach (var postData in postDatas)
            {
                // This check runs inside the loop. If any single plan entry is null or has no
                // rows, that entry is skipped and the remaining plans are still sent.
                if (postData == null || postData.Rows == null || postData.Rows.Count <= 0) continue;

                // Plan entries also send PlanId as planid, and the cast type goes under ReportType
                // rather than the type field used by the account saves.
                var ps = new MReportPlanSetRequest
                {
                    AccountId = postData.AccountId,
                    planid = postData.PlanId,
                    ReportType = (int)postData.type,
                    bdate = postData.begindate,
                    edate = postData.enddate
                };
                // Rows is capitalized on both sides here, unlike the lowercase rows field of
                // setReportAccount.
                ps.Rows = new List<List<object>>();
                foreach (var x in postData.Rows)
                {
                    // Plan rows use the same eight-slot layout as the Baidu account rows, so both
                    // must change together if that layout changes.
                    var y = new List<object>()
                    {
                        x.date.ToString("yyyy-MM-dd"), x.impression, x.click, x.ctr, x.cost, x.cpc, x.cpm, x.converstion
                    };
                    ps.Rows.Add(y);
                }
                es.Add(ps);
            }
            // Needed because skipped entries can leave es empty. For example, a list of two null
            // entries passes the outer check, adds nothing in the loop, and returns here without a
            // request.
            if (es.Count <= 0) return new Result();
            // The whole list es is the post data, so one call carries every usable plan, in the
            // order of postDatas minus the skipped entries.
            return Request("plan.report.set.baidu", es, EAMToken.LogonAccessToken);

        }
    }

}

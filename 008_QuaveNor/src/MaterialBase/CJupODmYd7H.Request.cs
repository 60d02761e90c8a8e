/*
 * Client calls for account records, logons, per-platform tokens and account reports. Every method
 * ends by passing a resource path to the inherited SendRequest, along with a request object, the
 * LogonAccessToken token kind, 0 and true. The path is looked up in StringResource by a numeric
 * key. Each method returns the plain Result or the typed Result<T> that SendRequest gives back.
 * Where no request type is taken as a parameter, the request object is built inline from the ids
 * and keys passed in. The three SetAccountReport methods instead reshape a typed report into a
 * setReportAccount with untyped value rows first, and they return early when there are no rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common.D4;
using Prilarix.Common.F4;
using static QuaveNor.Account;
using QuaveNor.Internal;
using QuaveNor.Ellanix;

namespace QuaveNor.MaterialBase
{
    internal partial class MRequest : RequestClientBase
    {
        //上传账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result UploadAccountInfoBaidu(AccInfoBDFull request)
        {
            // Uses the untyped SendRequest overload, so the caller gets a plain Result and no
            // typed payload from this upload.
            return this.SendRequest(StringResource.Get(169998), request, EAMToken.LogonAccessToken, 0, true);
        }
        //上传账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result UploadAccountInfoDianjing(AccInfoDJ_FullRequest request)
        {
            // Same call shape as the Baidu upload; only the resource key and request type differ,
            // so each platform's route can be changed on its own.
            return this.SendRequest(StringResource.Get(170042), request, EAMToken.LogonAccessToken, 0, true);
        }
        //上传账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result UploadAccountInfoVelsalix(AccInfoSM_FullRequest request)
        {
            // Each upload method has its own resource key, so swapping keys between methods would
            // send a payload type to the wrong route.
            return this.SendRequest(StringResource.Get(170086), request, EAMToken.LogonAccessToken, 0, true);
        }
        //上传账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result UploadAccountInfoSogou(AccInfoSG_FullRequest request)
        {
            // Sogou's full-info upload, again a plain Result with no typed response.
            return this.SendRequest(StringResource.Get(170130), request, EAMToken.LogonAccessToken, 0, true);
        }
        //上传账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result UploadAccountData(MAccData request)
        {
            // Takes MAccData rather than a per-platform full-info type, under its own resource
            // key.
            return this.SendRequest(StringResource.Get(170174), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccInfoBDResponse> GetAccountInfoBaidu(GetInfoBaiduRequest request)
        {
            // Typed overload: the response is returned as Result<AccInfoBDResponse>, a single
            // record for the single-account query.
            return this.SendRequest<AccInfoBDResponse>(StringResource.Get(170214), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<AccInfoBDResponse>> GetAccountInfosBaidu(GetInfosBaiduRequest request)
        {
            // The plural variant has a separate key and a List response type, so callers should
            // handle an empty list as well as a failed Result.
            return this.SendRequest<List<AccInfoBDResponse>>(StringResource.Get(170252), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccInfoDJResponse> GetAccountInfoDianjing(GetInfoDianjingRequest request)
        {
            // Single-record and list queries for Dianjing follow the same pairing as Baidu, each
            // with its own request type.
            return this.SendRequest<AccInfoDJResponse>(StringResource.Get(170292), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<AccInfoDJResponse>> GetAccountInfosDianjing(GetInfosDianjingRequest request)
        {
            return this.SendRequest<List<AccInfoDJResponse>>(StringResource.Get(170330), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccInfoSMResponse> GetAccountInfoVelsalix(GetInfoVelsalixRequest request)
        {
            // Velsalix single-record query; the response type is AccInfoSMResponse despite the
            // method name.
            return this.SendRequest<AccInfoSMResponse>(StringResource.Get(170370), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<AccInfoSMResponse>> GetAccountInfosVelsalix(GetInfosVelsalixRequest request)
        {
            return this.SendRequest<List<AccInfoSMResponse>>(StringResource.Get(170408), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccInfoSGResponse> GetAccountInfoSogou(GetInfoSogouRequest request)
        {
            // Sogou single-record query; the list variant below uses the next key and a List of
            // the same response type.
            return this.SendRequest<AccInfoSGResponse>(StringResource.Get(170448), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<AccInfoSGResponse>> GetAccountInfosSogou(GetInfosSogouRequest request)
        {
            return this.SendRequest<List<AccInfoSGResponse>>(StringResource.Get(170486), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取百度账户列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<AccInnerBaiduResponse>> GetInnerAccountsBaidu(AccInnerBaiduRequest request)
        {
            // Returns the Baidu inner-account list as List<AccInnerBaiduResponse>, keyed by its
            // own resource entry.
            return this.SendRequest<List<AccInnerBaiduResponse>>(StringResource.Get(170526), request, EAMToken.LogonAccessToken, 0, true);
        }
        //账户登录请求
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SendLogonBaidu(BDLogon request)
        {
            // Logon sends return only a plain Result, so any logon data must be fetched
            // afterwards, for example through GetLogonBaidu.
            return this.SendRequest(StringResource.Get(170566), request, EAMToken.LogonAccessToken, 0, true);
        }
        //账户登录请求
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SendLogonSogou(SG_LogonRequest request)
        {
            return this.SendRequest(StringResource.Get(170612), request, EAMToken.LogonAccessToken, 0, true);
        }
        //账户登录请求
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SendLogonVelsalix(SM_LogonRequest request)
        {
            // Velsalix logon uses SM_LogonRequest; the four logon methods differ only in key and
            // request type.
            return this.SendRequest(StringResource.Get(170658), request, EAMToken.LogonAccessToken, 0, true);
        }
        //账户登录请求
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SendLogonDianjing(DJ_LogonRequest request)
        {
            return this.SendRequest(StringResource.Get(170704), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取百度账户登录信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<LogonBaidu> GetLogonBaidu(GetLogonBaiduRequest request)
        {
            // Reads back Baidu logon details as a typed LogonBaidu result.
            return this.SendRequest<LogonBaidu>(StringResource.Get(170750), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取搜狗账户登录信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<LogonSogouResponse> GetLogonSogou(GetLogonSogouRequest request)
        {
            // Reads back Sogou logon details as a typed LogonSogouResponse result.
            return this.SendRequest<LogonSogouResponse>(StringResource.Get(170790), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取点睛账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccTokenDJResponse> GetTokenDianjing(long accountId)
        {
            // The request is built from accountId alone, stored in accid.
            GetTokenDJRequest request = new GetTokenDJRequest { accid = accountId };
            return this.SendRequest<AccTokenDJResponse>(StringResource.Get(170830), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取点睛账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccTokenDJResponse> GetTokenDianjingEx(long accountId)
        {
            // Sends the same GetTokenDJRequest shape as GetTokenDianjing but to a different
            // resource key; both return AccTokenDJResponse.
            return this.SendRequest<AccTokenDJResponse>(StringResource.Get(170870), new GetTokenDJRequest { accid = accountId }, EAMToken.LogonAccessToken, 0, true);
        }
        //更新点睛账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetTokenDianjing(SetTokenDJARequest request)
        {
            // Writes a Dianjing token back and returns a plain Result, so the caller must inspect
            // that Result to learn whether the update took.
            return this.SendRequest(StringResource.Get(170912), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取神马账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccTokenSMResponse> GetTokenVelsalix(long accountId, string accessKey)
        {
            // Both the account id and the access key go into the request, as accid and ak.
            GetTokenSMRequest request = new GetTokenSMRequest { accid = accountId, ak = accessKey };
            return this.SendRequest<AccTokenSMResponse>(StringResource.Get(170960), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取神马账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccTokenSMResponse> GetTokenVelsalixByUser(string accessKey, string userName)
        {
            // Looks the token up by access key and user name instead of an account id, using the
            // separate GetTokenSMARequest type.
            return this.SendRequest<AccTokenSMResponse>(StringResource.Get(171000), new GetTokenSMARequest { ak = accessKey, un = userName }, EAMToken.LogonAccessToken, 0, true);
        }
        //获取头条账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<TouTiaoTokenRsp> GetTokenToutiao(long accountId, long appId = 0)
        {
            // appId defaults to 0, so a caller that omits it sends appid = 0 with the given accid.
            return this.SendRequest<TouTiaoTokenRsp>(StringResource.Get(171042), new TouTiaoTokenReq { accid = accountId, appid = appId }, EAMToken.LogonAccessToken, 0, true);
        }
        //获取头条账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<TouTiaoTokenRsp> GetTokenToutiaoEx(long accountId, long appId = 0)
        {
            // Same request and response types as GetTokenToutiao, sent to a different resource
            // key.
            return this.SendRequest<TouTiaoTokenRsp>(StringResource.Get(171082), new TouTiaoTokenReq { accid = accountId, appid = appId }, EAMToken.LogonAccessToken, 0, true);
        }
        //获取快手账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<KuaishouTokenRsp> GetTokenKuaishou(long accountId, long appId = 0)
        {
            // Kuaishou token lookup with the same accid/appid pairing and the same default of 0
            // for appId.
            return this.SendRequest<KuaishouTokenRsp>(StringResource.Get(171124), new KuaishouTokenReq { accid = accountId, appid = appId }, EAMToken.LogonAccessToken, 0, true);
        }
        //获取腾讯账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<TencentTokenRsp> GetTokenTencent(long accountId, long appId = 0)
        {
            // Tencent token lookup; the Ex variant below differs only in its resource key.
            return this.SendRequest<TencentTokenRsp>(StringResource.Get(171164), new TencentTokenReq { accid = accountId, appid = appId }, EAMToken.LogonAccessToken, 0, true);
        }
        //获取腾讯账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<TencentTokenRsp> GetTokenTencentEx(long accountId, long appId = 0)
        {
            // Same TencentTokenReq payload as GetTokenTencent, routed to its own key.
            return this.SendRequest<TencentTokenRsp>(StringResource.Get(171204), new TencentTokenReq { accid = accountId, appid = appId }, EAMToken.LogonAccessToken, 0, true);
        }
        //获取汇川账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccTokenHC> GetTokenHuichuan(GetTokenHC request)
        {
            // Unlike the other token getters, this one takes a caller-built GetTokenHC request
            // instead of ids.
            return this.SendRequest<AccTokenHC>(StringResource.Get(171246), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取汇川账户Token
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<AccTokenHC> GetTokenHuichuanEx(GetTokenHCA request)
        {
            // Takes GetTokenHCA rather than GetTokenHC, yet returns the same AccTokenHC type.
            return this.SendRequest<AccTokenHC>(StringResource.Get(171286), request, EAMToken.LogonAccessToken, 0, true);
        }
        //上传账户数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<ResReportAccountSimpleResponse>> UploadAccountReports(List<ReportAccountSimpleRequest> request)
        {
            // Sends a list of account report rows and expects a list of
            // ResReportAccountSimpleResponse back.
            return this.SendRequest<List<ResReportAccountSimpleResponse>>(StringResource.Get(171328), request, EAMToken.LogonAccessToken, 0, true);
        }
        //上传账户今日数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result UploadTodayReport(TodayReportRequest request)
        {
            // Today's report upload returns only a plain Result.
            return this.SendRequest(StringResource.Get(171394), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取百度账户汇总数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportAccountIndexItemResponse>> GetAccountIndexBaidu(MReportAccountIndexBaiduRequest request)
        {
            // Index query for Baidu; the Sogou and Dianjing index queries return the same
            // MReportAccountIndexItemResponse item type.
            return this.SendRequest<List<MReportAccountIndexItemResponse>>(StringResource.Get(171442), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户数据/百度
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportAccountBaiduItemResponse>> GetAccountReportBaidu(MReportAccountBaiduRequest request)
        {
            // Report query returning Baidu-specific item rows.
            return this.SendRequest<List<MReportAccountBaiduItemResponse>>(StringResource.Get(171500), request, EAMToken.LogonAccessToken, 0, true);
        }
        //上传账户日消耗数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetAccountReportBaidu(SetReportAccountBaiduRequest request)
        {
            // A null request, null rows, or zero rows returns a newly constructed Result without
            // calling SendRequest.
            if (request == null || request.rows == null || request.rows.Count <= 0) { return new Result(); }
            // Header fields are copied across, and the type enum is cast to its int value.
            var newRow = new setReportAccount()
            {
                raid = request.aid,
                type = (int)request.type,
                bdate = request.begindate,
                edate = request.enddate
            };
            // Rows are positional lists of objects, so the column order below is what the
            // receiving route sees.
            newRow.rows = new List<List<object>>();
            foreach (var item in request.rows)
            {
                // Eight columns in fixed order: the formatted date, then impression, click, ctr,
                // cost, cpc, cpm and conversions. The date format string comes from key 167388,
                // which all three setters share. Two input rows yield two inner lists of eight
                // values each.
                var values = new List<object> { item.GetDate().ToString(StringResource.Get(167388)), item.impression, item.click, item.ctr, item.cost, item.cpc, item.cpm, item.GetConversions() };
                newRow.rows.Add(values);

            }
            // Only the reshaped setReportAccount is sent; the original request object itself is
            // not forwarded.
            return this.SendRequest(StringResource.Get(171562), newRow, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户汇总数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportAccountIndexItemResponse>> GetAccountIndexSogou(MReportAccountIndexSogouRequest request)
        {
            // Sogou index query, same response item type as the Baidu one.
            return this.SendRequest<List<MReportAccountIndexItemResponse>>(StringResource.Get(171630), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户数据/搜狗
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportAccoutSogouItemResponse>> GetAccountReportSogou(MReportAccountSogouRequest request)
        {
            // Sogou report query; the response item type is spelled
            // MReportAccoutSogouItemResponse.
            return this.SendRequest<List<MReportAccoutSogouItemResponse>>(StringResource.Get(171688), request, EAMToken.LogonAccessToken, 0, true);
        }
        //上传账户日消耗数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetAccountReportSogou(SetReportAccountSogouRequest request)
        {
            // Same empty-input guard as the Baidu setter: nothing is sent and a new Result is
            // returned.
            if (request == null || request.rows == null || request.rows.Count <= 0) { return new Result(); }
            // The header is built exactly as in SetAccountReportBaidu.
            var newRow = new setReportAccount()
            {
                raid = request.aid,
                type = (int)request.type,
                bdate = request.begindate,
                edate = request.enddate
            };
            newRow.rows = new List<List<object>>();
            foreach (var item in request.rows)
            {
                // Also eight columns, but the seventh value (index 6) is position, where the Baidu
                // setter puts cpm.
                var values = new List<object> { item.GetDate().ToString(StringResource.Get(167388)), item.impression, item.click, item.ctr, item.cost, item.cpc, item.position, item.GetConversions() };
                newRow.rows.Add(values);

            }
            // Sogou rows go to their own resource key, separate from the Baidu one.
            return this.SendRequest(StringResource.Get(171750), newRow, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户汇总数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportAccountIndexItemResponse>> GetAccountIndexDianjing(MReportAccountIndexDianjingRequest request)
        {
            // Dianjing index query, same item type as the other index queries.
            return this.SendRequest<List<MReportAccountIndexItemResponse>>(StringResource.Get(171818), request, EAMToken.LogonAccessToken, 0, true);
        }
        //获取账户数据/点睛
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportAccountDianjingItemResponse>> GetAccountReportDianjing(MReportAccountDianjingRequest request)
        {
            // Dianjing report query returning Dianjing-specific item rows.
            return this.SendRequest<List<MReportAccountDianjingItemResponse>>(StringResource.Get(171882), request, EAMToken.LogonAccessToken, 0, true);
        }
        //上传账户日消耗数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetAccountReportDianjing(SetReportAccountDianjingRequest request)
        {
            // Same guard: a null request, null rows, or an empty rows list returns early.
            if (request == null || request.rows == null || request.rows.Count <= 0) { return new Result(); }
            // The header is built the same way as in the Baidu and Sogou setters.
            var newRow = new setReportAccount()
            {
                raid = request.aid,
                type = (int)request.type,
                bdate = request.begindate,
                edate = request.enddate
            };
            newRow.rows = new List<List<object>>();
            foreach (var item in request.rows)
            {
                // Dianjing rows carry only five columns (date, impression, click, ctr, cost), with
                // no cpc, cpm, position or conversions.
                var values = new List<object> { item.GetDate().ToString(StringResource.Get(167388)), item.impression, item.click, item.ctr, item.cost };
                newRow.rows.Add(values);

            }
            // Sent to the Dianjing resource key, and the plain Result from SendRequest is
            // returned.
            return this.SendRequest(StringResource.Get(171950), newRow, EAMToken.LogonAccessToken, 0, true);
        }
    }
}

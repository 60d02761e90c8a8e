/*
 * Wraps the report endpoints as one method each: every call joins the shared "/api/report" path
 * with its own level, passes that through BuildUrl, wraps header and request in a PostData and
 * posts it with WebApiClient.HuichuanApi.PostWithRetry, returning the typed Result. The report
 * calls answer with a ReportFileType carrying a taskId and a ready flag, while getFile and
 * downloadFile take a getFileRequest keyed by taskId, so the id from a report call is what the
 * file calls are asked about. Apart from the constant path, the methods here keep no state of
 * their own.
 */
namespace QuaveNor.Lanmenia.Api
{
    using Prilarix.Common;
    using WebApiClient;

    /// <summary>
    /// 报表类接口
    /// </summary>
    public partial class ReportingService : serviceBaisc
    {
        /// <summary>
        /// The report calls' common path; each call adds its own level ("/account", "/adGroup", ...).
        /// </summary>
        string API_ReportingService { get { return "/api/report"; } }

        /// <summary>
        /// 获取账户报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">获取账户报表请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> account(AuthHeader header, getReportRequest request)
        {
            // Posts to "/api/report/account". Every report call below passes the same literal
            // arguments 3, false, true, 0 to PostWithRetry, so a change to one call's retry count
            // or flags should be weighed against the rest.
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getReportRequest>(header, BuildUrl(this.API_ReportingService + "/account", ""), new PostData<getReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取广告组报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> adGroup(AuthHeader header, getReportRequest request)
        {
            // The parameter is the base getReportRequest, so a getAdGroupReportRequest with its
            // adGroupCondition and adGroupIds is passed in as that type. The generic arguments and
            // PostData also name the base type.
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getReportRequest>(header, BuildUrl(this.API_ReportingService + "/adGroup", ""), new PostData<getReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取计划报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> campaign(AuthHeader header, getReportRequest request)
        {
            // As with adGroup, a getCampaignReportRequest is passed in as the base type and posted
            // to "/api/report/campaign".
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getReportRequest>(header, BuildUrl(this.API_ReportingService + "/campaign", ""), new PostData<getReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取创意报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> creative(AuthHeader header, getReportRequest request)
        {
            // As with adGroup, a getCreativeReportRequest is passed in as the base type and posted
            // to "/api/report/creative".
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getReportRequest>(header, BuildUrl(this.API_ReportingService + "/creative", ""), new PostData<getReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取应用报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> GetAppReport(AuthHeader header, getAppReportRequest request)
        {
            // getAppReportRequest does not derive from getReportRequest: it has no performanceData
            // and adds a nullable platform. For that reason, the generic argument and PostData
            // name the app type itself.
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getAppReportRequest>(header, BuildUrl(this.API_ReportingService + "/app", ""), new PostData<getAppReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取受众报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> audience(AuthHeader header, getAudienceReportRequest request)
        {
            // getAudienceReportRequest is also standalone, carrying dimType and a nullable
            // optTarget instead of performanceData.
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getAudienceReportRequest>(header, BuildUrl(this.API_ReportingService + "/audience", ""), new PostData<getAudienceReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取视频报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> video(AuthHeader header, getVideoReportRequest request)
        {
            // Here the generic argument is the derived getVideoReportRequest, so platform, style,
            // networkEnv and videoIds are part of the declared payload type, alongside the
            // inherited date range and performanceData.
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getVideoReportRequest>(header, BuildUrl(this.API_ReportingService + "/video", ""), new PostData<getVideoReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取账户分日转化报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> GetOcpcPayReport(AuthHeader header, getReportRequest request)
        {
            // Targets "/api/report/ocpcpay".
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getReportRequest>(header, BuildUrl(this.API_ReportingService + "/ocpcpay", ""), new PostData<getReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取账户分日转化报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> GetOcpcPaidReport(AuthHeader header, getReportRequest request)
        {
            // The path "/api/report/ocpcpaid" differs from GetOcpcPayReport's by a single letter.
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getReportRequest>(header, BuildUrl(this.API_ReportingService + "/ocpcpaid", ""), new PostData<getReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取账户分日转化报表
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>统一返回类型</returns>
        public Result<ReportFileType> ocpcpayAccount(AuthHeader header, getReportRequest request)
        {
            // Uses the same path, request type and arguments as GetOcpcPayReport, so the two
            // methods send the same request.
            return WebApiClient.HuichuanApi.PostWithRetry<ReportFileType, getReportRequest>(header, BuildUrl(this.API_ReportingService + "/ocpcpay", ""), new PostData<getReportRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 获取报表文件
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>响应模型</returns>
        public Result<getFileResponse> getFile(AuthHeader header, getFileRequest request)
        {
            // The response wraps a ReportFileType, whose ready flag shows whether the report for
            // the given taskId has been generated.
            return WebApiClient.HuichuanApi.PostWithRetry<getFileResponse, getFileRequest>(header, BuildUrl(this.API_ReportingService + "/getFile", ""), new PostData<getFileRequest>(header, request), 3, false, true, 0);
        }

        /// <summary>
        /// 下载报表文件
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>响应模型</returns>
        public Result<object> downloadFile(AuthHeader header, getFileRequest request)
        {
            // Unlike every other call here, the sixth argument to PostWithRetry is false, and the
            // result is typed as object rather than a model.
            return WebApiClient.HuichuanApi.PostWithRetry<object, getFileRequest>(header, BuildUrl(this.API_ReportingService + "/downloadFile", ""), new PostData<getFileRequest>(header, request), 3, false, false, 0);
        }

        /// <summary>
        /// 获取下载报表文件的请求数据
        /// </summary>
        /// <param name="header">授权信息</param>
        /// <param name="request">请求模型</param>
        /// <returns>请求数据</returns>
        public string getDownloadFilePostData(AuthHeader header, getFileRequest request)
        {
            // Builds the same PostData that downloadFile sends and returns its Data() string
            // without making any request, so a caller can send the download request itself.
            return new PostData<getFileRequest>(header, request).Data();
        }

    }
}

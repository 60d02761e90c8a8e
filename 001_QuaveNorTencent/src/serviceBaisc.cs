namespace QuaveNor.Tencent
{
    using System.Runtime.CompilerServices;

#pragma warning disable 1591, 0436, 0162, 0219
#pragma warning restore 1591, 0436, 0162, 0219

    public class serviceBaisc
    {
        /// <summary>
        /// The URL template that ApiUtil.MyDoService fills: the path goes after the Config.ApiHost
        /// setting, then {0} takes the token, {1} the timestamp and {2} the nonce. It ends in "&amp;"
        /// so that a query string param such as "account_id=1" follows it directly.
        /// </summary>
        internal static string GetUrl(string path)
        {
            return Config.ApiHost.TrimEnd('/') + "/" + path.TrimStart('/') + "?access_token={0}&timestamp={1}&nonce={2}&";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildPagedQuery(string accessToken, string startDate)
        {
            // endDate, page and page_size are fixed. For token abc and startDate S this gives
            // access_token=abc&startDate=S&endDate=1&pageInfo.page=1&pageInfo.page_size=50. The
            // values are not URL-escaped.
            return @"access_token=" + string.Format(@"{0}&startDate={1}&endDate={2}&pageInfo.page={3}&pageInfo.page_size={4}", accessToken, startDate, @"1", @"1", @"50");
        }

        // The forms that CampaignsService and AdgroupsService call: the address, the call, and the names of
        // the campaign calls and fields (the paths their comments give; the fields CampaignType_get holds).
        internal static string apiurl => Config.ApiHost.TrimEnd('/') + "/";

        internal const string CampaignsService_CampaignsAdd = "campaigns/add";
        internal const string CampaignsService_CampaignsUpdate = "campaigns/update";
        internal const string CampaignsService_CampaignsGet = "campaigns/get";
        internal const string CampaignsService_CampaignsDelete = "campaigns/delete";

        internal const string Campaign_id = "campaign_id";
        internal const string Campaign_name = "campaign_name";
        internal const string Configured_status = "configured_status";
        internal const string Campaign_type = "campaign_type";
        internal const string Promoted_object_type = "promoted_object_type";
        internal const string Daily_budget = "daily_budget";
        internal const string Budget_reach_date = "budget_reach_date";
        internal const string Created_time = "created_time";
        internal const string Last_modified_time = "last_modified_time";
        internal const string Speed_mode = "speed_mode";
        internal const string Is_deleted = "is_deleted";

        /// <summary>
        /// The address of a call by API version and object ("2", "adgroups"): the version and object name
        /// after the Config.ApiHost setting; the paths are not spelled in the sources.
        /// </summary>
        internal static string url_with_versionAndType(string version, string type)
        {
            return Config.ApiHost.TrimEnd('/') + "/v1." + version + "/" + type;
        }

        /// <summary>
        /// Sends one call through ApiUtil.MyDoService: the token, timestamp and nonce go in the query; a query
        /// string param (starting "?account_id=...") follows them and is sent by GET, any other param as a
        /// JSON POST.
        /// </summary>
        internal Result<T> GetResult<T>(AuthHeader header, string url, object param, int trycount, bool yzToken) where T : class, new()
        {
            return Send<T>(header, url, param, trycount, yzToken);
        }

        internal static Result<T> Send<T>(AuthHeader header, string url, object param, int trycount, bool yzToken) where T : class, new()
        {
            string template = url + (url.EndsWith("?") ? "" : url.Contains("?") ? "&" : "?") + "access_token={0}&timestamp={1}&nonce={2}";
            if (param is string query && query.Length > 0 && !query.StartsWith("&"))
            {
                param = "&" + (query.StartsWith("?") ? query.Substring(1) : query);
            }
            return ApiUtil.MyDoService<T>(header, template, param, trycount, yzToken);
        }

        internal Result<T> Invoke<T>(AuthHeader header, string url, object param) where T : class, new()
        {
            return GetResult<T>(header, url, param, 3, false);
        }

        // The forms AdcreativesService calls: BuildUrl(object, method) and the object and method names of
        // the creative, dynamic creative, targeting, template and preview calls.
        internal const string adcreatives_API = "adcreatives";
        internal const string dynamicCreatives_API = "dynamic_creatives";
        internal const string targetings_API = "targetings";
        internal const string adcreatives_Template_API = "adcreative_templates";
        internal const string adcreative_Previews_API = "adcreative_previews";
        internal const string Mothod_Method_atpost = "add";
        internal const string Mothod_Method_atpatch = "update";
        internal const string Mothod_Method_atgets = "get";
        internal const string Mothod_Method_atdeletes = "delete";

        internal static string BuildUrl(string api, string method)
        {
            return Config.ApiHost.TrimEnd('/') + "/" + api + "/" + method;
        }

        // The forms AdsService, AssistiveToolsService, BatchService (doMethod on an object path) and
        // ReportService (getUrl of two names from the absent string table) call.
        internal const string path_ads = "ads";
        internal const string path_ads_update = "ads/update";
        internal const string path_ads_delete = "ads/delete";
        internal const string path_adcreative_templates = "adcreative_templates";
        internal const string path_adcreative_template_detail = "adcreative_template_detail";
        internal const string path_batch_requests = "batch_requests";
        internal const string path_advertiserUpdateDailyBudget = "advertiser/update_daily_budget";
        internal const string path_campaignsUpdateDailyBudget = "campaigns/update_daily_budget";
        internal const string path_adgroupsUpdateDailyBudget = "adgroups/update_daily_budget";
        internal const string path_campaignsUpdateConfiguredStatus = "campaigns/update_configured_status";
        internal const string path_adgroupsUpdateConfiguredStatus = "adgroups/update_configured_status";
        internal const string path_adsUpdateConfiguredStatus = "ads/update_configured_status";
        internal const string path_adgroupsUpdateDatetime = "adgroups/update_datetime";
        internal const string path_adgroupsUpdateBidAmount = "adgroups/update_bid_amount";
        internal const string path_batch_async_requests = "batch_async_requests";
        internal const string path_batch_async_request_specification = "batch_async_request_specification";

        internal Result<T> doMethod<T>(AuthHeader header, string path, object param) where T : class, new()
        {
            return Send<T>(header, Config.ApiHost.TrimEnd('/') + "/" + path, param, 3, false);
        }

        internal static string getUrl(string api, string method) => BuildUrl(api, method);

        /// <summary>
        /// The address before the object paths (AsyncTasksService): the Config.ApiHost setting.
        /// </summary>
        internal string BASE_URL => Config.ApiHost.TrimEnd('/') + "/";

        // The forms MarketingAssetsService calls: GetUri(object, method), CallService, CallUploadService (the
        // multipart form sent whole), and the start of its queries (nothing before account_id; Send puts the
        // separator after the token query).
        internal const string Service_name = "";
        internal const string account_id = "account_id=";

        internal static string GetUri(string api, string method) => BuildUrl(api, method);

        internal Result<T> CallService<T>(AuthHeader header, string url, object param, int trycount, bool yzToken) where T : class, new()
        {
            return Send<T>(header, url, param, trycount, yzToken);
        }

        internal Result<T> CallUploadService<T>(AuthHeader header, string url, QuaveNor.HttpUpload upload) where T : class, new()
        {
            if (upload == null)
            {
                return new Result<T> { status = ResultStatus.SystemFail };
            }
            var body = new System.IO.MemoryStream();
            foreach (byte[] chunk in upload.Content())
            {
                body.Write(chunk, 0, chunk.Length);
            }
            return Send<T>(header, url, new MUploadFileParam { boundary = upload.Boundary, data = body.ToArray() }, 3, false);
        }
    }
}

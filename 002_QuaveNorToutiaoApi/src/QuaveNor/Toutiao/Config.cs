using System;
using System.Net;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Settings of the Toutiao API client, shared by every service in the process.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// API主机地址 (every call's address is this host followed by the call's path)
        /// </summary>
        public static string ApiHost = "https://ad.oceanengine.com/open_api/";

        /// <summary>
        /// Request timeout in milliseconds; zero or less keeps the WebRequest default.
        /// </summary>
        public static int TimeOut = 60000;

        /// <summary>
        /// 是否用系统代理
        /// </summary>
        public static bool IsSysProxy = true;

        /// <summary>
        /// 代理地址
        /// </summary>
        public static IWebProxy Proxy = null;

        /// <summary>
        /// access token出错: called with the platform number, the account and the error code;
        /// answers a new token to retry with, or null.
        /// </summary>
        public static Func<int, long, long, string> VailTokenError { get; set; }
    }

    /// <summary>
    /// 常量
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The request header that carries the access token.
        /// </summary>
        public const string X_TOKEN = "Access-Token";
    }

    /// <summary>
    /// Base of the Toutiao API services.
    /// </summary>
    public class serviceBaisc
    {
        /// <summary>
        /// The full address of a call: the API host setting followed by the call's path.
        /// </summary>
        protected string GetApiUrl(string path)
        {
            return Config.ApiHost + path;
        }

        // The same address under the names the older service files use: getUrl (ToolsService),
        // GetUrl (CreativeService), _getUrl (AdvertiserService).
        protected string getUrl(string path) { return GetApiUrl(path); }

        protected string GetUrl(string path) { return GetApiUrl(path); }

        protected string _getUrl(string path) { return GetApiUrl(path); }

        /// <summary>
        /// Version prefixes that the older service files put before their paths: the first three
        /// are followed by a path starting with "/", the last two by one without.
        /// </summary>
        protected string apiV1 { get { return Config.ApiHost + "2"; } }

        protected string apiUrlTools { get { return Config.ApiHost + "2"; } }

        protected string apiUrlFile { get { return Config.ApiHost + "2"; } }

        protected string api_prefix { get { return Config.ApiHost + "2/"; } }

        protected string gateway { get { return Config.ApiHost + "2/"; } }

        /// <summary>
        /// AdvertiserService's call: a query string (written with its leading "?") goes out as a
        /// GET, any other parameter as a JSON POST.
        /// </summary>
        protected Api.Result<T> _request<T>(AuthHeader header, string url, object param, int retryCount) where T : class, new()
        {
            var query = param as string;
            return global::ApiClient.HttpApiClient.SendJsonRequest<T>(header, url, query != null ? query.TrimStart('?') : param, retryCount, false);
        }

        /// <summary>
        /// CampaignService's call, with the usual three attempts.
        /// </summary>
        protected Api.Result<T> HttpRequest<T>(AuthHeader header, string url, object param) where T : class, new()
        {
            return global::ApiClient.HttpApiClient.SendJsonRequest<T>(header, url, param, 3, false);
        }
    }

    /// <summary>
    /// API paths, by object and action.
    /// </summary>
    public static class api
    {
        public static class ad
        {
            public const string get = "2/ad/get/";
            public const string create = "2/ad/create/";
            public const string update = "2/ad/update/";
            public const string update_status = "2/ad/update/status/";
            public const string update_budget = "2/ad/update/budget/";
            public const string update_bid = "2/ad/update/bid/";
            public const string reject_reason = "2/ad/reject_reason/";
        }
    }
}

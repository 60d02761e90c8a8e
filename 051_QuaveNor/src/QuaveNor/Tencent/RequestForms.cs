using System;
using System.Text;
using Prilarix.Common;

namespace QuaveNor.Tencent
{
    // The Tencent calls of this part under the names its request classes use (Http, U/Other, HttpClientTencent,
    // TencentRequest, http, Request). They all go through TencentApi.TencentRequests (a query string by GET,
    // a model as a JSON POST, a form as a multipart POST), or, where the model is sent as a query string in
    // a POST, through PostQuery below. Addresses are built from the Config.ApiHost setting; the paths that
    // the files do not spell are built from their names.

    // The other piece of 001's Config: the API version of a path (V3, the "v3.0" paths) and the calls under the
    // names Config.Get / Config.Post (a query string by GET, a model as a JSON POST).
    public partial class Config
    {
        public enum VersionGroup
        {
            V3
        }

        internal static Result<T> Get<T>(Auth auth, string url, string query) where T : class, new()
            => TencentApi.TencentRequests.GetWithAuth<T>(auth, url, query);

        internal static Result<T> Get<T>(QuaveNor.AuthTencent header, string url, string query) where T : class, new()
            => TencentApi.TencentRequests.GetWithToken<T>(header, url, query);

        internal static Result<T> Post<T>(QuaveNor.AuthTencent header, string url, object data) where T : class, new()
            => TencentApi.TencentRequests.PostJson<T>(header, url, data);
    }

    internal static class Http
    {
        internal static string GetUrl(string path, Config.VersionGroup version)
        {
            return Config.ApiHost.TrimEnd('/') + "/v3.0/" + path.TrimStart('/');
        }

        internal static Result<T> Upload<T>(QuaveNor.AuthTencent header, string url, HttpUpload upload) where T : class, new()
            => TencentApi.TencentRequests.PostUpload<T>(header, url, upload);

        internal static Result<T> Post<T>(Auth auth, string url, string query) where T : class, new()
            => TencentRequestForms.PostQuery<T>(auth, url, query);

        internal static Result<T> Get<T>(QuaveNor.AuthTencent header, string url, string query) where T : class, new()
            => TencentApi.TencentRequests.GetWithToken<T>(header, url, query);
    }

    internal static class U
    {
        internal static Result<T> Post<T>(Auth auth, string url, string query) where T : class, new()
            => TencentRequestForms.PostQuery<T>(auth, url, query);

        internal static Result<T> Post<T>(QuaveNor.AuthTencent header, string url, string query) where T : class, new()
            => TencentRequestForms.PostQuery<T>(header, url, query);
    }

    internal static class Other
    {
        internal static string API_Url(string path) => Config.ApiHost.TrimEnd('/') + "/" + path.TrimStart('/');
    }

    internal static class HttpClientTencent
    {
        internal static Result<T> Get<T>(QuaveNor.AuthTencent header, string path, string query) where T : class, new()
            => TencentApi.TencentRequests.GetWithToken<T>(header, Http.GetUrl(path, Config.VersionGroup.V3), query);
    }

    internal static class TencentRequest
    {
        internal static Result<T> HttpPostArtificial<T>(QuaveNor.AuthTencent header, string path, object model) where T : class, new()
            => TencentApi.TencentRequests.PostJson<T>(header, Other.API_Url(path), model);

        internal static Result<T> HttpGetArtificial<T>(Auth auth, string path, string query) where T : class, new()
            => TencentApi.TencentRequests.GetWithAuth<T>(auth, Other.API_Url(path), query);

        internal static Result<T> HttpGetArtificial<T>(QuaveNor.AuthTencent header, string path, string query) where T : class, new()
            => TencentApi.TencentRequests.GetWithToken<T>(header, Other.API_Url(path), query);
    }

    internal static class http
    {
        internal static Result<T> Request<T>(Auth auth, HttpMethod method, string path, object data) where T : class, new()
        {
            QuaveNor.AuthTencent t;
            return auth.TryAuthTencent(out t) ? Request<T>(t, method, path, data) : Config.AuthTokenFail<T>();
        }

        internal static Result<T> Request<T>(QuaveNor.AuthTencent header, HttpMethod method, string path, object data) where T : class, new()
        {
            string url = Other.API_Url(path);
            return method == HttpMethod.GET
                ? TencentApi.TencentRequests.GetWithToken<T>(header, url, data as string)
                : TencentApi.TencentRequests.PostJson<T>(header, url, data);
        }
    }

    internal static class Request
    {
        internal static Result<T> Post<T>(Auth auth, string url, string query) where T : class, new()
            => TencentRequestForms.PostQuery<T>(auth, url, query);

        internal static Result<T> Post<T>(QuaveNor.AuthTencent header, string url, string query) where T : class, new()
            => TencentRequestForms.PostQuery<T>(header, url, query);
    }

    internal static class TencentRequestForms
    {
        internal static Result<T> PostQuery<T>(Auth auth, string url, string query) where T : class, new()
        {
            QuaveNor.AuthTencent t;
            return auth.TryAuthTencent(out t) ? PostQuery<T>(t, url, query) : Config.AuthTokenFail<T>();
        }

        /// <summary>
        /// POSTs the query string as a form body; the token, timestamp and nonce go in the address. A relative
        /// url (AdcreativeTemplateDetail's) follows the Config.ApiHost setting.
        /// </summary>
        internal static Result<T> PostQuery<T>(QuaveNor.AuthTencent auth, string url, string query) where T : class, new()
        {
            if (auth == null || string.IsNullOrEmpty(url))
            {
                return new Result<T> { code = Fail.SystemFail.Code, message_cn = Fail.SystemFail.Message };
            }
            if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                url = Other.API_Url(url);
            }
            url = url + (url.Contains("?") ? "&" : "?") + "access_token=" + auth.AccessToken
                + "&timestamp=" + DateTimeOffset.UtcNow.ToUnixTimeSeconds() + "&nonce=" + MyGuid.NewGuid();
            string content;
            MyRequest.Post(url, Encoding.UTF8, Encoding.UTF8.GetBytes(query ?? ""), web => web.ContentType = "application/x-www-form-urlencoded", out content);
            return MyJson.Deserialize<Result<T>>(content) ?? new Result<T> { code = Fail.DataIsEmpty.Code, message = Fail.DataIsEmpty.Message };
        }
    }

    /// <summary>
    /// The address parts of AdcreativeTemplateDetail (constants there): the host is left empty so that the
    /// call follows the Config.ApiHost setting (Request.Post puts it before a relative path).
    /// </summary>
    public partial class AdcreativeTemplateDetail
    {
        internal const string URL_HOST = "";

        internal static class UrlPath
        {
            internal const string templates_information_get = "v3.0/adcreative_template_detail/get";
        }
    }

    public partial class LocalEndadsmanually
    {
        public partial class Add
        {
            private static string ApiUrl() => Http.GetUrl("local_endadsmanually/add", Config.VersionGroup.V3);
        }
    }

    public partial class LocalEstimatedamount
    {
        public partial class Get
        {
            private static string ApiUrl() => Http.GetUrl("local_estimatedamount/get", Config.VersionGroup.V3);
        }
    }
}

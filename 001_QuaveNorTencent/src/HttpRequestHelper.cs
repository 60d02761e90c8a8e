namespace QuaveNor.Tencent
{
    /// <summary>
    /// The Tencent call under the name AdcreativesService uses (Posturl): the same call as serviceBaisc.GetResult,
    /// through ApiUtil.MyDoService (a query string param is sent by GET, any other as a JSON POST).
    /// </summary>
    internal static class HttpRequestHelper
    {
        internal static Result<T> Posturl<T>(AuthHeader header, string url, object param, int trycount, bool yzToken) where T : class, new()
        {
            return serviceBaisc.Send<T>(header, url, param, trycount, yzToken);
        }
    }

    /// <summary>
    /// The same call under the name ReportService uses (httpGet: its params are query strings, sent by GET).
    /// </summary>
    internal static class HttpHelper
    {
        internal static Result<T> httpGet<T>(AuthHeader header, string url, object param, int trycount, bool yzToken) where T : class, new()
        {
            return serviceBaisc.Send<T>(header, url, param, trycount, yzToken);
        }
    }

    /// <summary>
    /// The object path of the asynchronous task calls (AsyncTasksService), named after the constant.
    /// </summary>
    internal static class TencentConst
    {
        internal const string ASYNC_TASK = "async_task";
    }
}

namespace QuaveNor
{
    /// <summary>
    /// The Tencent call under the name AsyncTasksService uses (QuaveNor.TencentHelper.PostRequest).
    /// </summary>
    internal static class TencentHelper
    {
        internal static QuaveNor.Tencent.Result<T> PostRequest<T>(QuaveNor.Tencent.AuthHeader header, string url, object param, int trycount, bool yzToken) where T : class, new()
        {
            return QuaveNor.Tencent.serviceBaisc.Send<T>(header, url, param, trycount, yzToken);
        }
    }
}

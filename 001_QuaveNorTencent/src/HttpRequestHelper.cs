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
}

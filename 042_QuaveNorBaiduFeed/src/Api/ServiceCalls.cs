namespace QuaveNor.Baidu.Feed.Api
{
    /// <summary>
    /// The part's JSON post (Http.HttpPost, three tries) under the names that CustomMPService
    /// (Url.Post) and DpaCreativeFeedService (HttpJsonClient.jsonPost) call.
    /// </summary>
    internal static class Url
    {
        /// <summary>
        /// resultType names the form of the answer; Http.HttpPost reads the one form the feed API answers in.
        /// </summary>
        internal static Result<T> Post<T>(string url, object data, EResultType resultType) where T : class, new() => Http.HttpPost<T>(url, data, 3);
    }

    internal static class HttpJsonClient
    {
        internal static Result<T> jsonPost<T>(string url, object data, int retryCount) where T : class, new() => Http.HttpPost<T>(url, data, retryCount);
    }

    /// <summary>
    /// The form of an answer (CustomMPService's calls all answer a port list).
    /// </summary>
    internal enum EResultType
    {
        portListResult
    }

    /// <summary>
    /// The CustomMPService commands, by their number in the path table.
    /// </summary>
    internal enum EPathType
    {
        CustomMPGet,
        CustomMPAdd,
        CustomMPDelete,
        CustomMpUpdate
    }

    /// <summary>
    /// The command names of CustomMPService are kept in the absent string table: each lookup answers "#"
    /// and the number; nothing is decoded here.
    /// </summary>
    internal static class PathTable
    {
        internal static string Get(int aId) => "#" + aId;
    }
}

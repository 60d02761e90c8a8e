namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// The addresses that the image calls (Api.ImageService) post to. Their values are not in these
    /// sources, so both are taken from the Config.ApiHost setting.
    /// </summary>
    internal static class BaseUrl
    {
        internal static string BaseUrlInterfaceFengche => Config.ApiHost;

        internal static string BaseUrlMaterial => Config.ApiHost;
    }
}

namespace Prilarix.Editor.BaiduSEM.Client.Views
{
    /// <summary>
    /// Views.Common.IsLegalUrl(url), as ModuleAddKeyword checks its landing pages (no part holds it):
    /// the editor's URL check, ValidCommon.CheckURLHttpHeader (an http:// or https:// link).
    /// </summary>
    internal static class Common
    {
        internal static bool IsLegalUrl(string url) => Prilarix.Editor.BaiduSEM.Valid.ValidCommon.CheckURLHttpHeader(url);
    }
}

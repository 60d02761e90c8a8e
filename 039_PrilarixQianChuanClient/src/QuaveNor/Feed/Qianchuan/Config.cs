// Settings of the QianChuan SDK (QuaveNor.Feed.Qianchuan.Config), which no part holds: written in the form
// of the sibling Ocean Engine SDK's (002 QuaveNor.Toutiao.Config). Every call of Account, Plan, Group,
// Idea and Keywords goes to this host followed by its path; the paths are not spelled anywhere in the
// sources, so they are placeholders built from the calls' names ("qianchuan/<object>/<call>/").
namespace QuaveNor.Feed.Qianchuan
{
    public static class Config
    {
        /// <summary>
        /// API主机地址 (the Ocean Engine API host, as QuaveNor.Toutiao.Config's default)
        /// </summary>
        public static string ApiHost = "https://ad.oceanengine.com/open_api/";
    }
}

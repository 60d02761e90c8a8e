namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// URL类型
    /// </summary>
    public class UrlType
    {
        /// <summary>
        /// Lower-case names stay as they are because a JSON serializer maps property names as
        /// written.
        /// </summary>
        public string targetUrl { get; set; }//推广链接
        /// <summary>
        /// Null leaves the landing page without a bound site.
        /// </summary>
        public long? siteId { get; set; } //可选，可修改。账号绑定站点列表，将回传该精确转化数据到行业转化中 建议至少设置一个
    }
}

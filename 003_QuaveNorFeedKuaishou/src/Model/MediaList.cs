namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 广告位列表
    /// </summary>
    public class MediaList
    {
        /// <summary>
        /// 广告位详细信息
        /// </summary>
        public Media Media { get; set; }

        /// <summary>
        /// 媒体定向广告位是否可用
		/// true：可用
		/// false：不可用
        /// </summary>
        public bool? IsRelatedUnit { get; set; }

        /// <summary>
        /// 页号，从1开始
        /// </summary>
        public int Page { get; set; } = 1;

        /// <summary>
        /// 页面大小，默认200
        /// </summary>
        public int PageSize { get; set; } = 200;
    }
}

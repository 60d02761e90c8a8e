namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 新增创意组和行动点关系
    /// </summary>
    public class BindAtpInfo
    {
        /// <summary>
        /// 行动点ID
        /// </summary>
        public long AtpFeedId { get; set; }

        /// <summary>
        /// 创意组ID
        /// </summary>
        public long[] GroupIds { get; set; }
    }
}

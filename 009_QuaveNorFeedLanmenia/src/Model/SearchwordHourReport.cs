namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 搜索词时报表（合并月报、周报字段）
    /// </summary>
    public class SearchwordHourReport : BaseReport
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 单元ID
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 单元名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 关键词ID
        /// </summary>
        public long KeywordId { get; set; }
        /// <summary>
        /// 关键词名称
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 创意ID
        /// </summary>
        public long IdeaId { get; set; }
        /// <summary>
        /// 搜索词
        /// </summary>
        public string Searchword { get; set; }
        /// <summary>
        /// 小时
        /// </summary>
        public int Hour { get; set; }
        /// <summary>
        /// 创意标题
        /// </summary>
        public string IdeaTitle { get; set; }
        /// <summary>
        /// 创意描述一
        /// </summary>
        public string IdeaDesc1 { get; set; }
        /// <summary>
        /// 创意描述二
        /// </summary>
        public string IdeaDesc2 { get; set; }
        /// <summary>
        /// 匹配方式
        /// </summary>
        public string MatchType { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string PlanStatus { get; set; }
        /// <summary>
        /// PC访问URL跳转地址(A版)
        /// </summary>
        public string PcDestinationUrl { get; set; } = string.Empty;
        /// <summary>
        /// 移动访问URL跳转地址(A版)
        /// </summary>
        public string MbDestinationUrl { get; set; } = string.Empty;
        /// <summary>
        /// 平均排位
        /// </summary>
        public double AvgRank { get; set; }
    }
}

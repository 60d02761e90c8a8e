using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 获取推荐词
    /// </summary>
    [Serializable]
    public class KeywordSuggestInfo
    {
        /// <summary>
        /// 总数
        /// </summary>
        public long TotalCount { get; set; }

        /// <summary>
        /// 推荐词列表
        /// </summary>
        public IndustryUrlRecommendItem[] IndustryUrlRecommendItems { get; set; }
    }
}

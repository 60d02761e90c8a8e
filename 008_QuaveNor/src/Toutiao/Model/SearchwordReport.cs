using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// One day's figures of one search term of a Toutiao plan: the BasicTtReport figures plus the
    /// plan, group and search term they belong to; written from its callers (025 DataMethods.SearchwordReportEvent/.GetSearchwordReportParameterArray,
    /// SearchwordList and SearchwordReport rows).
    /// </summary>
    [Serializable]
    public class SearchwordReport : QuaveNor.Model.BasicTtReport
    {
        public long PlanId { get; set; }

        public long GroupId { get; set; }

        /// <summary>
        /// 关键词ID (stored as WordId)
        /// </summary>
        public long BidwordId { get; set; }

        /// <summary>
        /// 搜索词
        /// </summary>
        public string Query { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        public string Bidword { get; set; }
    }
}

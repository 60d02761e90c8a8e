using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// One day's figures of one keyword of a Toutiao plan: the BasicTtReport figures plus the plan,
    /// group and keyword they belong to; written from its callers (025 DataMethods.GetKeywordParameter KeywordList and
    /// KeywordReport rows, DataMethods.LiveRoomAudience SelectKeywordIds).
    /// </summary>
    [Serializable]
    public class KeywordReport : QuaveNor.Model.BasicTtReport
    {
        public long PlanId { get; set; }

        public long GroupId { get; set; }

        /// <summary>
        /// 关键词ID
        /// </summary>
        public long WordId { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        public string Word { get; set; }
    }
}

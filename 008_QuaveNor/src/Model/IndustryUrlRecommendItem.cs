using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 行业推荐网址: one industryUrlRecommendItem of the keyword-suggest API as AdapterKeywordSuggest copies it
    /// (written from that caller; types as the API declares them).
    /// </summary>
    [Serializable]
    public class IndustryUrlRecommendItem
    {
        public string Url { get; set; }

        public string UrlTitle { get; set; }

        public double RecommendPrice { get; set; }

        public string FrequentQuery { get; set; }

        public string TargetingSourceType { get; set; }

        public long AverageMonthPv { get; set; }

        public long AverageMonthPvPc { get; set; }

        public long AverageMonthPvMobile { get; set; }

        public long Show { get; set; }

        public long Click { get; set; }
    }
}

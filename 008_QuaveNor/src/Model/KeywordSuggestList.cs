using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 工业网址词包查询: what Baidu.KeywordSuggest.List forwards to the keyword-suggest API unchanged
    /// (written from that caller; the filters are the API's own type).
    /// </summary>
    [Serializable]
    public class KeywordSuggestList
    {
        public string source { get; set; }

        public QuaveNor.Baidu.Api.KeywordSuggestService.RecommendFilter[] filters { get; set; }

        public string query { get; set; }
    }
}

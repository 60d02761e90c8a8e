using System.Collections.Generic;

namespace QuaveNor.SEM.Model
{
    /// <summary>
    /// The request of QuaveNor.SEM.Baidu.IdeaRecommend.List: which advice (AdviceKey), which page of
    /// its materials (Condition) and the page source the advice is asked for from.
    /// </summary>
    public class IdeaRecommendList
    {
        public string AdviceKey { get; set; }
        public DetailQueryCondition Condition { get; set; }
        /// <summary>
        /// 页面来源: 1 (wa_tysj) is the only source the API lists, so it is the default.
        /// </summary>
        public int Source { get; set; } = 1;
    }

    /// <summary>
    /// A detail query's paging and sorting: limit is [startIndex, pageSize], e.g. [20, 10] for rows 20 to 29.
    /// </summary>
    public class DetailQueryCondition
    {
        public int[] limit { get; set; }
        public string sortField { get; set; }
        public bool desc { get; set; }
    }
}

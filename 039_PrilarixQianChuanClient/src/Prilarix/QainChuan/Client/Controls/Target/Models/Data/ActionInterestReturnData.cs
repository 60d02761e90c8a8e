using QuaveNor.Feed.Qianchuan;
using System.Collections.Generic;

namespace Prilarix.QainChuan.Client.Controls.Target.Models.Data
{
    /// <summary>
    /// 选回来的数据
    /// </summary>
    public class ActionInterestReturnData
    {
        /// <summary>
        /// 1.行为 2.兴趣
        /// </summary>
        public EActionInterestType? ActionInterestType { get; set; }

        /// <summary>
        /// 行为
        /// </summary>
        public ActionInterestReturnItem Action { get; set; }

        /// <summary>
        /// 兴趣
        /// </summary>
        public ActionInterestReturnItem Interest { get; set; }
    }

    /// <summary>
    /// 行为和兴趣通用数据
    /// </summary>
    public class ActionInterestReturnItem
    {
        /// <summary>
        /// 场景数据源
        /// </summary>
        public List<EActionScene> ActionScenes { get; set; } = new List<EActionScene>();


        /// <summary>
        /// 行为天数
        /// </summary>
        public int? ActionDays { get; set; }

        /// <summary>
        /// 兴趣类目id集合
        /// </summary>
        public List<long> CategoryItems { get; set; } = new List<long>();

        /// <summary>
        /// 兴趣关键词集合 key:Keyword_id  value:keyword
        /// </summary>
        public Dictionary<long, string> KeywordItems { get; set; } = new Dictionary<long, string>();
    }
}

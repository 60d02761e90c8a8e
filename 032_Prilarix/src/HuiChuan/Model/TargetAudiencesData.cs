using System.Collections.Generic;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// Holds audience targeting for one ad. _IsUnifiedUpdate defaults to -1, meaning not an update;
    /// the list properties are null until assigned, so readers must check for null before use.
    /// </summary>
    public class TargetAudiencesData
    {
        /// <summary>
        /// 受众对象数组
        /// </summary>
        public AudienceType[] Audiences { get; set; }

        /// <summary>
        /// 受众围合类型
        /// </summary>
        public EAudienceTargeting? AudienceTargeting { get; set; }

        /// <summary>
        /// 是否是都过统一定向包选择逻辑节点内部更新结果的标识，数据为-1时为非更新数据
        ///1：表示点击进行推荐包选择后引起的定向包修改，此时需要修改选中的内围受众列表3：表示创建逻辑节点时第一次选择包
        ///2：表示编辑逻辑节点引起包修改，此时只需要忽略创建逻辑节点时会刷新推荐包的设定
        /// </summary>
        public int _IsUnifiedUpdate { get; set; } = -1;
        /// <summary>
        /// 多逻辑关系下 列表中包
        /// </summary>
        public List<List<AudienceType>> AudiencesIncludeItem { get; set; }

        /// <summary>
        /// 多逻辑关系下 排除包
        /// </summary>
        public List<List<AudienceType>> AudiencesExcludeItem { get; set; }

        /// <summary>
        /// 多逻辑关系下 类型
        /// </summary>
        public List<EAudienceTargeting> AudienceTargetingList { get; set; }
    }
}

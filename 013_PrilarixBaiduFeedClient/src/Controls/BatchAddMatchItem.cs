/*
 * Holds a plan match mode and an idea match mode as two settable enum properties, each starting at
 * its enum's zero value.
 */
using QuaveNor.Feed.Baidu;
using log4net.Repository.Hierarchy;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class BatchAddMatchItem
    {
        /// <summary>
        /// 计划匹配模式
        /// </summary>
        public EBachAddPlanMatch PlanMatch { get; set; } 
        /// <summary>
        /// 创意匹配模式
        /// </summary>
        public EBachAddIdeaMatch IdeaMatch { get; set; }
    }
}

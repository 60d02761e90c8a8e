using System.Collections.Generic;

namespace Prilarix.ExControl.Models
{
    /// <summary>
    /// Filter for the navigation tree. The list properties have no initializer, so they stay null
    /// until assigned and callers must not assume an empty list.
    /// </summary>
    public class MLeftTreeFilter
    {
        /// <summary>
        /// 平台: 0 全部数据 1 本平台数据 2 本家平台数据
        /// </summary>
        public int plat { get; set; }
        /// <summary>
        /// 账户id
        /// </summary>
        public long accId { get; set; }
        /// <summary>
        /// 媒体账户id 集合
        /// </summary>
        public List<long> Ids { get; set; }
        /// <summary>
        /// Campaign IDs to filter by. They are kept apart from HalfPlanIds, which holds only
        /// semi-managed campaigns.
        /// </summary>
        public List<long> PlanIds
        {
            get;
            set;
        }
        /// <summary>
        /// 半托管单元的计划ID集合
        /// </summary>
        public List<long> HalfPlanIds { get; set; }
    }
}

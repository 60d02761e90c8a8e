using Prilarix.Common;
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// Shared key for plan reports: platform, device, date, plan and account. Date is a DateTime,
    /// so rows meant for one day should agree on time part to group together.
    /// </summary>
    public class DatalinkPlanBaseReport
    {
        /// <summary>
        /// Plat
        /// </summary>
        public EPlatform Plat { get; set; }
        /// <summary>
        /// 设备
        /// </summary>
        public EDevice Device { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// 计划Id
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get; set; }
    }
}

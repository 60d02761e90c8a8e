using Prilarix.Common;
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Column set for ad-group reports broken down by province only; it has no City column.
    /// </summary>
    public class GroupReportProvRegion : TableReport
    {
        /// <summary>
        /// 客户端   Platform
        /// </summary>
        public Column Device { get; private set; }
        /// <summary>
        /// 计划ID PlanId
        /// </summary>
        public Column PlatId { get; }
        /// <summary>
        /// 单元ID  PlanId-GroupId
        /// </summary>
        public Column GroupId { get; }
        /// <summary>
        /// 省份 Prov
        /// </summary>
        public Column Prov { get; }
        /// <summary>
        /// 地域 RegionId
        /// </summary>
        public Column RegionId { get; }
    }
}

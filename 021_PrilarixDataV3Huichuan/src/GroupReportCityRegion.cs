using Prilarix.Common;
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Column set for ad-group reports broken down by province and city; adds City to the columns
    /// of GroupReportProvRegion. Device alone has a private setter, the others are get-only.
    /// </summary>
    public class GroupReportCityRegion : TableReport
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
        /// <summary>
        /// 城市
        /// </summary>
        public Column City { get; }
    }
}

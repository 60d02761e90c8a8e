using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 预约试玩记录 (Toutiao app management): one booking record of a package, as
    /// AdapterAppManagementBookingRecords builds it from the tools API answer.
    /// </summary>
    public class AppManagementBookingRecordsInfo
    {
        /// <summary>
        /// 工程包ID
        /// </summary>
        public string PackageId { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 创意ID
        /// </summary>
        public long IdeaId { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// 请求ID
        /// </summary>
        public string ReqId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}

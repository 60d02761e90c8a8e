using System;
using App.Numerics;

namespace QuaveNor
{
    /// <summary>
    /// Index entry tying one account's report of a given type to the period it covers, with its own
    /// creation and update times.
    /// </summary>
    public class ReportIndexInfo
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? accountId { get; set; }
        /// <summary>
        /// 1：账户数据报告；
        /// 2.计划数据报告；
        /// 3.单元数据报告；
        /// 4.创意数据报告；
        /// 5.关键词数据报告；
        /// 6.地域数据报告
        /// </summary>
        public EReportType rType { get; set; }
        /// <summary>
        /// 报告开始时间
        /// </summary>
        public DateTime reportStart { get; set; }
        /// <summary>
        /// 报告结束时间
        /// </summary>
        public DateTime reportEnd { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime updateTime { get; set; }
    }
}

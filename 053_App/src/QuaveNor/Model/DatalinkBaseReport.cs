using Prilarix.Common;
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// Shared key of the data-link reports at search-word level (conversion, custom conversion and
    /// landing page): platform, device, date, and the account, plan, group, keyword, idea and
    /// search word the row belongs to. Written from its callers (the Data.V3 and BllSEM builders
    /// read these members; the Ellanix download sets them).
    /// </summary>
    public class DatalinkBaseReport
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
        /// 账户id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 计划Id
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 单元Id
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 关键词Id
        /// </summary>
        public long KeywordId { get; set; }
        /// <summary>
        /// 创意Id
        /// </summary>
        public long IdeaId { get; set; }
        /// <summary>
        /// 搜索词
        /// </summary>
        public string Searchword { get; set; }
    }
}

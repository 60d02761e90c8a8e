/*
 * Carries the filters for a log query on one account: object IDs, an optional time window and
 * optional paging. Properties are plain pass-throughs, so StartTime may be later than EndTime and
 * Page or PageSize may be zero or negative without error.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 查询日志
    /// </summary>
    public class ToolsLogSearch
    {
        private long accountId;
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get => accountId; set => accountId = value; }

        private List<long> objectId;
        /// <summary>
        /// 筛选对象ID。
        /// </summary>
        public List<long> ObjectId { get => objectId; set => objectId = value; }

        /// <summary>
        /// Nullable, so each end of the window can be left unset on its own; the DateTime is stored
        /// as assigned, with no time-zone conversion.
        /// </summary>
        private DateTime? startTime;
        /// <summary>
        /// 开始时间。
        /// </summary>
        public DateTime? StartTime { get => startTime; set => startTime = value; }
        private DateTime? endTime;
        /// <summary>
        /// 结束时间。
        /// </summary>
        public DateTime? EndTime { get => endTime; set => endTime = value; }

        private int? page;
        /// <summary>
        /// 页码。
        /// </summary>
        public int? Page { get => page; set => page = value; }

        private int? pageSize;
        /// <summary>
        /// 每页条数。
        /// </summary>
        public int? PageSize { get => pageSize; set => pageSize = value; }
    }
}

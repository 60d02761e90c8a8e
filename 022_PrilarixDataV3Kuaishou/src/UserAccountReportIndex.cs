/*
 * Declares one table's columns as read-only Column properties: platform and account IDs, Rtype, a
 * report start/end pair, and update and creation times. It adds no query logic of its own.
 */
namespace Prilarix.Data.V3.Kuaishou
{
    public class UserAccountReportIndex : Table
    {
        public Column PlatId { get { return _PlatId; } }
        private readonly Column _PlatId;

        public Column AccountId { get { return _AccountId; } }
        private readonly Column _AccountId;

        public Column Rtype { get { return _Rtype; } }
        private readonly Column _Rtype;

        /// <summary>
        /// The report period is stored as two separate columns, ReportStart and ReportEnd.
        /// </summary>
        public Column ReportStart { get { return _ReportStart; } }
        private readonly Column _ReportStart;

        public Column ReportEnd { get { return _ReportEnd; } }
        private readonly Column _ReportEnd;

        public Column UpdateTime { get { return _UpdateTime; } }
        private readonly Column _UpdateTime;

        public Column CreateTime { get { return _CreateTime; } }
        private readonly Column _CreateTime;
    }
}

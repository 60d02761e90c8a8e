/*
 * Describes the Baidu_UserAccountReportIndex table, whose JSON primary key combines PlatId,
 * AccountId, Rtype and ReportStart. An account therefore has at most one row per platform, report
 * type and start day. The seven columns are created once and exposed through getter properties.
 */
using Prilarix.Data.V3;
using JW;
using System;

namespace Prilarix.Data.V3.Baidufeed
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Baidu_UserAccountReportIndex (账户报告索引表)
    /// </summary> 
    [V3Table(Desc = "Baidu_UserAccountReportIndex (账户报告索引表)", Json = "{\"desc\":\"Baidu_UserAccountReportIndex (账户报告索引表)\",\"primary\":\"PlatId,AccountId,Rtype,ReportStart\",\"fields\":[{\"name\":\"PlatId\",\"desc\":\"平台接口ID\",\"type\":\"xInt\"},{\"name\":\"AccountId\",\"desc\":\"百度账户ID\",\"type\":\"xInt\"},{\"name\":\"Rtype\",\"desc\":\"报告类型\",\"type\":\"xStatus\"},{\"name\":\"ReportStart\",\"desc\":\"报告日期\",\"type\":\"xDay\"},{\"name\":\"ReportEnd\",\"desc\":\"报告日期\",\"type\":\"xDay\"},{\"name\":\"UpdateTime\",\"type\":\"xDateTime\"},{\"name\":\"CreateTime\",\"type\":\"xDateTime\"}]}")]
    public class UserAccountReportIndex : Table
    {
        private readonly Column _platId = new Column("PlatId", DataType.Int32);
        private readonly Column _accountId = new Column("AccountId", DataType.Int32);
        /// <summary>
        /// Rtype is text of length 4 (tagged xStatus in the JSON), so report types are stored and
        /// matched as strings, not numbers.
        /// </summary>
        private readonly Column _rtype = new Column("Rtype", DataType.String, 4);
        /// <summary>
        /// ReportStart and ReportEnd are xDay values held as Int32; ReportEnd is outside the key,
        /// so two ranges with the same start, account, platform and type share one key.
        /// </summary>
        private readonly Column _reportStart = new Column("ReportStart", DataType.Int32);
        private readonly Column _reportEnd = new Column("ReportEnd", DataType.Int32);
        /// <summary>
        /// UpdateTime and CreateTime are the only DateTime columns, and nothing in this class
        /// assigns them.
        /// </summary>
        private readonly Column _updateTime = new Column("UpdateTime", DataType.Datetime);
        private readonly Column _createTime = new Column("CreateTime", DataType.Datetime);

        public Column PlatId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _platId; } }
        public Column AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _accountId; } }
        public Column Rtype { [MethodImpl(MethodImplOptions.NoInlining)] get { return _rtype; } }
        public Column ReportStart { [MethodImpl(MethodImplOptions.NoInlining)] get { return _reportStart; } }
        public Column ReportEnd { [MethodImpl(MethodImplOptions.NoInlining)] get { return _reportEnd; } }
        public Column UpdateTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _updateTime; } }
        public Column CreateTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _createTime; } }
    }
}

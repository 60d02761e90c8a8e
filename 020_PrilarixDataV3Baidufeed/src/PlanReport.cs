/*
 * Describes the Baidu_PlanReport24h report table. Unlike the plain tables, it derives from
 * TableReport and carries report metadata. The Reports entry in V3Table and the V3Report attribute
 * both link it one-to-many to Baidu_PlanReportConvert on Day and PlanId. Only PlanId is declared
 * as a column here.
 */
using Prilarix.Data.V3;
using JW;
using System;

namespace Prilarix.Data.V3.Baidufeed
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Baidu_PlanReport24h (账户/计划/元件组/创意/地域报告24小时)
    /// </summary> 
    [V3Table(Desc = "Baidu_PlanReport24h (账户/计划/元件组/创意/地域报告24小时)", Json = "{\"desc\":\"Baidu_PlanReport24h (账户/计划/元件组/创意/地域报告24小时)\",\"primary\":\"Day,PlanId\",\"fields\":[{\"name\":\"Day\",\"desc\":\"日期\",\"type\":\"xDay\"},{\"name\":\"PlanId\",\"desc\":\"推广计划的ID\",\"type\":\"xInt\"},{\"name\":\"HourSplit\",\"desc\":\"时间分布\",\"type\":\"xName256\"}]}", Reports = "[{\"table\":\"Baidu_PlanReportConvert\",\"desc\":\"Baidu_PlanReportConvert (计划转化报告)\",\"json\":\"{\\\"table\\\":\\\"Baidu_PlanReportConvert\\\",\\\"desc\\\":\\\"Baidu_PlanReportConvert (计划转化报告)\\\",\\\"relation\\\":{\\\"table1\\\":\\\"Baidu_PlanReport24h\\\",\\\"columns1\\\":\\\"Day,PlanId\\\",\\\"table2\\\":\\\"Baidu_PlanReportConvert\\\",\\\"columns2\\\":\\\"Day,PlanId\\\",\\\"type\\\":\\\"one-to-many\\\"}}\"}]")]
    [V3Report(Type = "Baidu_PlanReportConvert", Sql = "{\"table1\":\"Baidu_PlanReport\",\"columns1\":\"Day,PlanId\",\"table2\":\"Baidu_PlanReportConvert\",\"columns2\":\"Day,PlanId\",\"type\":\"one-to-many\"}")]
    public class PlanReport : TableReport
    {
        /// <summary>
        /// PlanId is the join key shared with the convert report; PlanReportConvertStatis pairs
        /// this column with the convert report's PlanId.
        /// </summary>
        private readonly Column _planId = new Column("PlanId", DataType.Int32);

        public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _planId; } }
    }
}

/*
 * Builds plan statistics over a date range by combining the 24-hour plan report with the plan
 * convert report. The attributes describe the output fields and the one-to-many relation between
 * the two sources on Day and PlanId. They also set the Device, DateStart and DateEnd columns, the
 * condition for comparing periods, and a sub-report keyed by PlanId. ExecuteSelect is the entry
 * point: it turns the requested range into day values, records them in SelectDate, then passes the
 * two source tables and their column pairings to the inherited OnSelect, whose result it returns
 * unchanged.
 */
using Prilarix.Data.V3;
using JW;
using System;

namespace Prilarix.Data.V3.Baidufeed
{
    using System.Runtime.CompilerServices;
    using Prilarix.Common;

    /// <summary>
    /// Baidu_PlanReportConvertStatis (账户/计划/元件组/创意/地域报告24小时统计 Baidu_PlanReport24h 与 Baidu_PlanReportConvert 数据存在时, 则对报告进行统计分析)
    /// </summary> 
    [V3TableReport(Desc = "Baidu_PlanReportConvertStatis (账户/计划/元件组/创意/地域报告24小时统计 Baidu_PlanReport24h 与 Baidu_PlanReportConvert 数据存在时, 则对报告进行统计分析)", DescLast = "上周平均日报告统计", Json = "{\"desc\":\"Baidu_PlanReportConvertStatis (账户/计划/元件组/创意/地域报告24小时统计 Baidu_PlanReport24h 与 Baidu_PlanReportConvert 数据存在时, 则对报告进行统计分析)\",\"primary\":\"PlanId\",\"report\":{\"table1\":\"Baidu_PlanReport24h\",\"columns1\":\"Day,PlanId\",\"table2\":\"Baidu_PlanReportConvert\",\"columns2\":\"Day,PlanId\",\"type\":\"one-to-many\"},\"fields\":[{\"name\":\"PlanId\",\"desc\":\"推广计划的ID\",\"type\":\"xInt\"},{\"name\":\"Day\",\"desc\":\"日期\",\"type\":\"xInt\"},{\"name\":\"Week\",\"desc\":\"周数\",\"type\":\"xInt\"},{\"name\":\"Month\",\"desc\":\"月数\",\"type\":\"xInt\"},{\"name\":\"MonthDay\",\"desc\":\"日期月份的天\",\"type\":\"xInt\"},{\"name\":\"LastDay\",\"desc\":\"对应前期的日期\",\"type\":\"xInt\"},{\"name\":\"LastWeek\",\"desc\":\"对应前期的周数\",\"type\":\"xInt\"},{\"name\":\"LastMonth\",\"desc\":\"对应前期的月数\",\"type\":\"xInt\"},{\"name\":\"LastMonthDay\",\"desc\":\"对应前期的月份的天\",\"type\":\"xInt\"},{\"name\":\"Show1R\",\"desc\":\"日\\\\环比率显示\",\"type\":\"xInt\"},{\"name\":\"Show1MY\",\"desc\":\"月数\\\\同比率显示\",\"type\":\"xInt\"},{\"name\":\"Show7R\",\"desc\":\"周数\\\\环比率显示(和上一期比)\",\"type\":\"xInt\"},{\"name\":\"Show7MY\",\"desc\":\"周数\\\\同比率显示(和30个工作日前比)\",\"type\":\"xInt\"},{\"name\":\"Show30R\",\"desc\":\"月数\\\\环比率显示(和上个月比)\",\"type\":\"xInt\"},{\"name\":\"Show30MY\",\"desc\":\"月数\\\\同比率显示(和一年前的月比)\",\"type\":\"xInt\"},{\"name\":\"ShowL7D\",\"desc\":\"上7个工作日\\\\平均日周期统计\",\"type\":\"xInt\"},{\"name\":\"ShowL7W\",\"desc\":\"上周平均日统计\",\"type\":\"xInt\"},{\"name\":\"ShowL4W\",\"desc\":\"上4周平均日统计\",\"type\":\"xInt\"},{\"name\":\"Charge\",\"type\":\"xInt\"},{\"name\":\"CPC\",\"type\":\"xInt\"},{\"name\":\"CTR\",\"type\":\"xInt\"},{\"name\":\"ALLCharge\",\"type\":\"xInt\"},{\"name\":\"ALLACPC\",\"type\":\"xInt\"},{\"name\":\"ConvertCount\",\"type\":\"xInt\"},{\"name\":\"PreClickConvertCount\",\"type\":\"xInt\"},{\"name\":\"ImpConvertCount\",\"type\":\"xInt\"},{\"name\":\"ConvertRate\",\"type\":\"xInt\"},{\"name\":\"PreClickConvertRate\",\"type\":\"xInt\"},{\"name\":\"ConvertCost\",\"type\":\"xInt\"},{\"name\":\"ConvertDatasIndex\",\"type\":\"xInt\"},{\"name\":\"TEntityArray\",\"type\":\"xInt\"},{\"name\":\"Follow\",\"type\":\"xInt\"},{\"name\":\"Comment\",\"type\":\"xInt\"},{\"name\":\"Download\",\"type\":\"xInt\"},{\"name\":\"Finish\",\"type\":\"xInt\"},{\"name\":\"Form\",\"type\":\"xInt\"},{\"name\":\"Jump\",\"type\":\"xInt\"},{\"name\":\"JumpNews\",\"type\":\"xInt\"},{\"name\":\"JumpApp\",\"type\":\"xInt\"},{\"name\":\"Photo\",\"type\":\"xInt\"},{\"name\":\"Praise\",\"type\":\"xInt\"},{\"name\":\"Share\",\"type\":\"xInt\"},{\"name\":\"ConvertDatas\",\"type\":\"xInt\"},{\"name\":\"TEntity\",\"type\":\"xInt\"},{\"name\":\"FollowCost\",\"type\":\"xInt\"},{\"name\":\"CommentCost\",\"type\":\"xInt\"},{\"name\":\"DownloadCost\",\"type\":\"xInt\"},{\"name\":\"FinishCost\",\"type\":\"xInt\"},{\"name\":\"FormCost\",\"type\":\"xInt\"},{\"name\":\"JumpCost\",\"type\":\"xInt\"},{\"name\":\"JumpNewsCost\",\"type\":\"xInt\"},{\"name\":\"JumpAppCost\",\"type\":\"xInt\"},{\"name\":\"PhotoCost\",\"type\":\"xInt\"},{\"name\":\"PraiseCost\",\"type\":\"xInt\"},{\"name\":\"ShareCost\",\"type\":\"xInt\"},{\"name\":\"ConvertDatasCost\",\"type\":\"xInt\"},{\"name\":\"TEntityCost\",\"type\":\"xInt\"},{\"name\":\"FollowRate\",\"type\":\"xInt\"},{\"name\":\"CommentRate\",\"type\":\"xInt\"},{\"name\":\"DownloadRate\",\"type\":\"xInt\"},{\"name\":\"FinishRate\",\"type\":\"xInt\"},{\"name\":\"FormRate\",\"type\":\"xInt\"},{\"name\":\"JumpRate\",\"type\":\"xInt\"},{\"name\":\"JumpNewsRate\",\"type\":\"xInt\"},{\"name\":\"JumpAppRate\",\"type\":\"xInt\"},{\"name\":\"PhotoRate\",\"type\":\"xInt\"},{\"name\":\"PraiseRate\",\"type\":\"xInt\"},{\"name\":\"ShareRate\",\"type\":\"xInt\"},{\"name\":\"ConvertDatasRate\",\"type\":\"xInt\"},{\"name\":\"TEntityRate\",\"type\":\"xInt\"}]}")]
    [V3TableReportStatis(Columns = "Device", StartTime = "DateStart", EndTime = "DateEnd", SqlCompare = "(DateEnd-DateStart) = (DateLastEnd-DateLastStart) and DateStart > DateLastEnd")]
    [V3TableReportSub(DescLast = "上周周平均日报告统计", Table = "Baidu_PlanReportConvertStatis", Sql = "{\"columns1\":\"PlanId\",\"columns2\":\"PlanId\"}")]
    public class PlanReportConvertStatis : TableReportStatis
    {
        // PlanId is the output's only primary key column in the JSON, while Day, Week and Month
        // are plain fields.
        private readonly Column _planId = new Column("PlanId", DataType.Int32);

        public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _planId; } }

        // Runs the statistics select for one device and date range against the given database
        // index. Both dates go through DateTimeHelper.GetDay, and only those day values are kept,
        // so the range reaches OnSelect through SelectDate and not through the DateTime arguments.
        // SelectDate is assigned before OnSelect is called, so it is set for the duration of that
        // call.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var iDayStart = DateTimeHelper.GetDay(dtStartDate);
            var iDayEnd = DateTimeHelper.GetDay(dtEndDate);
            // The previous-period bounds are set to the same days as the current period, and
            // device passes through unchanged. For example, if GetDay returns 100 and 106, then
            // DayStart, DayEnd, DayLastStart and DayLastEnd are 100, 106, 100 and 106.
            this.SelectDate = new MDateInfo() { Device = device, DayStart = iDayStart, DayEnd = iDayEnd, DayLastStart = iDayStart, DayLastEnd = iDayEnd };
            // The first array pairs Day with Day and PlanId with PlanId, matching columns1 and
            // columns2 of the one-to-many relation in the class attribute. The second array pairs
            // only PlanId, matching the sub-report's Sql, and dBIndex is forwarded untouched.
            return this.OnSelect(BaiduFeed.PlanReport, BaiduFeed.PlanReportConvert, new ColumnPair[] { new ColumnPair(BaiduFeed.PlanReport.Day, BaiduFeed.PlanReportConvert.Day), new ColumnPair(BaiduFeed.PlanReport.PlanId, BaiduFeed.PlanReportConvert.PlanId) }, new ColumnPair[] { new ColumnPair(BaiduFeed.PlanReport.PlanId, BaiduFeed.PlanReportConvert.PlanId) }, dBIndex);
        }
    }
}

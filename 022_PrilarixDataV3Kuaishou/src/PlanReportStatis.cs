/*
 * Runs the KuaiShou.PlanReport query for a date range through the OnSelect method inherited from
 * TableReportStatis, using the plan-ID column as its only column.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System;

/// <summary>
/// 计划联表数据统计
/// </summary>
namespace Prilarix.Data.V3.Kuaishou
{
    public class PlanReportStatis : TableReportStatis
    {
        public Column PlanId { get { return _PlanId; } }
        private readonly Column _PlanId;
        
        public override SelectState ExecuteSelect(DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var startDay = DateTimeHelper.GetDay(dtStartDate);
            var endDay = DateTimeHelper.GetDay(dtEndDate);
            // DayLastStart and DayLastEnd repeat the requested days, so the current and "last"
            // spans are identical.
            SelectDate = new MDateInfo { Device = 0, DayStart = startDay, DayEnd = endDay, DayLastStart = startDay, DayLastEnd = endDay };

            var cj = new Column[]
            {
                KuaiShou.PlanReport.PlanId,
            };
            // cj fills both column parameters of OnSelect.
            return OnSelect(KuaiShou.PlanReport, cj, cj, dBIndex);
        }
    }
}

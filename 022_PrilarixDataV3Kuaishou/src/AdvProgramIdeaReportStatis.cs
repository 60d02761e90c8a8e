/*
 * Sets up and runs the report query for the KuaiShou.AdvProgramIdeaReport table over a day range,
 * with its group-ID column as the only selected column.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System;

/// <summary>
/// 组件组ID第三方创意ID数据统计
/// </summary>
namespace Prilarix.Data.V3.Kuaishou
{
    public class AdvProgramIdeaReportStatis : TableReportStatis
    {
        public Column GroupId { get { return _GroupId; } }
        private readonly Column _GroupId;

        public override SelectState ExecuteSelect(DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var startDay = DateTimeHelper.GetDay(dtStartDate);
            var endDay = DateTimeHelper.GetDay(dtEndDate);
            // Both bounds come from DateTimeHelper.GetDay. The "last" range is set to the same
            // days as the current range, and Device is fixed at 0.
            SelectDate = new MDateInfo { Device = 0, DayStart = startDay, DayEnd = endDay, DayLastStart = startDay, DayLastEnd = endDay };

            var cj = new Column[]
            {
                KuaiShou.AdvProgramIdeaReport.GroupId,
            };
            // The same one-column array is passed as both column arguments to OnSelect.
            return OnSelect(KuaiShou.AdvProgramIdeaReport, cj, cj, dBIndex);
        }
    }
}

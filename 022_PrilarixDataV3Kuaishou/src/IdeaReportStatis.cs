using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System;

/// <summary>
/// 创意维度数据统计
/// </summary>
namespace Prilarix.Data.V3.Kuaishou
{
    public class IdeaReportStatis : TableReportStatis
    {
        public Column IdeaId { get { return _IdeaId; } }
        private readonly Column _IdeaId;

        public override SelectState ExecuteSelect(DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var startDay = DateTimeHelper.GetDay(dtStartDate);
            var endDay = DateTimeHelper.GetDay(dtEndDate);
            // The comparison period is set to the same days as the main period, and device 0 is
            // used, so no separate prior-range figures are selected.
            SelectDate = new MDateInfo { Device = 0, DayStart = startDay, DayEnd = endDay, DayLastStart = startDay, DayLastEnd = endDay };

            var cj = new Column[]
            {
                KuaiShou.IdeaReport.IdeaId,
            };
            // The single IdeaId column is passed as both column arguments, so rows are selected
            // and grouped by creative only.
            return OnSelect(KuaiShou.IdeaReport, cj, cj, dBIndex);
        }
    }
}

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

        // The names 036 IdeaControl gives this table's columns (also as KuaiShou.IdeaReportRateStatis, the
        // rates that stand in this table): consumption is the cost, Ctr the click rate, NegativeFeedback the
        // negative count, RetentionRate the next-day retention rate; the action-bar rates are the action-bar
        // clicks (Aclick) and the conversion rate on them (ConvRatio), a choice.
        public Column Consumption => Cost;
        public Column Ctr => CTR;
        public Column ActionbarCtr => Aclick;
        public Column ActionbarCtr2 => ConvRatio;
        public Column NegativeFeedback => Negative;
        public Column RetentionRate => EventNextDayStayRatio;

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

/*
 * Gives component-level report statistics on top of the table report base, exposing component and
 * form CTR columns plus aliases for the inherited click and conversion columns. ExecuteSelect
 * turns the date range into day values, records them in SelectDate, then hands the query to
 * OnSelect.
 */
using System;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public class ComponentReportStatis : TableReportStatis
    {
        private readonly Column componentId;
        private readonly Column attachCreativeFormCtrRate;

        public Column ComponentId => componentId;
        public Column AttachCreative_formCtrRate => attachCreativeFormCtrRate;
        // 033 ComponentHotGuideControl's names for the report's clicks and conversions: the Click column and the
        // target (binding) conversions column.
        public Column ReportClickCount => Click;
        public Column ReportConversionsNum => BindingConversion;

        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            int dayStart = DateTimeHelper.GetDay(dtStartDate);
            int dayEnd = DateTimeHelper.GetDay(dtEndDate);
            // The "last" start and end days are set equal to the current range rather than to a
            // preceding period.
            SelectDate = new MDateInfo() {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd,
            };
            // The query runs against the keyword report table, with KeywordId and TargetUrl as its
            // column list.
            return OnSelect(HuiChuan.KeywordReport, new SqlColumn[] { HuiChuan.KeywordReport.KeywordId, HuiChuan.KeywordReport.TargetUrl }, dBIndex);
            
        }

    }
}

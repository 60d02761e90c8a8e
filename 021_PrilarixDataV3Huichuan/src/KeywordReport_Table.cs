/*
 * Mirrors the idea report pair for keywords. KeywordReport adds keyword columns to TableReport,
 * and KeywordReportStatis overrides ExecuteSelect. It converts both dates with
 * DateTimeHelper.GetDay and stores them with the device in SelectDate. It then calls OnSelect with
 * HuiChuan.KeywordReport and its KeywordId and TargetUrl columns.
 */
using Prilarix.Common;
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public class KeywordReport : TableReport
    {
        public Column KeywordId { get; }
        public Column TargetUrl { get; }
        public Column BindingTrackType { get; }

        public Column DeepBindingTrackType { get; }
        public Column PaidReason { get; }
    }

    public class KeywordReportStatis : TableReportStatis
    {
        public Column KeywordId { get; }
        public Column TargetUrl { get; }

        public Column AttachCreative_formCtrRate { get; }

        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            int nDayStart = DateTimeHelper.GetDay(dtStartDate);
            int nDayEnd = DateTimeHelper.GetDay(dtEndDate);

            // DayLastStart and DayLastEnd repeat the current range, so the current and last
            // periods cover the same days.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = nDayStart,
                DayEnd = nDayEnd,
                DayLastStart = nDayStart,
                DayLastEnd = nDayEnd
            };

            return OnSelect(HuiChuan.KeywordReport, new SqlColumn[] { HuiChuan.KeywordReport.KeywordId, HuiChuan.KeywordReport.TargetUrl }, dBIndex);
        }
    }
}

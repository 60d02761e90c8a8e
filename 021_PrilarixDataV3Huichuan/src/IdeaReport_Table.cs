/*
 * Declares a per-idea report table and a statistics table over it. ExecuteSelect turns a device
 * and a date range into day numbers and stores them in SelectDate. It then calls OnSelect with
 * HuiChuan.IdeaReport, the database index, and that report's idea id, style and objective type as
 * the columns to select.
 */
using Prilarix.Common;
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public class IdeaReport : TableReport
    {
        public Column IdeaId { get; }
        public Column IdeaStyle { get; }
        public Column ObjectiveType { get; }
        public Column BindingTrackType { get; }
        public Column DeepBindingTrackType { get; }
        public Column PaidReason { get;  }
        public Column RealClick { get; }
    }

    public class IdeaReportStatis : TableReportStatis
    {
        public Column IdeaId { get; }
        public Column IdeaStyle { get; }
        public Column ObjectiveType { get; }

        public Column AttachCreative_formCtrRate { get; }

        // 033 SEMSeniorWindowItem reads this; no select of the report names it, so a row answers Null for it.
        public Column SevenDayDeepConversionState { get; } = Column.Define(typeof(IdeaReportStatis), "SevenDayDeepConversionState");

        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            int nDayStart = DateTimeHelper.GetDay(dtStartDate);
            int nDayEnd = DateTimeHelper.GetDay(dtEndDate);

            // DayLastStart and DayLastEnd repeat the current day bounds rather than holding a
            // separate earlier range.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = nDayStart,
                DayEnd = nDayEnd,
                DayLastStart = nDayStart,
                DayLastEnd = nDayEnd
            };

            // The selected columns come from HuiChuan.IdeaReport, not from this class's properties
            // of the same names.
            return OnSelect(HuiChuan.IdeaReport, new SqlColumn[] { HuiChuan.IdeaReport.IdeaId, HuiChuan.IdeaReport.IdeaStyle , HuiChuan.IdeaReport.ObjectiveType }, dBIndex);
        }
    }

}

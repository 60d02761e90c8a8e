/*
 * Keyword statistics query: its three read-only column properties mirror the keyword report.
 * ExecuteSelect records the device and day range in SelectDate before running OnSelect against the
 * TouTiao keyword report table.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Toutiao;
using System;

namespace Prilarix.Data.V3.Toutiao
{
    public class KeywordReportStatis : TableReportStatis
    {
        private readonly Column _wordId;

        public Column WordId
        {
            get { return _wordId; }
        }

 private readonly Column _planId;

        public Column PlanId
        {
            get { return _planId; }
        }

 private readonly Column _word;

        public Column Word
        {
            get { return _word; }
        }

 public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var startDay = DateTimeHelper.GetDay(dtStartDate);
            var endDay = DateTimeHelper.GetDay(dtEndDate);
            // Both day bounds come straight from GetDay with no ordering check, and the
            // previous-period bounds copy them, so a one-day request gives four equal day values.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = startDay,
                DayEnd = endDay,
                DayLastStart = startDay,
                DayLastEnd = endDay
            };

            // The columns passed belong to the shared TouTiao.KeywordReport table, not to this
            // instance's own fields.
            return OnSelect(TouTiao.KeywordReport, new SqlColumn[]
           {
               TouTiao.KeywordReport.WordId,
               TouTiao.KeywordReport.PlanId,
               TouTiao.KeywordReport.Word
           }, dBIndex);
        }
    }
}

/*
 * Search-word statistics query whose four read-only columns match the search-word report.
 * ExecuteSelect turns the requested dates into day values and stores them with the device in
 * SelectDate. It then runs OnSelect over the TouTiao search-word report table.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Toutiao;
using System;

namespace Prilarix.Data.V3.Toutiao
{
    public class SearchwordReportStatis : TableReportStatis
    {
        private readonly Column _query;

        public Column Query
        {
            get { return _query; }
        }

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

 private readonly Column _bidword;

        public Column Bidword
        {
            get { return _bidword; }
        }

 public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var startDay = DateTimeHelper.GetDay(dtStartDate);
            var endDay = DateTimeHelper.GetDay(dtEndDate);
            // SelectDate is set first because OnSelect is given no dates, so this property carries
            // the range; the previous-period bounds equal the current ones.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = startDay,
                DayEnd = endDay,
                DayLastStart = startDay,
                DayLastEnd = endDay
            };

            // All four report columns are handed over, with word id ahead of query.
            return OnSelect(TouTiao.SearchwordReport, new SqlColumn[]
           {
               TouTiao.SearchwordReport.WordId,
               TouTiao.SearchwordReport.Query,
               TouTiao.SearchwordReport.PlanId,
               TouTiao.SearchwordReport.Bidword
           }, dBIndex);
        }
    }
}

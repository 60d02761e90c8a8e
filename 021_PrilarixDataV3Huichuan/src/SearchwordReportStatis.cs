/*
 * Runs a statistics query over the search-term report. ExecuteSelect turns the date range into day
 * numbers, stores them with the device in SelectDate, and then passes a fixed list of descriptive
 * columns from HuiChuan.SearchwordReport to the inherited OnSelect. The SelectState that OnSelect
 * returns is returned to the caller unchanged.
 */
using System;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public class SearchwordReportStatis : TableReportStatis
    {
        private readonly Column planId;
        private readonly Column groupId;
        private Column deviceColumn;
        private readonly Column keywordId;
        private readonly Column keyword;
        private readonly Column ideaId;
        private readonly Column ideaTitle;
        private readonly Column searchword;
        private readonly Column matchType;
        private readonly Column planStatus;
        public Column PlanId => planId;

        public Column GroupId => groupId;

        /// <summary>
        /// Device is the only column here backed by a non-readonly field, and its setter is
        /// private, so only this class can change it.
        /// </summary>
        public Column Device { get => deviceColumn; private set => deviceColumn = value; }

        public Column KeywordId => keywordId;

        public Column Keyword => keyword;

        public Column IdeaId => ideaId;

        public Column IdeaTitle => ideaTitle;

        public Column Searchword => searchword;

        public Column MatchType => matchType;

        public Column PlanStatus => planStatus;

        /// <summary>
        /// The device argument filters nothing in this method; it is only stored in SelectDate
        /// together with the day range.
        /// </summary>
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            int dayStart = DateTimeHelper.GetDay(dtStartDate);
            int dayEnd = DateTimeHelper.GetDay(dtEndDate);
            // The comparison range (DayLastStart, DayLastEnd) is set to the same days as the
            // current range. For example, if GetDay maps the two dates to 100 and 106, both ranges
            // become 100 to 106.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd
            };

            // These are the grouping columns requested from HuiChuan.SearchwordReport. The PC and
            // mobile destination URLs that SearchwordReport also exposes are not in the list.
            SqlColumn[] columns = new SqlColumn[]
            {
                HuiChuan.SearchwordReport.GroupId,
                HuiChuan.SearchwordReport.PlanId,
                HuiChuan.SearchwordReport.Device,
                HuiChuan.SearchwordReport.KeywordId,
                HuiChuan.SearchwordReport.Keyword,
                HuiChuan.SearchwordReport.IdeaId,
                HuiChuan.SearchwordReport.IdeaTitle,
                HuiChuan.SearchwordReport.Searchword,
                HuiChuan.SearchwordReport.MatchType,
                HuiChuan.SearchwordReport.PlanStatus,
            };

            // SelectDate is assigned above this call, so it already holds the new range when
            // OnSelect runs with this table, these columns and the dBIndex selector.
            return OnSelect(HuiChuan.SearchwordReport, columns, dBIndex);
        }
    }
}

/*
 * Statistics query over the group report table: ExecuteSelect turns the requested dates into day
 * values and stores them in SelectDate. It then hands the TouTiao group report table and its group
 * id column to OnSelect.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Toutiao;
using System;

namespace Prilarix.Data.V3.Toutiao
{
    public class GroupReportStatis : TableReportStatis
    {
        private readonly Column _groupId;

        public Column GroupId
        {
            get { return _groupId; }
        }

 public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var startDay = DateTimeHelper.GetDay(dtStartDate);
            var endDay = DateTimeHelper.GetDay(dtEndDate);
            // The previous-period bounds equal the current ones, so any comparison period is this
            // same span.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = startDay,
                DayEnd = endDay,
                DayLastStart = startDay,
                DayLastEnd = endDay
            };

            return OnSelect(TouTiao.GroupReport, new SqlColumn[]
           {
               TouTiao.GroupReport.GroupId
           }, dBIndex);
        }
    }
}

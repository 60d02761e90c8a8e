/*
 * Live-room statistics query built on the live-room statistics base: ExecuteSelect stores the
 * device and day range in SelectDate. It then calls OnSelect with the TouTiao live-room analysis
 * table and its room id and room title columns.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Toutiao;
using System;

namespace Prilarix.Data.V3.Toutiao
{
    public class LiveRoomAnalysisReportStatis : TableLiveRoomReportStatis
    {
        private readonly Column _roomId;

        public Column RoomId
        {
            get { return _roomId; }
        }

 private readonly Column _roomTitle;

        public Column RoomTitle
        {
            get { return _roomTitle; }
        }

 public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var startDay = DateTimeHelper.GetDay(dtStartDate);
            var endDay = DateTimeHelper.GetDay(dtEndDate);
            // The previous-period bounds repeat the current bounds, and OnSelect takes no dates,
            // so this property is where the range is held.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = startDay,
                DayEnd = endDay,
                DayLastStart = startDay,
                DayLastEnd = endDay
            };

            return OnSelect(TouTiao.LiveRoomAnalysisReport, new SqlColumn[]
           {
               TouTiao.LiveRoomAnalysisReport.RoomId,
               TouTiao.LiveRoomAnalysisReport.RoomTitle
           }, dBIndex);
        }
    }
}

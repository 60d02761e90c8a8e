/*
 * Runs a group-level statistics select that pairs the group report table with the group conversion
 * report table. ExecuteSelect reduces both dates to day values and stores them, with the device,
 * in SelectDate. It then hands OnSelect the two tables, their column pairs and the database index.
 */
using System;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
	public class GroupReportConvertStatis : TableReportStatis
	{
		private readonly Column groupId;

		public Column GroupId
		{
			get
			{
				return this.groupId;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            var dayStart = DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = DateTimeHelper.GetDay(dtEndDate);
            // DayLastStart and DayLastEnd get the same values as DayStart and DayEnd, so both
            // ranges in SelectDate cover the same days.
            this.SelectDate = new MDateInfo { Device = device, DayStart = dayStart, DayEnd = dayEnd, DayLastStart = dayStart, DayLastEnd = dayEnd };
            // The first pair list matches rows on Day and GroupId, the second on GroupId alone;
            // OnSelect receives both lists.
            return this.OnSelect(
                BaiduFeed.GroupReport,
                BaiduFeed.GroupReportConvert,
                new ColumnPair[2]
                {
                    new ColumnPair(BaiduFeed.GroupReport.Day, BaiduFeed.GroupReportConvert.Day),
                    new ColumnPair(BaiduFeed.GroupReport.GroupId, BaiduFeed.GroupReportConvert.GroupId)
                },
                new ColumnPair[1] { new ColumnPair(BaiduFeed.GroupReport.GroupId, BaiduFeed.GroupReportConvert.GroupId) },
                dBIndex);
        }
    }
}

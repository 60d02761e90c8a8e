/*
 * Selects idea conversion statistics: it sets the date range and device on the base, then hands
 * the report and conversion tables and their matching column pairs to OnSelect.
 */
using System;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Baidufeed
{
	public class IdeaReportConvertStatis : TableReportStatis
	{
		private readonly Column ideaId;

		public Column IdeaId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaId;
			}
		}

		/// <summary>
		/// Dates are turned into day numbers, the range is stored in SelectDate, then OnSelect does
		/// the reading on the given dBIndex and its result is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
		{
			int dayStart = DateTimeHelper.GetDay(dtStartDate);
			int dayEnd = DateTimeHelper.GetDay(dtEndDate);
			// The last range is set equal to the current one, so a query for 1 to 7 of a month has
			// both DayStart..DayEnd and DayLastStart..DayLastEnd as those same days.
			base.SelectDate = new MDateInfo
			{
				Device = device,
				DayStart = dayStart,
				DayEnd = dayEnd,
				DayLastStart = dayStart,
				DayLastEnd = dayEnd
			};
			// The first list pairs report and conversion columns by both day and idea id; the
			// second pairs them by idea id alone.
			return OnSelect(BaiduFeed.IdeaReport, BaiduFeed.IdeaReportConvert, new ColumnPair[2]
			{
				new ColumnPair(BaiduFeed.IdeaReport.Day, BaiduFeed.IdeaReportConvert.Day),
				new ColumnPair(BaiduFeed.IdeaReport.IdeaId, BaiduFeed.IdeaReportConvert.IdeaId)
			}, new ColumnPair[1]
			{
				new ColumnPair(BaiduFeed.IdeaReport.IdeaId, BaiduFeed.IdeaReportConvert.IdeaId)
			}, dBIndex);
		}
	}
}

/*
 * Statistics over idea reports, with an idea id column and a click-conversion-rate column.
 * ExecuteSelect turns a date range into day numbers, stores them as the selection range, and runs
 * the base selection on TouTiao.IdeaReport with IdeaId as the only column passed.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// IdeaReportStatis统计表对象
	/// </summary>
	public class IdeaReportStatis : TableReportStatis
	{
		private readonly Column _ideaId;
		private readonly Column _attachCreativeFormCtrRate;

		/// <summary>
		///创意Id 
		/// </summary>
		public Column IdeaId {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _ideaId; }
		}

		/// <summary>
		///点击转化率 
		/// </summary>
		public Column AttachCreative_formCtrRate {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _attachCreativeFormCtrRate; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
		{
			int dayStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
			int dayEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
			// The "last" range copies the current days, so both periods cover the same span;
			// SelectDate is set before OnSelect is called so the range is already in place.
			SelectDate = new MDateInfo() { Device = device, DayStart = dayStart, DayEnd = dayEnd,  DayLastStart = dayStart, DayLastEnd = dayEnd };
			return OnSelect(TouTiao.IdeaReport, new SqlColumn[] {
					 TouTiao.IdeaReport.IdeaId
				}, dBIndex);
		}
	}
}

/*
 * Extends TableReport statistics for plans by adding a PlanId column and overriding ExecuteSelect.
 * The override turns a date span into day numbers and stores them in SelectDate. It then runs
 * OnSelect against the TouTiao.PlanReport table, using its PlanId column.
 */
using System;
using System.Data.SqlClient;

using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
	public class PlanReportStatis : TableReportStatis
	{
		private readonly Column planId;

		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planId;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
		{
			int day = DateTimeHelper.GetDay(dtStartDate);
			int day2 = DateTimeHelper.GetDay(dtEndDate);
			// The "last" range gets the same day numbers as the current one, so the earlier period
			// equals the requested one. The device value is stored as given.
			base.SelectDate = new MDateInfo
			{
				Device = device,
				DayStart = day,
				DayEnd = day2,
				DayLastStart = day,
				DayLastEnd = day2
			};
			// The column array holds only PlanId, which is the single SqlColumn passed to
			// OnSelect; the date filter must already be in SelectDate, which is set above.
			return OnSelect(TouTiao.PlanReport, new SqlColumn[1]
			{
				TouTiao.PlanReport.PlanId
			}, dBIndex);
		}
	}
}

/*
 * Builds a statistics query by province and region that matches the account province-region report
 * table against the account conversion province-region table. ExecuteSelect turns the date range
 * into day numbers, stores them in SelectDate, and passes both tables with their matching columns
 * to the inherited OnSelect, which builds the result. Four properties expose read-only column
 * fields.
 */
using System;





using System.Linq.Expressions;


using Prilarix.Common;




using Prilarix.Data.V3.Huichuan;

namespace Prilarix.Data.V3.Huichuan
{
    public class AccountReportConvertProvRegionStatis : TableReportConvertStatis
	{
		private readonly Column prov ;
		public Column Prov
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{ return prov; }
		}
		private readonly Column regionId ;
		public Column RegionId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{ return regionId; }
		}
		private readonly Column platId ;
		public Column PlatId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{ return platId; }
		}
		private readonly Column accountId ;
		public Column AccountId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{ return accountId; }
		}
		/// <summary>
		/// 查询统计
		/// </summary>
		/// <param name="device">设备类型</param>
		/// <param name="dtStartDate">起始日期</param>
		/// <param name="dtEndDate">结束日期</param>
		/// <returns>查询结果</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override SelectState ExecuteSelect(int device, System.DateTime dtStartDate, System.DateTime dtEndDate , DBIndex dBIndex)
		{
			// Both bounds go through DateTimeHelper.GetDay, so only the day value it returns is
			// used.
			int dateIntStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
			int dateIntEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);

			// The current range and the last range get the same days, so no separate comparison
			// period is set here.
			SelectDate = new MDateInfo() { Device = device, DayStart = dateIntStart, DayEnd = dateIntEnd, DayLastStart = dateIntStart, DayLastEnd = dateIntEnd };

			// Each pair links a report-table column to the same-named conversion-table column:
			// account, device, province and region. PlatId is not matched.
			ColumnPair[] pairs = new ColumnPair[] {
					new ColumnPair(HuiChuan.AccountReportProvRegion.AccountId,HuiChuan.AccountReportConvertProvRegion.AccountId)
					,new ColumnPair(HuiChuan.AccountReportProvRegion.Device,HuiChuan.AccountReportConvertProvRegion.Device)
					,new ColumnPair(HuiChuan.AccountReportProvRegion.Prov,HuiChuan.AccountReportConvertProvRegion.Prov)
					,new ColumnPair(HuiChuan.AccountReportProvRegion.RegionId,HuiChuan.AccountReportConvertProvRegion.RegionId)
			};

			// The same pair array fills both pair arguments.
			return OnSelect(HuiChuan.AccountReportProvRegion, HuiChuan.AccountReportConvertProvRegion, pairs, pairs, dBIndex);
		}
	}
}

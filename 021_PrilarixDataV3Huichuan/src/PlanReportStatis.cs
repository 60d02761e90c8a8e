/*
 * Runs a grouped statistics query over HuiChuan.PlanReport. ExecuteSelect converts the date range
 * to day values and stores them, with the device, in SelectDate. It then passes the table and its
 * plan, objective-type, delivery-mode and charge-type columns to the inherited OnSelect, returning
 * that SelectState.
 */
using System;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	/// <summary>
	/// 使用统计查询的方式从 table_plan_report 中统计数据
	/// </summary>
	public class PlanReportStatis : TableReportStatis
	{
		public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return planId; } }
		public Column ObjectiveType { [MethodImpl(MethodImplOptions.NoInlining)] get { return objectiveType; } }
		public Column DeliveryMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return deliveryMode; } }
		public Column ChargeType { [MethodImpl(MethodImplOptions.NoInlining)] get { return chargeType; } }
		private readonly Column planId;
		private readonly Column objectiveType;
		private readonly Column deliveryMode;
		private readonly Column chargeType;
		/// <summary>
		/// 查询构造方
		/// </summary>
		/// <param name="device">必填 设备ID</param>
		/// <param name="dtStartDate">必填 开始日期</param>
		/// <param name="dtEndDate">必填 结束日期</param>
		/// <param name="dBIndex">非必填 指定查询表结尾</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate,  DBIndex dBIndex)
		{
			// The date handling matches the hourly group query: both bounds go through
			// DateTimeHelper.GetDay, and the same two values fill the DayLast fields. Equal start
			// and end dates give a one-day range.
			int start = DateTimeHelper.GetDay(dtStartDate);
			int end = DateTimeHelper.GetDay(dtEndDate);
			SelectDate = new MDateInfo() { Device = device, DayStart = start, DayEnd = end, DayLastStart = start, DayLastEnd = end };  //日期范围
			// The four grouping keys come from the shared HuiChuan.PlanReport table rather than
			// this class's fields. Unlike the hourly group query, neither device nor hour is among
			// them.
			SqlColumn[] sqlColumnsGroupBy = new SqlColumn[] { HuiChuan.PlanReport.PlanId, HuiChuan.PlanReport.ObjectiveType, HuiChuan.PlanReport.DeliveryMode, HuiChuan.PlanReport.ChargeType };
			return OnSelect(HuiChuan.PlanReport, sqlColumnsGroupBy,  dBIndex);
		}
	}
}

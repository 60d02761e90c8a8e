/*
 * Runs a grouped statistics query over the hourly group report. ExecuteSelect turns a device and a
 * date range into an MDateInfo stored in SelectDate. It then passes the HuiChuan.GroupReportHour
 * table and its group, device and hour columns to the inherited OnSelect, and returns that call's
 * SelectState.
 */
using System;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	public class GroupReportHourStatis : TableReportStatis
	{
		#region 字段
		public Column Device { [MethodImpl(MethodImplOptions.NoInlining)] get { return device; } [MethodImpl(MethodImplOptions.NoInlining)] private set { device = value; } }
		public Column PlatId { [MethodImpl(MethodImplOptions.NoInlining)] get { return platId; } }
		public Column GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get { return groupId; } }
		public Column Hour { [MethodImpl(MethodImplOptions.NoInlining)] get { return hour; } }
		#endregion 字段
		private Column device;
		private readonly Column platId;
		private readonly Column groupId;
		private readonly Column hour;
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
			// Both bounds go through DateTimeHelper.GetDay, and DayLastStart and DayLastEnd reuse
			// the same two values; if both dates fall on one day, every field holds that single
			// day. Each call replaces SelectDate with a new object.
			int start = DateTimeHelper.GetDay(dtStartDate);
			int end = DateTimeHelper.GetDay(dtEndDate);
			SelectDate = new MDateInfo() { Device = device, DayStart = start, DayEnd = end, DayLastStart = start, DayLastEnd = end };  //日期范围
			// The grouping keys come from the shared HuiChuan.GroupReportHour table, not from this
			// class's own fields.
			SqlColumn[] sqlColumnsGroupBy = new SqlColumn[] { HuiChuan.GroupReportHour.GroupId, HuiChuan.GroupReportHour.Device,HuiChuan.GroupReportHour.Hour };
			return OnSelect(HuiChuan.GroupReportHour, sqlColumnsGroupBy,  dBIndex);
		}
	}
}

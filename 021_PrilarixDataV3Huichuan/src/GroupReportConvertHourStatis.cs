/*
 * Runs the hourly ad group statistics query. ExecuteSelect sets device and day range in
 * SelectDate, then calls the inherited OnSelect with the GroupReportHour source, the
 * GroupReportConvertHour target and pairs on GroupId, Device and Hour. Unlike the hourly account
 * class, it overrides only ExecuteSelect.
 */
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Huichuan.GroupConvert
    /// </summary>
    public class GroupReportConvertHourStatis : TableReportConvertStatis
    {

        /// <summary>
        /// Readonly hour and ad group columns, exposed through getter-only properties.
        /// </summary>
        private readonly Column hour;
        private readonly Column groupId;
        /// <summary>
        /// 小时
        /// </summary>
        public Column Hour
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.hour;
            }
        }
        /// <summary>
        /// 推广组Id
        /// </summary>
        public Column GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.groupId;
            }
        }

        /// <summary>
        ///执行查询通过索引器
        /// </summary>
        /// <param name="device">设备0全部 1pc 2phone</param>
        /// <param name="dtStartDate">开始时间</param>
        /// <param name="dtEndDate">结束时间</param>
        /// <param name="dBIndex">物理索引起始1年份2站点4月份7天8日</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // There is no check that the start day comes before the end day.
            var iStartDate = DateTimeHelper.GetDay(dtStartDate);
            var iEndDate = DateTimeHelper.GetDay(dtEndDate);
            // The current and Last day bounds get the same converted days, replacing any earlier
            // SelectDate.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // The two arrays hold the same three pairs, GroupId, Device and Hour, in the same
            // order; dBIndex passes through unchanged.
            return this.OnSelect(HuiChuan.GroupReportHour, HuiChuan.GroupReportConvertHour,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.GroupReportHour.GroupId,HuiChuan.GroupReportConvertHour.GroupId),
                  new ColumnPair(HuiChuan.GroupReportHour.Device,HuiChuan.GroupReportConvertHour.Device),
                  new ColumnPair(HuiChuan.GroupReportHour.Hour,HuiChuan.GroupReportConvertHour.Hour)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.GroupReportHour.GroupId,HuiChuan.GroupReportConvertHour.GroupId),
                  new ColumnPair(HuiChuan.GroupReportHour.Device,HuiChuan.GroupReportConvertHour.Device),
                  new ColumnPair(HuiChuan.GroupReportHour.Hour,HuiChuan.GroupReportConvertHour.Hour)}, dBIndex);
        }
    }
}

/*
 * Serves hourly account statistics through two entry points that share one pattern. Each converts
 * the dates with DateTimeHelper.GetDay, stores device and day range in SelectDate, then calls an
 * inherited query method on the AccountReportHour source and AccountReportConvertHour target.
 * ExecuteSelect goes through OnSelect and includes Hour in its column pairs. ExecuteSelectHour
 * goes through OnSelectHour with an hour window and pairs only AccountId and Device.
 */
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Huichuan.AccountConvert
    /// </summary>
    public class AccountReportConvertHourStatis : TableReportConvertStatis
    {

        /// <summary>
        /// Readonly columns for platform account, hour and account, exposed by getter-only
        /// properties.
        /// </summary>
        private readonly Column platId;
        private readonly Column hour;
        private readonly Column accountId;
        /// <summary>
        /// 平台账户Id
        /// </summary>
        public Column PlatId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.platId;
            }
        }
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
        /// 账户Id
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.accountId;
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
            var iStartDate = DateTimeHelper.GetDay(dtStartDate);
            var iEndDate = DateTimeHelper.GetDay(dtEndDate);
            // All four day fields get the same start and end days, and this write replaces
            // whatever an earlier call left in SelectDate.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // Hour is in both pair lists next to AccountId and Device, so source and target are
            // paired on the hour column as well as on account and device. The two arrays hold the
            // same three pairs in the same order.
            return this.OnSelect(HuiChuan.AccountReportHour, HuiChuan.AccountReportConvertHour,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.AccountReportHour.AccountId,HuiChuan.AccountReportConvertHour.AccountId),
                  new ColumnPair(HuiChuan.AccountReportHour.Device,HuiChuan.AccountReportConvertHour.Device),
                  new ColumnPair(HuiChuan.AccountReportHour.Hour,HuiChuan.AccountReportConvertHour.Hour)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.AccountReportHour.AccountId,HuiChuan.AccountReportConvertHour.AccountId),
                  new ColumnPair(HuiChuan.AccountReportHour.Device,HuiChuan.AccountReportConvertHour.Device),
                  new ColumnPair(HuiChuan.AccountReportHour.Hour,HuiChuan.AccountReportConvertHour.Hour)}, dBIndex);
        }

        /// <summary>
        /// 执行查询
        /// </summary>
        /// <param name="device">设备</param>
        /// <param name="dtStartDate">开始时间</param>
        /// <param name="dtEndDate">结束时间</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelectHour(int device, DateTime dtStartDate, DateTime dtEndDate, int shour, int ehour, DBIndex dBIndex)
        {
            // The day conversion matches ExecuteSelect; the hour window is handled separately
            // through shour and ehour.
            var iStartDate = DateTimeHelper.GetDay(dtStartDate);
            var iEndDate = DateTimeHelper.GetDay(dtEndDate);
            // Same SelectDate write as in ExecuteSelect, done without the this prefix; shour and
            // ehour are not stored in it.
            SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // Hour is left out of both pair lists. shour and ehour go to OnSelectHour after
            // dBIndex without any range check, so a window such as 20 to 5 reaches OnSelectHour as
            // given.
            return this.OnSelectHour(HuiChuan.AccountReportHour, HuiChuan.AccountReportConvertHour,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.AccountReportHour.AccountId,HuiChuan.AccountReportConvertHour.AccountId),
                  new ColumnPair(HuiChuan.AccountReportHour.Device,HuiChuan.AccountReportConvertHour.Device)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.AccountReportHour.AccountId,HuiChuan.AccountReportConvertHour.AccountId),
                  new ColumnPair(HuiChuan.AccountReportHour.Device,HuiChuan.AccountReportConvertHour.Device)}, dBIndex, shour, ehour);
        }
    }
}

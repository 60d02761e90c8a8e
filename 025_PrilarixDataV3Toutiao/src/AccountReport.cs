/*
 * Defines two account report tables. AccountReport adds platform and account ID columns to
 * TableReport. AccountReportStatis adds an account ID column and overrides ExecuteSelect, which
 * turns the date range into day numbers, stores them as SelectDate, then calls OnSelect on
 * TouTiao.AccountReport with its AccountId column.
 */
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 报表
    /// </summary>
    public class AccountReport : TableReport
    {
        /// <summary>
        /// 广告主ID
        /// </summary>
        private readonly Column platId = null;
        public Column PlatId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return platId;
            }
        }
        private readonly Column accountId = null;
        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountId;
            }
        }
    }
    /// <summary>
    /// 账户报表统计
    /// </summary>

    public class AccountReportStatis : TableReportStatis
    {
        private readonly Column accountId = null;
        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountId;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // Both dates go through DateTimeHelper.GetDay without a check, so a start later than
            // the end is passed on unchanged.
            int dayStart = DateTimeHelper.GetDay(dtStartDate);
            int dayEnd = DateTimeHelper.GetDay(dtEndDate);
            // The last-period fields copy the current range, so days 10 to 20 give DayLastStart 10
            // and DayLastEnd 20. SelectDate is set before OnSelect is called.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd,
            };
            return OnSelect(TouTiao.AccountReport, new SqlColumn[] { TouTiao.AccountReport.AccountId }, dBIndex);
        }
    }
}

/*
 * Selects account-level conversion statistics: ExecuteSelect turns the date range into day numbers
 * and records them with the device as the base SelectDate. It then passes OnSelect the BaiduFeed
 * account report and conversion tables, with the column pairs that link them.
 */
using System;
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class AccountReportConvertStatis : TableReportStatis
    {
        private readonly Column accountId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            int nowStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            int nowEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
            // DayLastStart and DayLastEnd repeat the current range. SelectDate is filled before
            // OnSelect runs, and OnSelect receives no dates of its own.
            base.SelectDate = new MDateInfo() { Device = device, DayStart = nowStart, DayEnd = nowEnd, DayLastStart = nowStart, DayLastEnd = nowEnd };
            // The first list pairs rows on both day and account id; the second pairs them on
            // account id alone.
            return OnSelect(BaiduFeed.AccountReport, BaiduFeed.AccountReportConvert, new ColumnPair[]
            {
                new ColumnPair(BaiduFeed.AccountReport.Day, BaiduFeed.AccountReportConvert.Day),
                new ColumnPair(BaiduFeed.AccountReport.AccountId, BaiduFeed.AccountReportConvert.AccountId),
            }, new ColumnPair[]
            {
                 new ColumnPair(BaiduFeed.AccountReport.AccountId, BaiduFeed.AccountReportConvert.AccountId),
            }, dBIndex);
        }

        /// <summary> 013 BaseReportAccountStaticItem reads a row's day by the day column of the report the sums come from. </summary>
        public Column Day => BaiduFeed.AccountReport.Day;

        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return accountId; }
        }
    }
}

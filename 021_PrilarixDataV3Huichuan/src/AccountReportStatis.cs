/*
 * Selects account report rows for a device and date range, grouped by account id, by filling the
 * inherited SelectDate and handing the table and column to OnSelect.
 */
using System;
using Prilarix.Common;
namespace Prilarix.Data.V3.Huichuan
{
    public class AccountReportStatis : TableReportStatis
    {
        private readonly Column accountId;

        public Column AccountId => accountId;


        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate,
            DBIndex dBIndex)
        {
            var dayStart = DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = DateTimeHelper.GetDay(dtEndDate);

            // DayLastStart and DayLastEnd repeat the current day range rather than naming a
            // separate earlier window.
            SelectDate = new MDateInfo
            {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd,
            };

            return OnSelect(HuiChuan.AccountReport, new SqlColumn[]
            {
                HuiChuan.AccountReport.AccountId,
            }, dBIndex);
        }
    }


}

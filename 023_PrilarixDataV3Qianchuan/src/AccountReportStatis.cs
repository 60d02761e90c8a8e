using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-广告主账户统计
    /// </summary>
    public class AccountReportStatis : TableReportStatis
    {
		public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return accountId;
			}
        }
        /// <summary>
        /// 查询报表统计
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, System.DateTime dtStartDate, System.DateTime dtEndDate, DBIndex dBIndex)
        {
            int nSelectStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            int nSelectEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
            SelectDate = new TableReportStatis.MDateInfo()
            {
                Device = device,
                DayStart = nSelectStart,
                DayEnd = nSelectEnd,
                DayLastStart = nSelectStart,
                DayLastEnd = nSelectEnd
            };
            // One row per account over the whole range, as GroupReportStatis does per group.
            return OnSelect(QianChuan.AccountReport, new SqlColumn[] { QianChuan.AccountReport.AccountId }, dBIndex);
        }
        private readonly Column accountId;
    }
}

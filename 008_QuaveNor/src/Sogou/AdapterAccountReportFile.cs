using QuaveNor.Model;

namespace QuaveNor.Sogou
{
    /// <summary>
    /// One row of the Sogou account report file (Report.Account), written from that caller in the form
    /// of the Velsalix adapter: the date, account id, name and cost come from their columns; Plat and Device
    /// are not columns and are set by the caller, as are AccountId and AccountName when it knows them.
    /// </summary>
    public class AdapterAccountReportFile : BasicAdapterFileSogou<AccountReportIndex>, global::QuaveNor.Interface.ISDKModel<AccountReport>
    {
        private long? accountId;
        private string accountName;

        public AdapterAccountReportFile(string[] values, AccountReportIndex index) : base(values, index) { }

        public int Plat { get; set; }

        public int Device { get; set; }

        public long AccountId
        {
            get { return accountId ?? ToLong(Index.AccountIdIdx); }
            set { accountId = value; }
        }

        public string AccountName
        {
            get { return accountName ?? TotValue(Index.AccountNameIdx); }
            set { accountName = value; }
        }

        public AccountReport ToModel()
        {
            return new AccountReport()
            {
                Plat = Plat,
                Device = Device,
                Date = ToDateTime(Index.Date),
                AccountId = AccountId,
                AccountName = AccountName,
                Cost = ToDouble(Index.Cost),
            };
        }
    }

}

namespace QuaveNor.Model
{
    public partial class AccountReportIndex
    {
        // Sogou Report.Account: the date column (CHANGED_HOUR/CHANGED_DAY)
        internal volatile int Date = -1;
    }
}

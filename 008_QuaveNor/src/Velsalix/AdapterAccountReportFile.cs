using QuaveNor.Model;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// One row of the Velsalix account report file (Report.Account, Download.DownloadAccountReport):
    /// the account id and name come from their columns; Plat and Device are not columns and are set
    /// by the caller, as is AccountName when the caller knows it.
    /// </summary>
    public class AdapterAccountReportFile : BasicAdapterFileVelsalix<AccountReportIndex>, global::QuaveNor.Interface.ISDKModel<AccountReport>
    {
        private string accountName;

        public AdapterAccountReportFile(string[] values, AccountReportIndex index) : base(values, index) { }

        public int Plat { get; set; }

        public int Device { get; set; }

        public long AccountId => ToLong(Index.AccountIdIdx);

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
                AccountId = AccountId,
                AccountName = AccountName,
            };
        }
    }
}

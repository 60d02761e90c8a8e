using System;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// The first row of the account's real-time and estimate report that DownloadAccountFull copies
    /// onto the account's info (Download.cs); no caller reads a column of it.
    /// </summary>
    public class AccountReportConfig
    {
    }

    /// <summary>
    /// The columns of the account's real-time and estimate report (Download.cs DownloadAccountFull).
    /// No file names them: empty lists (a choice).
    /// </summary>
    public static class AccountInfoConfig
    {
        public static readonly string[] RealTimeColumns = new string[0];
        public static readonly string[] ExpertColumns = new string[0];
    }

    /// <summary>The forms DownloadAccountFull calls on the Report API and the account's info.</summary>
    public static class DownloadAccountExtensions
    {
        /// <summary>
        /// The account's standard report, read at once (Download.cs). The platform's endpoint for it
        /// is not known here: it answers failure, and the account is cached without it.
        /// </summary>
        public static Tuple<bool, AccountReportConfig[]> GetStandArdReportSync(this Report report, Auth auth, int reportType, int levelOfDetails, string statRange, DateTime startDate, DateTime endDate, string[] columns)
        {
            return Tuple.Create(false, (AccountReportConfig[])null);
        }

        /// <summary>Copies the report row onto the account's info: the row holds no column, so nothing changes.</summary>
        public static void CopyAccountInfoConfig(this Return<AccountInfo> account, AccountReportConfig config)
        {
        }
    }
}

namespace QuaveNor
{
    public static partial class DataManager
    {
        /// <summary>
        /// The account info the Baidu Download keeps (Download.cs DownloadAccountFull):
        /// New(auth).Update(info) saves it through Methods.AccountInfo_AutoEvent.
        /// </summary>
        public static readonly CachedAccountStore CachedAccount5 = new CachedAccountStore();
    }

    public class CachedAccountStore
    {
        public CachedAccountEntry New(Auth auth)
        {
            return new CachedAccountEntry(auth);
        }
    }

    public class CachedAccountEntry
    {
        readonly Auth auth;

        public CachedAccountEntry(Auth auth)
        {
            this.auth = auth;
        }

        public bool Update(Return<Model.AccountInfo> info)
        {
            return DataManager.Methods.AccountInfo_AutoEvent(auth, info);
        }
    }
}

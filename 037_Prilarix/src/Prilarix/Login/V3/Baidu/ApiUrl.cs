namespace Prilarix.Login.V3.Baidu.Api
{
    /// <summary>
    /// Addresses of the two Baidu account calls the V3 login makes (Account.GetAccountInfo and
    /// AccountFeed.GetAccountFeed in Constant.cs), written from those callers: the bases of
    /// Baidu.Config with the service paths that 041's AccountService (getAccountInfo) and 042's
    /// AccountFeedService (getAccountFeed) call. Settings, so a run can point them elsewhere.
    /// </summary>
    internal static class ApiUrl
    {
        internal static class Account
        {
            internal static string Post = Config.ApiSmsUrlService + "NoahAccountService/getAccountInfo";
        }

        internal static class AccountFeed
        {
            internal static string Post = Config.ApiFeedUrlV1 + "management/getAccountFeed";
        }
    }
}

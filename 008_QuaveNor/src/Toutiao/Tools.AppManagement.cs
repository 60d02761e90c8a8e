using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    public partial class Tools
    {
        // The app list form 065's app picker (AppSelector) calls: hands on to Material.GetAppManagementApps,
        // which asks the tools API's app list and keeps the apps in the account's cache.
        public static ReturnArray<AppManagementInfo> ListAppManagement(long accountId, AppManagementApp ddata)
        {
            return new Material().GetAppManagementApps(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId), ddata);
        }
    }
}

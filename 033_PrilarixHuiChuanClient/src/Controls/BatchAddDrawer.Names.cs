using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class BatchAddDrawer
    {
        // Util.LogUtil.LogCusEx / LogUtil.LogCusEx (the drawer's handlers): the client's log, under the handler's name.
        private static class LogUtil
        {
            internal static void LogCusEx(string aWhere, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(aWhere, ex);
        }

        private static class Util
        {
            internal static class LogUtil
            {
                internal static void LogCusEx(string aWhere, Exception ex) => BatchAddDrawer.LogUtil.LogCusEx(aWhere, ex);
            }
        }

        // AppDraftType.BatchAdd: the key the drafts are kept under in DataManager's draft config, the product id, as
        // 039's EDraftInfoType keeps its batch drafts under AppConfig.ProductType.
        private static class AppDraftType
        {
            internal const int BatchAdd = (int)Prilarix.HuiChuan.AppConfig.ProductType;
        }
    }
}

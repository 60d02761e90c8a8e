using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using EWhiteListType = Prilarix.KuaiShou.Client.Controls.EWhiteListType;

namespace KuaiShouClient.Data
{
    // The forms the group and targeting popups call the client's data layer in (through the names
    // GroupDatas, FeedManager, KuaishouData, InterestAction, simpleDataGet and APIManage.APIData), handing on.
    internal partial class KuaiShouDataHelper
    {
        // GroupCreateControl
        internal static List<KeyValueItem> ListDirectApp(long aid, EPlatType platType) => GetAppList(aid, platType);

        internal static List<KeyValueItem> ListPlan(long aid, int projectType) => GetPlanList(aid, projectType);

        internal static bool IsWhiteList(long aid, EWhiteListType whiteListType) => IsWhiteListOpen(aid, whiteListType);

        // GroupEditControl
        internal static List<KeyValueItem> ListApp(long aid, EPlatType platType) => GetAppList(aid, platType);

        internal static bool IsWhiteType(long aid, EWhiteListType whiteListType) => IsWhiteListOpen(aid, whiteListType);

        // ModuleBusinessInterest, ModuleAppInterest, ModuleFans
        internal static List<KeyValueItem> GetTargetTags(long aid, ETargetTagType tagType) => GetTargetingTags(aid, tagType);

        internal static List<KeyValueItem> GetTag(long aid, ETargetTagType tagType) => GetTargetingTags(aid, tagType);

        internal static List<KeyValueItem> FetchFansUserGroup(long aid, ETargetTagType tagType) => GetTargetingTags(aid, tagType);

        // ConvertTarget (as BundleManager)
        internal static List<KeyValueItem> GetConvertTargetElement(long aid, EConvTargetType convTargetType) => GetConvertList(aid, convTargetType);
    }
}

namespace Prilarix.KuaiShou.Client.Controls
{
    // ModuleCopyNumGroup lists an account's plans through APIManage.APIData.
    internal static class APIManage
    {
        internal static class APIData
        {
            internal static List<KeyValueItem> GetPlan(long aid) => KuaiShouClient.Data.KuaiShouDataHelper.GetAllPlanList(aid);
        }
    }
}

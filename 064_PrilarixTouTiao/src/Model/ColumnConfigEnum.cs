using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using Microsoft;
using Prilarix.Common;

namespace Prilarix.TouTiao.Model
{
    /// <summary>
    /// Keyword is 5 and Searchword is pinned at 6, so Show is 7. The value 15 is skipped:
    /// IdeaReport is 14 and KeywordReport is 16.
    /// </summary>
    public enum ColumnConfigEnum
    {
        [AttachBinderData("账户属性")]                  Account,
        [AttachBinderData("推广组属性")]                Group,
        [AttachBinderData("计划属性")]                  Plan,
        [AttachBinderData("创意属性")]                  Idea,

        [AttachBinderData("程序化创意属性")]            ProceduralIdea,

        [AttachBinderData("关键词属性")]                Keyword,
        /// <summary>
        /// Here 6. In ColumnSortEnum the same name is 17, so casting an integer between the two
        /// enums changes the meaning.
        /// </summary>
        [AttachBinderData("搜索词报告属性")] Searchword = 6,
        [AttachBinderData("基础报告")]                  Show = 7,
        [AttachBinderData("互动数据")]                  Interact,
        [AttachBinderData("应用下载数据")]              AppDown,
        [AttachBinderData("落地页转化数据")]            LandingPage,

        [AttachBinderData("账户报告属性")]              AccountReport,
        [AttachBinderData("推广组报告属性")]                                     GroupReport,
        [AttachBinderData("计划报告属性")]                                       PlanReport,
        [AttachBinderData("创意报告属性")]                                       IdeaReport,

        [AttachBinderData("关键词报告属性")] KeywordReport = 16,
        /// <summary>
        /// 17 here, but 18 in ColumnSortEnum. LiveRoomReport is likewise 18 here and 19 there.
        /// </summary>
        [AttachBinderData("地域报告属性")] RegionReport = 17,
        [AttachBinderData("直播间报告属性")] LiveRoomReport = 18,
        // The keys 065 AccountControl names its column setup by: 账户名称 is the account table's
        // key (its column layout is saved under it); the other four are numbered after LiveRoomReport.
        账户名称 = Account,
        预算方式 = 19,
        日预算,
        广告主Id,
        账户备注,
        // 065 KeywordControl: KeywordParagraph is the keyword table's key (its column layout is saved
        // under it); the other three are numbered after 账户备注.
        KeywordParagraph = Keyword,
        KeywordList = 23,
        KeyPrice,
        KeywordMatchType,
        // 065 ColumnConfig.SetCurrentType: the tab keys of the batch screens, each the key of the
        // same level (aliases, as its ProceduralIdea and RegionReport cases use the keys themselves).
        BulkAccount = Account,
        BulkPlan = Plan,
        BulkGroup = Group,
        BulkIdea = Idea,
        BulkKeyword = Keyword,
        BulkAccountReport = AccountReport,
        BulkPlanReport = PlanReport,
        BulkGroupReport = GroupReport,
        BulkIdeaReport = IdeaReport,
        BulkKeywordReport = KeywordReport,
        BulkSearchwordReport = Searchword,
        // 065 GroupControl: ToutiaoGroup is the group table's key (its column layout is saved under
        // it); the other four are numbered after KeywordMatchType.
        [AttachBinderData("推广组属性")] ToutiaoGroup = Group,
        ToutiaoGroupName = 26,
        ToutiaoIndexAmountTotal,
        ToutiaoGroupBudget,
        ToutiaoGroupBudgetMode,
    }
}

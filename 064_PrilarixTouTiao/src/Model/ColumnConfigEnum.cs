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
        // 065 KeywordControl: KeywordList/KeyPrice/KeywordMatchType are numbered after 账户备注;
        // KeywordParagraph (the grid's keyword cell, its layout key) is below, after the last.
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
        // 065 PlanControl: the plan grid's column keys (PlanControl.xaml.cs) and the keys of the cells
        // it edits by click (PlanControl.PlanCopy), numbered after ToutiaoGroupBudgetMode.
        PlanTable_Unit_Checked = 30,
        PlanTable_Unit_Id,
        PlanTable_Unit_Name,
        PlanTable_Unit_SurvivalPlanState,
        PlanTable_Unit_CallbackUrl,
        PlanTable_Unit_CallbackChannel,
        PlanTable_Unit_Speed,
        PlanTable_Unit_Screen,
        PlanTable_Unit_AllocationScreen,
        PlanTable_Unit_Cid,
        PlanTable_Unit_ConversionType,
        PlanTable_Unit_Templated,
        PlanTable_Unit_Class,
        PlanTable_Unit_Width,
        PlanTable_Unit_Ratio,
        PlanTable_Unit_Height,
        PlanTable_Unit_CampaignId,
        PlanTable_Unit_AdUnit,
        PlanTable_Unit_AdUnitId,
        PlanTable_Unit_DatePeriod,
        PlanTable_Unit_AbReverseType,
        PlanTable_Unit_State,
        PlanTable_Unit_HourState,
        PlanTable_Unit_InventoryType,
        PlanTable_Unit_Budget,
        PlanTable_Unit_BudgetMode,
        PlanTable_Unit_CountingMethod,
        PlanTable_Unit_BidType,
        PlanTable_Unit_Pause,
        PlanTable_Unit_Pricing,
        PlanTable_Unit_PriceType,
        PlanTable_Unit_Price,
        PlanTable_Unit_MaxBid,
        PlanTable_Unit_MaxBidAdjust,
        PlanTable_Unit_FirstIndustryId,
        PlanTable_Unit_SecondIndustryIds,
        PlanTable_Unit_ScheduleType,
        PlanTable_Unit_ScheduleDate,
        PlanTable_Unit_DeliveryRange,
        PlanTable_Unit_FlowControlMode,
        PlanTable_Unit_LaunchPlatformCnt,
        PlanTable_Unit_XiaomiConversionType,
        PlanTable_Unit_AllocationMarketingGoal,
        PlanTable_Unit_MinBudgetUsageRatio,
        PlanTable_Unit_ConversionOptimizeModel,
        PlanTable_Unit_CovertOptimizedPriceOption,
        PlanTable_Unit_CampaignCreateSource,
        PlanTable_Unit_SuperExternalAction,
        PlanTable_Unit_CnvIndustryIdV2,
        PlanTable_Unit_ExploreBudget,
        PlanTable_Unit_ExploreStatus,
        PlanTable_Unit_ProcurementId,
        PlanTable_Unit_SmartBidType,
        PlanTable_Unit_SmartBidTypeList,
        PlanTable_Unit_StudentType,
        PlanTable_Unit_EpisodeType,
        PlanTable_Unit_PromotionType,
        PlanTable_Unit_BackCoverType,
        PlanTable_Unit_DownloadType,
        PlanTable_Unit_ProgramName,
        PlanTable_Unit_ProgramId,
        PlanTable_Unit_IsClose,
        PlanTable_Unit_ConversionIdList,
        PlanTable_Unit_UpStreamDirectedAction,
        PlanTable_Unit_DeepExternalAction,
        PlanTable_Unit_AccState,
        PlanTable_Unit_GlobalState,
        PlanTable_Unit_CompletePriority,
        PlanTable_Unit_DeleteState,
        PlanTable_Unit_Status,
        PlanTable_Unit_SpecifiedLocationAction,
        PlanTable_Unit_IsAdvIdSync,
        PlanTable_Unit_ShareIat,
        PlanTable_Unit_IsBudgetSync,
        PlanTable_Unit_RecommendRatio,
        PlanTable_Unit_ConvertShowType,
        PlanTable_Unit_UrlStatus,
        PlanTable_Unit_SearchBudgetState,
        PlanTable_Unit_SearchBudget,
        PlanTable_Unit_InterfaceState,
        PlanTable_Unit_SmartInnovationActionCoerce,
        PlanTable_Unit_BrandAction,
        PlanTable_Unit_DoubleCoreUserGroup,
        PlanTable_Unit_GlobalStatus,
        PlanTable_Unit_UnitStatus,
        PlanTable_Unit_ProblemCode,
        PlanTable_Unit_SpecifyCid,
        PlanTable_Unit_SpecifyUmengId,
        PlanTable_Unit_ChargeMode,
        PlanTable_Unit_InfoAction,
        PlanTable_Unit_InformationAction,
        PlanTable_Unit_SponsoredLinks,
        PlanTable_Unit_ConversionSensitivity,
        PlanTable_Unit_ConversionProjectType,
        PlanTable_Unit_SearchCvt,
        PlanTable_Unit_CalculationType,
        PlanTable_Unit_WordCount,
        PlanTable_Unit_SyncAiExplore,
        PlanTable_Unit_SearchSourcing,
        PlanTable_Unit_SearchSchedule,
        PlanTable_Unit_SiteSetState,
        PlanTable_Unit_BudgetRatio,
        PlanTable_Unit_SearchBudgetRatio,
        PlanTable_Unit_ManualBudget,
        PlanTable_Unit_ManualSearchBudget,
        PlanTable_Unit_FlowReason,
        PlanTable_Unit_StudentSpecialType,
        PlanTable_Unit_StudentMaterialTypeList,
        PlanStatus,
        PriceSet,
        BudgetSet,
        IsPauseSet,
        WordSet,
        // 065 IdeaControl's creative-grid column sets (the grid saves its layout under Campaign_5): numbered
        // after the largest (a choice).
        Campaign_5,
        Campaign_9,
        Campaign_10,
        Campaign_11,
        Campaign_14,
        // 065 ProceduralIdeaControl's column groups (numbered after the last: a choice).
        ColumnLeftAdvPlanIdea,
        ColumnRightPlanIdea,
        ColumnOtherPlanIdea,
        ColumnMatrialPlanIdea,
        ColumnSolutionPlanIdea,
        // 065 KeywordControl asks for KeywordParagraph and Keyword both: its own key (numbered after the last: a choice).
        KeywordParagraph,
    }
}

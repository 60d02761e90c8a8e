/*
 * Names categories of feed lookup values, grouped roughly by account, plan, group, OCPC and idea.
 */
namespace QuaveNor.Feed
{
    /// <summary>
    /// No member has an explicit value, so each takes its position counting from 0
    /// (AccountBalancePackage is 0). Inserting or reordering members shifts every later value.
    /// </summary>
    public enum BaiduFeedEnum
    {
        /// <summary>
        /// 账户金额包
        /// </summary>
        AccountBalancePackage,

        AccountUaStatus,

        AccountStatus,

        FTypes,

        PlanBgtclType,

        PlanSubject,

        PlanBsType,

        PlanType,

        PlanStatus,

        GroupProductTypes,

        GroupBidType,

        GroupAutoOptStra,

        GroupStatus,

        OcpcTransForm,


        OcpcTransType,

        OcpcPayMode,

        OcpcDeepTransType,

        IdeaStype,

        IdeaStatus,

        PlanObjective,

        /// <summary>
        /// 创意类型
        /// </summary>
        IdeaType,

        IdeaWeb,

        SymbolFields,


        /// <summary>
        /// 创意信息流样式
        /// </summary>
        IdeaStypeSimple,
    }
}

using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Add is 0 and is therefore the default operation.
    /// </summary>
    public enum EOperation
    {
        Add,
        Edit,
        Copy,
        Delete
    }

    /// <summary>
    /// 批量推广计划
    /// </summary>
    public enum EBachAddPlanMatch
    {
        All,
        Strategy,
        Target,
    }

    /// <summary>
    /// 批量推广组
    /// </summary>
    public enum EBachAddGroupMatch
    {
        All,
        Strategy,
        Target,
    }

    /// <summary>
    /// 批量创意
    /// </summary>
    public enum EBachAddIdeaMatch
    {
        All,
        Order,
        Material,
        Title,
    }

    /// <summary>
    /// 展示规则
    /// </summary>
    public enum EBatchAddPricing
    {
        /// <summary>
        /// 转化量
        /// </summary>
        转化量,

        /// <summary>
        /// 点击量
        /// </summary>
        点击量,

        /// <summary>
        /// 展示量
        /// </summary>
        展示量,
    }

    /// <summary>
    /// 批量创意：创意类型
    /// </summary>
    public enum EBatchAddIdeaType
    {
        /// <summary>
        /// 程序化创意
        /// </summary>
        Program,

        /// <summary>
        /// 自定义
        /// </summary>
        Custom
    }

    /// <summary>
    /// 批量创意：落地页类型
    /// </summary>
    public enum EBatchAddLanding
    {
        /// <summary>
        /// LINK is declared first but holds 2. IOS, which holds 0, is default(EBatchAddLanding), so
        /// an unset value reads as IOS.
        /// </summary>
        LINK = 2,

        /// <summary>
        /// IOS下载
        /// </summary>
        IOS = 0,

        /// <summary>
        /// 安卓下载
        /// </summary>
        Android = 1,

        LIVE = 3,

        // 065 ModuleCopyConvert's mini-program page landing, numbered after the largest (a choice).
        PROGRAM_PAGE = 4,

        // 065 ModuleGroupSelect's Android-or-H5 landing, numbered after the largest (a choice).
        AndroidOrH5 = 5,
        // 065 BatchAddIdeaList's platform middle-page landing (numbered after the largest: a choice).
        平台商中间页落地Android = 6,
        // 065 ModuleTargetSelect's unrestricted landing (numbered after the largest: a choice).
        不限 = 7,
        // 065 ModuleConvert's Android-and-iOS landing (numbered after the largest: a choice).
        Both = 8,
        // 065 ModuleConvertBid's Android-and-iOS landing, as Both (an alias).
        AndIOS = Both,
        // 065 ModulePolicySelect's second Android landing, the direct download (numbered after the largest: a choice).
        AndroidDirect = 9
    }

    /// <summary>
    /// Same member order and values as EPreviewItemStatus. Keep both in step if either changes.
    /// </summary>
    public enum EBachAddState
    {
        None,
        Published,
        LocalErro,
        PublishedErro
    }
}

using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// 设置分配等级
    /// </summary>
    public enum EDistributionLevel
    {
        /// <summary>
        /// 计划
        /// </summary>
        Plan,
        /// <summary>
        /// 目标
        /// </summary>
        Objective,
        /// <summary>
        /// 定向
        /// </summary>
        Targeting,
        /// <summary>
        /// 创意
        /// </summary>
        Idea,
        /// <summary>
        /// 创意 - 通用的文字类、视频类、图片类创意
        /// </summary>
        IdeaCommon,
        /// <summary>
        /// 分时折扣
        /// </summary>
        ReportHour
    }

    /// <summary>
    /// 导入类型
    /// </summary>
    public enum EImportType
    {
        /// <summary>
        /// 计划
        /// </summary>
        Plan,
        /// <summary>
        /// 目标
        /// </summary>
        Objective,
        /// <summary>
        /// 定向
        /// </summary>
        Targeting,
        /// <summary>
        /// 创意
        /// </summary>
        Idea,
        /// <summary>
        /// 标签
        /// </summary>
        Label
    }
    /// <summary>
    /// Values are implicit: LocalTemp = 0, CacheTemp = 1, TargetingPackage = 2. The
    /// AttachBinderData strings are display labels only, and reordering members changes the numbers
    /// that may be persisted.
    /// </summary>
    public enum ETempType
    {
        /// <summary>
        /// 本地模板
        /// </summary>
        [AttachBinderData("本地模板")]
        LocalTemp,
        /// <summary>
        /// 临时模板
        /// </summary>
        [AttachBinderData("临时模板")]
        CacheTemp,
        /// <summary>
        /// 定向包
        /// </summary>
        [AttachBinderData("定向包")]
        TargetingPackage,
        // TargetingSelect's name (ESmartCreateTempType.Common) for the common, level-bound templates kept locally (alias).
        Common = LocalTemp,
    }
    /// <summary>
    /// 单元框样式
    /// </summary>
    public enum EUnionBoxStyle
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default,
        /// <summary>
        /// 创意
        /// </summary>
        Idea
    }
}

using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    /// <summary>
    /// 分配类型
    /// </summary>
    public enum DistributionTypes
    {
        /// <summary>
        /// 手动填写
        /// </summary>
        Manual,
        /// <summary>
        /// 均匀分布
        /// </summary>
        Average
    }
    /// <summary>
    /// 批量增加的状态
    /// </summary>
    public enum EBachAddState
    {
        /// <summary>
        /// This enum has the same name as Controls.EBachAddState but lives in another namespace and
        /// has no Loading member, so the two are separate types. Converting between them by integer
        /// only works for values 0 to 3.
        /// </summary>
        None,
        Published,
        LocalErro,
        PublishedErro,
    }

    /// <summary>
    /// Add = 0, Edit = 1, Copy = 2, Delete = 3, all implicit.
    /// </summary>
    public enum EOperation
    {
        Add,
        Edit,
        Copy,
        Delete
    }

    /// <summary>
    /// It has the same members and order as the status enum above, so integer values 0 to 3 mean
    /// the same in both.
    /// </summary>
    public enum EPreviewItemStatus
    {
        /// <summary>
        /// 未知
        /// </summary>
        None,
        /// <summary>
        /// 发布成功
        /// </summary>
        Published,
        /// <summary>
        /// 本地错误
        /// </summary>
        LocalErro,
        /// <summary>
        /// 发布错误
        /// </summary>
        PublishedErro,
    }
    /// <summary>
    /// 批量增加的匹配方式
    /// </summary>
    public enum ESmartCreateGroupMatch
    {
        /// <summary>
        /// All = 0 is the default when no match mode is chosen.
        /// </summary>
        All,
        Strategy,
        Target
    }
    /// <summary>
    /// 关键词匹配方式
    /// </summary>
    public enum ESmartCreateIdeaMatch
    {
        /// <summary>
        /// Only All = 0 and Order = 1. A value cast from the larger idea-match set (Material = 2,
        /// Title = 3) has no name here.
        /// </summary>
        All,
        Order,
        // SmartCreateRuleModel (the rule's match before one is chosen); after the larger set's Title = 3.
        None = 4,
        // PreviewItemData's cross matching is matching all (alias); SmartCreateMaterialMatch's dynamic and static idea
        // modes show no values, numbered after the largest.
        Cross = All,
        DynamicIdea = 5,
        StaticIdea = 6
    }
    /// <summary>
    /// It has the same shape as ESmartCreateIdeaMatch but is a separate type, so converting between
    /// them needs a cast.
    /// </summary>
    public enum ESmartCreateMatch
    {
        All,
        Order,
        // SmartCreateRuleModel (the rule's match before one is chosen).
        None = 2,
        // PreviewItemData's cross matching is matching all (alias).
        Cross = All
    }
  
}

using Prilarix.Common;
namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 选择操作方式
    /// </summary>
    public enum EOperation
    {
        /// <summary>
        /// Add is 0, so an unset or default EOperation reads as Add. Reordering the members changes
        /// what a default value means.
        /// </summary>
        Add,//添加
        Edit,//修改
        Copy,//复制
        Delete//删除
    }

    /// <summary>
    /// 本地化素材类型
    /// </summary>
    public enum ELocalMateriayType
    {
        /// <summary>
        /// 账户
        /// </summary>
        [AttachBinderData("账户")]
        Account = 1,
        /// <summary>
        /// 推广组
        /// </summary>
        [AttachBinderData("推广组")]
        Group = 2,
        /// <summary>
        /// 推广计划
        /// </summary>
        [AttachBinderData("推广计划")]
        Plan = 3,
        /// <summary>
        /// 创意
        /// </summary>
        [AttachBinderData("创意")]
        Idea = 4,
        /// <summary>
        /// 程序化创意
        /// </summary>
        [AttachBinderData("程序化创意")]
        ProceduralIdea = 5,
        /// <summary>
        /// 关键词
        /// </summary>
        [AttachBinderData("关键词")]
        Keyword = 6,
        /// <summary>
        /// 账户报告
        /// </summary>
        [AttachBinderData("账户报告")]
        AccountReport = 11,
        /// <summary>
        /// 推广计划报告
        /// </summary>
        [AttachBinderData("推广计划报告")]
        PlanReport = 12,
        /// <summary>
        /// 推广组报告
        /// </summary>
        [AttachBinderData("推广组报告")]
        GroupReport = 13,
        /// <summary>
        /// 创意报告
        /// </summary>
        [AttachBinderData("创意报告")]
        IdeaReport = 14,
    }

    /// <summary>
    /// 预览主副标题展示的状态
    /// </summary>
    public enum EPreviewItemStatus
    {
        /// <summary>
        /// This enum has the same members in the same order as EBachAddState, so both map None to
        /// PublishedErro onto 0 to 3. Keep the two in step.
        /// </summary>
        None,
        Published,
        LocalErro,
        PublishedErro
    }

    /// <summary>
    /// 批量新建结果状态
    /// </summary>
    public enum EBachAddState
    {
        None,
        Published,
        LocalErro,
        PublishedErro
    }

    /// <summary>
    /// Implicit values run 0 to 3 in declaration order. Inserting a member shifts every later
    /// value.
    /// </summary>
    public enum EDistributionLevel
    {
        Plan,
        Audience,
        TagList,
        Idea,
        // BatchAddManager.SaveBatchAddTemp: a template saved for the whole batch (its name is kept unique).
        Project = 4
    }

    /// <summary>
    /// Keys of the drafts the client keeps through DataManager.Methods.Get/SetDraftConfigEvent, whose
    /// key is the product id (the KuaiShou client keeps its batch drafts under 302, the Baidu feed
    /// client under 304): the QianChuan product, AppConfig.ProductType (308).
    /// </summary>
    public enum EDraftInfoType
    {
        批量创建数据 = AppConfig.ProductType
    }
}

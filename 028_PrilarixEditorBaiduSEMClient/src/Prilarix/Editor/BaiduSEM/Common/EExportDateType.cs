namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// 导出数据类型
    /// </summary>
    public enum EExportDateType
    {
        /// <summary>
        /// 无效
        /// </summary>
        [Prilarix.Common.AttachBinderData("无效")]
        NONE,
        /// <summary>
        /// 账户
        /// </summary>
        [Prilarix.Common.AttachBinderData("账户")]
        Account,
        /// <summary>
        /// 推广计划
        /// </summary>
        [Prilarix.Common.AttachBinderData("推广计划")]
        Plan,
        /// <summary>
        /// 推广组
        /// </summary>
        [Prilarix.Common.AttachBinderData("推广组")]
        Group,
        /// <summary>
        /// 创意
        /// </summary>
        [Prilarix.Common.AttachBinderData("创意")]
        Idea,
        /// <summary>
        /// 关键词
        /// </summary>
        [Prilarix.Common.AttachBinderData("关键词")]
        Keyword,
        /// <summary>
        /// 皇冠样式
        /// </summary>
        [Prilarix.Common.AttachBinderData("计算机皇冠样式")]
        CrownStyle,
        /// <summary>
        /// 移动皇冠样式
        /// </summary>
        [Prilarix.Common.AttachBinderData("移动皇冠样式")]
        MCrownStyle,
        /// <summary>
        /// 计算机皇冠列表
        /// </summary>
        [Prilarix.Common.AttachBinderData("计算机皇冠列表")]
        CrownList,
        /// <summary>
        /// 移动皇冠列表
        /// </summary>
        [Prilarix.Common.AttachBinderData("移动皇冠列表")]
        MCrownList,
        /// <summary>
        /// 计算机皇冠通用词
        /// </summary>
        [Prilarix.Common.AttachBinderData("计算机皇冠通用词")]
        PCCrownCommonKey,
        /// <summary>
        /// 移动皇冠通用词
        /// </summary>
        [Prilarix.Common.AttachBinderData("移动皇冠通用词")]
        CrownCommonKey,
        /// <summary>
        /// 计算机超级皇冠创意
        /// </summary>
        [Prilarix.Common.AttachBinderData("计算机超级皇冠创意")]
        PCSuperCrownIdea,
        /// <summary>
        /// 移动超级皇冠创意
        /// </summary>
        [Prilarix.Common.AttachBinderData("移动超级皇冠创意")]
        MSuperCrownIdea,
        /// <summary>
        /// 移动皇冠创意普通样式
        /// </summary>
        [Prilarix.Common.AttachBinderData("移动皇冠创意普通样式")]
        MSuperCrownIdeaNormal
    }
}

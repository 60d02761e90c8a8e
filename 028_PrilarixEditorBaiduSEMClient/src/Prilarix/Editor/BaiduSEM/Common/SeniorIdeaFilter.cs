using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// 创意等级类型
    /// </summary>
    public enum IdeaLevelType
    {
        /// <summary>
        /// 皇冠样式等
        /// </summary>
        ExpandIdea,
        /// <summary>
        /// 超级皇冠类
        /// </summary>
        SeniorIdea
    }

    /// <summary>
    /// 高级创意
    /// </summary>
    public enum ESeniorIdea
    {
        /// <summary>
        /// PC超级皇冠创意
        /// </summary>
        [AttachBinderData("计算机超级皇冠创意")]
        PCSuperCrownIdea,
        /// <summary>
        /// 移动超级皇冠创意
        /// </summary>
        [AttachBinderData("移动超级皇冠创意")]
        MSuperCrownIdea,
        /// <summary>
        /// 移动超级皇冠创意普通样式
        /// </summary>
        [AttachBinderData("移动超级皇冠创意普通样式")]
        MSuperCrownIdeaNormal
    }
}

using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// 皇冠样式
    /// </summary>
    public enum EExpandIdea
    {
        /// <summary>
        /// 皇冠样式
        /// </summary>
        [AttachBinderData("皇冠样式")]
        CrownStyle,
        /// <summary>
        /// 移动皇冠样式
        /// </summary>
        [AttachBinderData("移动皇冠样式")]
        MCrownStyle,
        /// <summary>
        /// 皇冠通用词
        /// </summary>
        [AttachBinderData("皇冠通用词")]
        CrownCommonKey,
        /// <summary>
        /// PC皇冠通用词
        /// </summary>
        [AttachBinderData("计算机皇冠通用词")]
        PCCrownCommonKey,
        /// <summary>
        /// 皇冠列表
        /// </summary>
        [AttachBinderData("皇冠列表")]
        CrownList,
        /// <summary>
        /// 移动皇冠列表
        /// </summary>
        [AttachBinderData("移动皇冠列表")]
        MCrownList
    }
}

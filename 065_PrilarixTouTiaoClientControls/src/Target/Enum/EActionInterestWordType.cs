using System;

namespace Prilarix.TouTiao.Client.Controls.Target.Enum
{
    /// <summary>
    /// 搜索匹配方式
    /// </summary>
    public enum EActionInterestWordType
    {
        /// <summary>
        /// 行为标签
        /// </summary>
        Category,
        /// <summary>
        /// 长尾词
        /// </summary>
        Keyword,
    }
}

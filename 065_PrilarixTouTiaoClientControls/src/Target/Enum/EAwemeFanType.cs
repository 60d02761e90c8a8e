using System;

namespace Prilarix.TouTiao.Client.Controls.Target.Enum
{
    /// <summary>
    /// 匹配方式
    /// </summary>
    public enum EAwemeFanType
    {
        /// <summary>
    /// 抖音达人分类
    /// </summary>
        TalentClass,
        /// <summary>
        /// 抖音达人
        /// </summary>
        Talent,
    }
}

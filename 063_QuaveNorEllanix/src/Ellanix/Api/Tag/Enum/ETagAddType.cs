using System;

namespace QuaveNor.Ellanix.Ellanix.Api.Tag.Enum
{

    /// <summary>
    /// Tag添加类型
    /// </summary>
    public enum ETagAddType
    {
        /// <summary>
        /// 置换
        /// </summary>
        Replacement = 1,
        /// <summary>
        /// 追加
        /// </summary>
        Append = 2,
        /// <summary>
        /// 清空
        /// </summary>
        Emptying = 3
    }
}

using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 小游戏创角
    /// </summary>
    public enum EMiniGame
    {
        /// <summary>
        /// 未使用
        /// </summary>
        [AttachBinderData("未使用")]
        NOT_USED,

        /// <summary>
        /// 已使用
        /// </summary>
        [AttachBinderData("已使用")]
        USED,
    }
}

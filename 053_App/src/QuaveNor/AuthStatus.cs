using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// 授权状态
    /// </summary>
    public enum AuthStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 取消
        /// </summary>
        Cancel = 1
    }

    /// <summary>
    /// 授权类型
    /// </summary>
    public enum AuthType
    {
        /// <summary>
        /// 基础授权
        /// </summary>
        Basic = 0,

        /// <summary>
        /// 重置授权
        /// </summary>
        Reset = 1,

        /// <summary>
        /// 重置授权，删除计划时，给出删除警示
        /// </summary>
        ResetWarn = 2,
    }
}

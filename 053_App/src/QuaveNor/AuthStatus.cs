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
        Cancel = 1,

        /// <summary>
        /// 成功（与 Normal 同值）
        /// </summary>
        Success = Normal,

        /// <summary>
        /// 无可用的授权令牌
        /// </summary>
        NoAccessToken = 2,

        /// <summary>
        /// 授权失败
        /// </summary>
        Failure = 3,

        /// <summary>
        /// 未开通
        /// </summary>
        NotOpen = 4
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

        /// <summary>
        /// 超时重试（刷新令牌后再取一次）
        /// </summary>
        Next = 3,

        /// <summary>
        /// 登录后取授权
        /// </summary>
        Login = 4,
    }
}

namespace Prilarix.Login.V3
{
    /// <summary>
    /// 登录状态
    /// </summary>
    public enum ELoginStatus
    {
        /// <summary>
        /// 初始状态
        /// </summary>
        None,

        /// <summary>
        /// 成功
        /// </summary>
        Sucessed,

        /// <summary>
        /// 登录调用失败
        /// </summary>
        LoginCallFailed,

        /// <summary>
        /// 服务器异常
        /// </summary>
        ServerFailed,
        /// <summary>
        /// 本地异常
        /// </summary>
        LocalFailed,

        /// <summary>
        /// 网络异常
        /// </summary>
        WebFailed,

        /// <summary>
        /// 无使用限制
        /// </summary>
        NoLimit,

        /// <summary>
        /// 取消
        /// </summary>
        Cancel

    }
}

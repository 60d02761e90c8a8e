namespace Prilarix.Login.V3
{
    /// <summary>
    /// 用户登录状态
    /// </summary>
    public enum EUserLoginStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 失败
        /// </summary>
        Fail,

        /// <summary>
        /// 用户取消
        /// </summary>
        UserCancel
    }
}

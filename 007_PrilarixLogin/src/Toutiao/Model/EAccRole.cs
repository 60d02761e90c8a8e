namespace Prilarix.Login.Toutiao.Model
{
    /// <summary>
    /// 账户角色类型
    /// </summary>
    public enum EAccRole
    {
        /// <summary>
        /// 普通角色
        /// </summary>
        Normal,

        /// <summary>
        /// 服务商角色
        /// </summary>
        Agent
    }
    /// <summary>
    /// 头条登录状态
    /// </summary>
    public enum EUserLoginStatus
    {
        /// <summary>
        /// Success is 0, so a default, never-assigned status reads as Success.
        /// </summary>
        Success,
        Fail,
        UserCancel
    }
}

namespace Prilarix.Login.V3
{
    /// <summary>
    /// 登录账户角色
    /// </summary>
    public enum ELogonAccountRole
    {
        /// <summary>
        /// 无
        /// </summary>
        None,

        /// <summary>
        /// 一般
        /// </summary>
        Normal,

        /// <summary>
        /// 代理
        /// </summary>
        Agent,

        /// <summary>
        /// 固定
        /// </summary>
        Fix
    }
}

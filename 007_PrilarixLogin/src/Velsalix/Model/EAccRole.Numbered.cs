namespace Prilarix.Login.Velsalix.Model
{
    /// <summary>
    /// 账户角色
    /// </summary>
    public enum EAccRole
    {
        /// <summary>
        /// 普通会员
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 隶属用户
        /// </summary>
        Agent = 1,
    }
}

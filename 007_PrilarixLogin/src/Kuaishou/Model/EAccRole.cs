namespace Prilarix.Login.Kuaishou.Model
{
    /// <summary>
    /// 账户角色类型
    /// </summary>
    public enum EAccRole
    {
        /// <summary>
        /// 普通角色
        /// </summary>
        Nomal,

        /// <summary>
        /// 服务商角色
        /// </summary>
        Agent,
    }
}

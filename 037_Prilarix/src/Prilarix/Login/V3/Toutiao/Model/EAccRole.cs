namespace Prilarix.Login.V3.Toutiao.Model
{
    /// <summary>
    /// 账号角色
    /// </summary>
    public enum EAccRole
    {
        /// <summary>
        /// 一般
        /// </summary>
        Normal,

        /// <summary>
        /// 代理
        /// </summary>
        Agent
    }
}

namespace Prilarix.Login.Kuaishou.Model
{
    /// <summary>
    /// Numbering matches the other platforms' EAccRole: 0 ordinary member, 1 agent.
    /// </summary>
    public enum EAccRole
    {
        /// <summary>
        /// 普通会员
        /// </summary>
        Nomal = 0,
        /// <summary>
        /// 隶属用户
        /// </summary>
        Agent = 1,
    }
}

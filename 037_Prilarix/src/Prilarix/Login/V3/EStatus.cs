namespace Prilarix.Login.V3
{
    /// <summary>
    /// 状态
    /// </summary>
    public enum EStatus
    {
        /// <summary>
        /// 全部成功
        /// </summary>
        Success =0,

        /// <summary>
        /// 局部成功
        /// </summary>
        PartFail =1,

        /// <summary>
        /// 失败
        /// </summary>
        Fail =2,

        /// <summary>
        /// 系统失败
        /// </summary>
        SystemFail =3,

        /// <summary>
        /// 授权失败
        /// </summary>
        AuthFail =4
    }
}

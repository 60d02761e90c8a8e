namespace Prilarix.Login.V3.Xiaolu.Model
{
    /// <summary>
    /// 短信
    /// </summary>
    public enum ESmsType
    {
        /// <summary>
        /// 注册
        /// </summary>
        Register,

        /// <summary>
        /// 修改密码
        /// </summary>
        EditPwd,

        /// <summary>
        /// 自动注册
        /// </summary>
        AutoRegister,

        /// <summary>
        /// 软件告警
        /// </summary>
        SoftWarn,

        /// <summary>
        /// 验证码
        /// </summary>
        ValidCode
    }
}

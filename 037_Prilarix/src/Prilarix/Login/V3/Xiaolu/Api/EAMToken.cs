namespace Prilarix.Login.V3.Xiaolu.Api {
    /// <summary>
    /// 枚举登录方式
    /// </summary>
    public enum EAMToken {
        /// <summary>
        /// 无
        /// </summary>
        None,

        /// <summary>
        /// 登录
        /// </summary>
        Token = 1,

        /// <summary>
        /// 刷新
        /// </summary>
        AccessToken = 2,

        /// <summary>
        /// 登录
        /// </summary>
        Logon = 3,

        /// <summary>
        /// 刷新
        /// </summary>
        LogonAccessToken = 4,

        /// <summary>
        /// 长期
        /// </summary>
        AesTracking = 5
    }
}

namespace Prilarix.Login.V3.Toutiao.Api
{
    #region Auth
    /// <summary>
    /// 身份验证头
    /// </summary>
    public class AuthToutiao
    {
        /// <summary>
        /// 当前账户id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 访问令牌
        /// </summary>
        public string AccessToken { get; set; }
        /// <summary>
        /// 授权者
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 授权者密码
        /// </summary>
        public string Password { get; set; }
    }
    #endregion
}

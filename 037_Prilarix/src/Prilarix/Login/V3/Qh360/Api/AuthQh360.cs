namespace Prilarix.Login.V3.Qh360.Api {

    /// <summary>
    /// GetInfo fills only AccessToken; ManagerLogin sends this object empty.
    /// </summary>
    public class AuthQh360 {
        /// <summary>
        /// 星图账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 用户名（最长64个字节）
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 易效云access_token
        /// </summary>
        public string AccessToken { get; set; }
    }

}

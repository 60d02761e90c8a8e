using QuaveNor.Interface;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// 神马认证实现
    /// </summary>
    public class AuthVelsalix : IAuth
    {
        /// <summary>
        /// 状态
        /// </summary>
        public EAuthStatus State { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 客户端ID
        /// </summary>
        public string ClientTarget { get; set; }

        /// <summary>
        /// 令牌密钥
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// 获取授权结果
        /// </summary>
        /// <returns>返回授权结果</returns>
        public object GetAuth()
        {
            // Copies only the token fields into a fresh header. Username, Password and State never
            // reach the request, and later changes to this object do not alter a header already
            // built.
            return new AuthHeader
            {
                AccountId = AccountId,
                ClientTarget = ClientTarget,
                Target = Target,
                Token = Token
            };
        }
    }
}

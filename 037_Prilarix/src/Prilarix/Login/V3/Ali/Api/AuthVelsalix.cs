/*
 * Holds the values passed with an authorization request: account id, authorization code, target
 * resource and client types, user name and password, source, and an agent flag.
 */
namespace Prilarix.Login.V3.Ali.Api{
    public class AuthVelsalix
    {
        public long AccountId { get; set; }
        /// <summary>
        /// 授权码。
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 获取的资源类型
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// 客户端类型
        /// </summary>
        public string ClientTarget { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
        public string Source { get; set; }

        public bool IsAgent { get; set; }
    }
}

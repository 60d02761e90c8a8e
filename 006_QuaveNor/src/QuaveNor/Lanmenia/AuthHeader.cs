using System;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 授权头 of the Lanmenia API: the account a call acts for, its token, and the source
    /// (application) sent in the request header. Some calls send a copy without the source.
    /// </summary>
    [Serializable]
    public class AuthHeader
    {
        public AuthHeader()
        {
        }

        /// <summary>
        /// 令牌授权 (an agent's token acting for the account named by target)
        /// </summary>
        public AuthHeader(long accountId, string token, string target)
        {
            AccountId = accountId;
            Token = token;
            Target = target;
        }

        /// <summary>
        /// 账户名密码授权 with the account's token
        /// </summary>
        public AuthHeader(long accountId, string username, string password, string token, string target)
        {
            AccountId = accountId;
            Username = username;
            Password = password;
            Token = token;
            Target = target;
        }

        /// <summary>
        /// 账户名密码授权 before the account id is known (sign-in)
        /// </summary>
        public AuthHeader(string username, string password, string token)
        {
            Username = username;
            Password = password;
            Token = token;
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 账户名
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
        /// 被操作的账户 (代理商登录时)
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// A copy of this header, so that a call can change its copy (e.g. drop Source) without
        /// changing the caller's header.
        /// </summary>
        public AuthHeader Copy()
        {
            return (AuthHeader)MemberwiseClone();
        }
    }
}

/*
 * Builds the credentials for an API call from an account id, a user name and a plain password, and
 * the token type decides how the password and token are produced. An empty user name or password
 * throws an exception before any property is set. Token_SG_Client swaps the password for a salted
 * hash from the token cache and uses a fixed client token. Every other type keeps the plain
 * password and gets an RSA-signed token.
 */
using System;
using ApiRoutes;

namespace QuaveNor.Sogou
{
    public class AuthHeader
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
         
        /// <summary>
        /// Holds the plain password for every token type except Token_SG_Client, where it holds the
        /// salted MD5 hex returned by TokenCache.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 令牌
        /// </summary>
        public string Token { get; internal set; }

        /// <summary>
        /// 令牌类型
        /// </summary>
        public ETokenType TokenType { get; set; }


        /// <summary>
        /// 代理人账号 SG用户 有代理用户的话，填代理用户的用户名，否则如下方式获取：
        /// Token_XL(默认): 固定值
        /// Token_SG_Client: ""
        /// </summary>
        public string AgentUserName { get; set; }

        /// <summary>
        /// 代理人密码
        /// Token_SG_Client: ""
        /// </summary>
        public string AgentPassword { get; set; }

        internal int ApiVersion { get; set; }

        /// <summary>
        /// API类型 百家账号固定2，SG用户固定5
        /// </summary>
        public string ApiUserType { get; set; }

        /// <summary>
        /// 实例化认证对象
        /// </summary>
        /// <param name="_accountId">SoAccoutnId</param>
        /// <param name="_username">用户名</param>
        /// <param name="_password">明文密码</param>
        public AuthHeader(long? _accountId, string _username, string _password, ETokenType _tokenType = ETokenType.Token_XL)
        {
            if (string.IsNullOrEmpty(_username))
            {
                throw new Exception(EndpointTable.GetString(3314));
            }
            else if (string.IsNullOrEmpty(_password))
            {
                throw new Exception(EndpointTable.GetString(3372));
            }
            else
            {
                AccountId = _accountId;
                UserName = _username;
                ApiVersion = 1;
                TokenType = _tokenType;
                // Any type other than Token_SG_Client, including the default Token_XL, takes the
                // else branch.
                if (_tokenType == ETokenType.Token_SG_Client)
                {
                    // This call may make an HTTP salt request; if that request fails, the result
                    // falls back to an earlier cached hash or to the plain password itself.
                    Password = TokenLibrary.ResolveCachedPassword(_username, _password);
                    Token = TokenLibrary.SgClientToken;
                    AgentUserName = "";
                    AgentPassword = "";
                    ApiUserType = "";
                }
                else
                {
                    Password = _password;
                    Token = TokenLibrary.GetToken_XL(_username, _password);
                    // AgentPassword is not assigned on this branch, so it stays null here.
                    AgentUserName = TokenLibrary.agentUserName;
                    ApiUserType = EndpointTable.GetString(3430);
                }
            }
        }
    }
}

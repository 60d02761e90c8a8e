using System;

namespace QuaveNor
{
    /// <summary>
    /// Sign-in data of one account for the gateway APIs (BelnoDex, Ali, Lanmenia feed). It is the
    /// login layer's AuthVelsalix (account, token, target, client target, user name, password,
    /// source, agent flag) plus what the API clients read besides: the agent (parent) account, the
    /// authorisation mode and the application name sent as source.
    /// </summary>
    [Serializable]
    public class AuthVelsalix : Prilarix.Login.V3.Ali.Api.AuthVelsalix
    {
        /// <summary>
        /// 代理商ID (0: 直客)
        /// </summary>
        public long ParId { get; set; }

        /// <summary>
        /// 授权方式: 1 令牌授权, 2 令牌授权并带 Target, 其他: 账户名密码
        /// </summary>
        public int AR { get; set; }

        /// <summary>
        /// 应用名, 令牌授权时作为 source 发送
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// The account's APK (LoginInfo.APK), carried with the token as AR is (061 Ellanix.Auth's BelnoDex handler).
        /// </summary>
        public string APK { get; set; }
    }
}

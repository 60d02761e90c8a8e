using System;

namespace QuaveNor
{
    // Sign-in data that QuaveNor.Auth, QuaveNor.ConfigEvents and the SDK host (QuaveNor.Ellanix.V4.Auth)
    // name in namespace QuaveNor: the login layer's classes under the clients' names, as
    // QuaveNor.AuthBaidu (043), QuaveNor.AuthTencent (051) and QuaveNor.AuthVelsalix (060).

    /// <summary>360凭据: the login layer's AuthQh360 (account, user name, access token)</summary>
    [Serializable]
    public class AuthQh360 : Prilarix.Login.V3.Qh360.Api.AuthQh360
    {
    }

    /// <summary>巨量凭据: the login layer's AuthToutiao (account, access token, user name, password)</summary>
    [Serializable]
    public class AuthToutiao : Prilarix.Login.V3.Toutiao.Api.AuthToutiao
    {
    }

    // No class of these names and members stands elsewhere (008's QuaveNor.Sogou.AuthSogou and
    // QuaveNor.Kuaishou.AuthKuaishou are the SDK's own, with Username/ETokenType): written from
    // their callers, QuaveNor.Auth.TryAuthSogou/TryAuthKuaishou and QuaveNor.Ellanix.V4.Auth.

    /// <summary>搜狗凭据</summary>
    [Serializable]
    public class AuthSogou
    {
        /// <summary>账户id</summary>
        public long AccountId { get; set; }

        /// <summary>账户名</summary>
        public string UserName { get; set; }

        /// <summary>密码</summary>
        public string Password { get; set; }

        /// <summary>账户类型（QuaveNor.Auth.ETokenType）</summary>
        public int TokenType { get; set; }
    }

    /// <summary>快手凭据</summary>
    [Serializable]
    public class AuthKuaishou
    {
        /// <summary>账户id</summary>
        public long AccountId { get; set; }

        /// <summary>授权令牌</summary>
        public string AccessToken { get; set; }

        /// <summary>账户名</summary>
        public string UserName { get; set; }
    }

    /// <summary>知乎凭据（062 ApiClient reads AccountId and AccessToken）</summary>
    [Serializable]
    public class AuthWelvoZo
    {
        /// <summary>账户id</summary>
        public long AccountId { get; set; }

        /// <summary>授权令牌</summary>
        public string AccessToken { get; set; }
    }

    /// <summary>微博凭据: named by QuaveNor.Auth.TryAuthWeibo and ConfigEvents.AuthWeibo; no caller reads a member</summary>
    [Serializable]
    public class AuthWeibo
    {
    }
}

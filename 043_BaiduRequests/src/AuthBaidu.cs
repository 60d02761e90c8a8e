using System;

namespace QuaveNor
{
    /// <summary>
    /// Sign-in data of one Baidu account for the API clients (043 BaiduRequests, QuaveNor.Auth's
    /// TryAuthBaidu): the login layer's AuthBaidu (user name, password, token, target, access
    /// token) under the name the clients use.
    /// </summary>
    [Serializable]
    public class AuthBaidu : Prilarix.Login.V3.Baidu.Api.AuthBaidu
    {
    }
}

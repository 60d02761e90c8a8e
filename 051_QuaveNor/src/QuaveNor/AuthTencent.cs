using System;

namespace QuaveNor
{
    /// <summary>
    /// Sign-in data of one Tencent account for the API clients (051 TencentApi, QuaveNor.Auth's
    /// TryAuthTencent): the login layer's AuthTencent (account, user name, password, access
    /// token) under the name the clients use.
    /// </summary>
    [Serializable]
    public class AuthTencent : Prilarix.Login.V3.Tencent.Api.AuthTencent
    {
    }
}

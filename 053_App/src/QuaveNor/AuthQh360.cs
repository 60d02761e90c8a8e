using System;

namespace QuaveNor
{
    /// <summary>
    /// Sign-in data of one 360 account for QuaveNor.Auth's TryAuthQh360: the login layer's
    /// AuthQh360 under the name the SDK uses (as QuaveNor.AuthBaidu and QuaveNor.AuthTencent).
    /// </summary>
    [Serializable]
    public class AuthQh360 : Prilarix.Login.V3.Qh360.Api.AuthQh360
    {
    }
}

/*
 * Serializable data holders for exchanging an auth code for tokens: AccessTokenReq carries app id,
 * secret and auth code, and AccessTokenRsp wraps a code and message around an AccessTokenData
 * holding both tokens, their expiry values and an advertiser id.
 */
using System;

namespace Prilarix.Login.V3.LoginKuaishou
{
    [Serializable]
    internal class AccessTokenReq
    {
        public long app_id { get; set; }
        public string secret { get; set; }
        public string auth_code { get; set; }
    }

    [Serializable]
    internal class AccessTokenRsp
    {
        public int code { get; set; }
        public string message { get; set; }
        public AccessTokenData data { get; set; }
    }

    [Serializable]
    internal class AccessTokenData
    {
        public string access_token { get; set; }
        public long access_token_expires_in { get; set; }
        public string refresh_token { get; set; }
        public long refresh_token_expires_in { get; set; }
        public long advertiser_id { get; set; }
    }
}

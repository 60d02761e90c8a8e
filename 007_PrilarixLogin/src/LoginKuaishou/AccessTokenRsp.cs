/*
 * Models an access-token response: a code and message, plus a data block holding the access and
 * refresh tokens, each with its expiry value, and an advertiser id.
 */
using System;

namespace Prilarix.Login.LoginKuaishou
{
    [Serializable]
    class AccessTokenRsp
    {
        public int code { get; set; }
        public String message { get; set; }
        public AccessTokenData data { get; set; }
    }

    [Serializable]
    class AccessTokenData
    {
        public String access_token { get; set; }
        public long access_token_expires_in { get; set; }
        public String refresh_token { get; set; }
        public long refresh_token_expires_in { get; set; }
        public long advertiser_id { get; set; }
    }
}

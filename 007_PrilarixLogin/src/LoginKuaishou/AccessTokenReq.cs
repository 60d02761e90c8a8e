/*
 * Holds the app id, secret and authorization code for an access-token request.
 */
using System;

namespace Prilarix.Login.LoginKuaishou
{
    [Serializable]
    class AccessTokenReq
    {
        public long app_id { get; set; }
        public String secret { get; set; }
        public String auth_code { get; set; }
    }
}

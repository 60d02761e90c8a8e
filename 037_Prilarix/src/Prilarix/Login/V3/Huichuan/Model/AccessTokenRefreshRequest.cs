/*
 * Token refresh request body: fixed grant_type plus caller-supplied refresh_token.
 */
using System;

namespace Prilarix.Login.V3.Huichuan.Model
{
    [Serializable]
    public class AccessTokenRefreshRequest
    {
        public string grant_type { get { return "fresh_token"; } }
        public string refresh_token { get; set; }
    }
}

/*
 * Token endpoint reply, deserialized as-is: a ret flag with error fields, or an access token with
 * its type, lifetime, refresh token and scope list.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Login.V3.Huichuan.Model
{
    [Serializable]
    public class AccessTokenResponse
    {
        public bool ret { get; set; }
        public string error { get; set; }
        public string error_description { get; set; }
        public List<int> scope { get; set; }
        public string access_token { get; set; }
        public int token_type { get; set; }
        public long expires_in { get; set; }
        public string refresh_token { get; set; }
    }
}

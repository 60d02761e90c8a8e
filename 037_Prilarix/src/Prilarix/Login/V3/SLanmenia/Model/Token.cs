/*
 * Serializable request models for obtaining an access token from a code with client credentials
 * and for refreshing one. grant_type has no setter and is looked up on every read.
 */
using System;
using Strings;

namespace Prilarix.Login.V3.SLanmenia.Model
{
    [Serializable]
    public class AccessTokenRequest
    {
        public string grant_type => Strings.StringLookup.GetString(1204);
        public string code { get; set; }
        public string client_id { get; set; }
        public string redirect_uri { get; set; }
        public string client_secret { get; set; }
    }
    [Serializable]
    public class AccessTokenRefreshRequest
    {
        public string grant_type => Strings.StringLookup.GetString(1244);
        public string refresh_token { get; set; }
    }
}
